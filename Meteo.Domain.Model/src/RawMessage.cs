/*
 * Holds a message as received, with its raw text, key, address, sender and timestamps; Msg and
 * UnprocessedMessage refer to it by RawMessageId.
 */
using System;
using System.Globalization;

namespace Meteo.Domain.Model
{
    public class RawMessage
    {
        public int Id { get; set; }

        public string RawText { get; set; }

        public string UnimasKey { get; set; }

        public DateTime ReceiveTimeStamp { get; set; }

        public string Address { get; set; }

        public string Sender { get; set; }

        public DateTime? SendTimeStamp { get; set; }

        /// <summary>
        /// Both stamps format with the "G" pattern of the current UI culture, so the text depends
        /// on the user's locale.
        /// </summary>
        public string ReceiveTimeStampStr
        {
            get { return ReceiveTimeStamp.ToString("G", CultureInfo.CurrentUICulture); }
        }

        public string SendTimeStampStr
        {
            get
            {
                // With no send time this gives an empty string rather than a formatted default
                // date.
                return SendTimeStamp.HasValue ? SendTimeStamp.Value.ToString("G", CultureInfo.CurrentUICulture) : string.Empty;
            }
        }

    }
}
