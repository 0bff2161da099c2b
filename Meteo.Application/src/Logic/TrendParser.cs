/*
 * Builds an FF-type Msg from a trend message. The first non-blank header line is the message key,
 * and the second body word is the station code, which must be exactly four characters.
 */
using System;
using System.Linq;
using Meteo.Application.Exceptions;
using Meteo.Common.UnimasClient.Model;
using Meteo.Domain.Model;

namespace Meteo.Application.Logic
{
	public static class TrendParser
	{

		public static Msg ProcessTrend(string messageWithHeader, string messageWithoutHeader, Message message)
		{
			messageWithHeader = messageWithHeader.Trim(' ').ToUpperInvariant();
			messageWithoutHeader = messageWithoutHeader.Trim(' ').ToUpperInvariant();
			
			var type = messageWithHeader.Substring(0, 2);
			string airportCode;

			// Only FF or its Cyrillic form keeps a type; anything else leaves Type empty.
			if (type == "FF" || type == "ФФ")
			{
				type = "FF";
			}
			else
			{
				type = string.Empty;
			}

			var messageWithHeaderSplitted = messageWithHeader.Split(new[] { '\n' });
			messageWithHeaderSplitted = messageWithHeaderSplitted.ToList().Select(x => x.Trim('\r', '\n', ' ')).Where(x => !string.IsNullOrEmpty(x)).ToArray();

			var messageKey = messageWithHeaderSplitted[0];


			var messageWithoutHeaderSplitted = messageWithoutHeader.Split(new[] { ' ', '/', '\n' });
			messageWithoutHeaderSplitted = messageWithoutHeaderSplitted.ToList().Select(x => x.Trim('\r', '\n', ' ')).Where(x => !string.IsNullOrEmpty(x)).ToArray();

			// The code is always the second word, so a body with fewer than two words is rejected.
			if (messageWithoutHeaderSplitted.Length >= 2)
			{
				airportCode = messageWithoutHeaderSplitted[1];
			}
			else
			{
				throw new MsgParsingException("Не удалось определить индекс аэропорта.");
			}

			if (airportCode.Length != 4)
			{
				throw new MsgParsingException("Индекс аэропорта фактической погоде указан неверно. Длина менее 4 символов.");
			}

			return new Msg
			{
				Type = type,
				ReceiveTimeStamp = DateTime.UtcNow,
				Address = airportCode,
				Text = messageWithHeader,
				SendTimeStamp = message.SendDate,
				ForecastTimeStamp = message.SendDate,
				MessageKey = messageKey
			};
		}
	}
}
