/*
 * Turns a raw message text into a Msg of type "UA". The text is upper-cased, its first non-blank
 * line becomes the key, and the SendDate of the given Message sets the send, forecast and validity
 * times.
 */
using System;
using System.Linq;
using Meteo.Common.UnimasClient.Model;
using Meteo.Domain.Model;

namespace Meteo.Application.Logic
{
    public static class AirepParser
    {
        public static Msg ProcessAirep(string messageWithHeader, string messageWithoutHeader, Message message)
        {
            messageWithHeader = messageWithHeader.ToUpperInvariant();
            var lines = messageWithHeader.Split('\n').ToList();
            // Lines are trimmed of CR, LF and spaces, and blank ones are dropped, so a leading
            // empty line never becomes the key. A text with no non-blank line makes trimLines[0]
            // throw.
            var trimLines = lines.Select(x => x.Trim('\r', '\n', ' ')).Where(x => !string.IsNullOrEmpty(x)).ToList();
            var messageKey = trimLines[0];
            var address = string.Empty;

            // ValidTo is one hour after SendDate, so a message sent at 10:00 is valid until 11:00.
            // ReceiveTimeStamp is the current UTC time, not a time taken from the text.
            var msg = new Msg
            {
                Type = "UA",
                ReceiveTimeStamp = DateTime.UtcNow,
                Address = address,
                Text = messageWithHeader,
                SendTimeStamp = message.SendDate,
                ForecastTimeStamp = message.SendDate,
                MessageKey = messageKey,
                ValidTo = message.SendDate.AddHours(1)
            };
            return msg;
        }
    }
}
