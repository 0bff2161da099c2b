/*
 * Converts report forecasts into message DTOs, copying the fields of each forecast's Msg,
 * normalizing line breaks and removing the first line of each text.
 */
using System.Collections.Generic;
using System.Linq;
using Meteo.Application.DTO;
using Meteo.Domain.Model;

namespace ClientSocketGUI.Utils
{
    /// <summary>
    ///     Работа с прогнозами
    /// </summary>
    public static class ReportForecastHelper
    {
        public static List<MessageDto> ConvertToMessageDto(this ICollection<ReportForecast> msgs)
        {
            var retVal = new List<MessageDto>();
            foreach (var message in msgs.Select(x => new MessageDto
            {
                Id = x.Msg.Id,
                RawMessageId = x.Msg.RawMessageId,
                ReceiveTime = x.Msg.ReceiveTimeStamp,
                Text = x.Msg.Text,
                ValidFrom = x.Msg.ValidFrom,
                ValidTo = x.Msg.ValidTo
            }).ToList())
            {
                // Order matters: replacing "\r\n" first would turn "\r\r\n" into "\r\n", which
                // would then stay in the text.
                message.Text = message.Text.Replace("\r\r\n", "\n").Replace("\r\n", "\n");
                if (message.Text.Contains('\n'))
                {
                    var index = message.Text.IndexOf('\n');
                    // The first line is dropped only if text follows its break: "HDR\nBODY"
                    // becomes "BODY", while "HDR\n" is kept as is.
                    if (message.Text.Length > index + 1)
                    {
                        message.Text = message.Text.Substring(index + 1);
                    }
                }
                retVal.Add(message);
            }
            return retVal;
        }
    }
}
