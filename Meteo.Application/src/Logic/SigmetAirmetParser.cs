/*
 * Builds a Msg from a SIGMET or AIRMET message. The station code is the word just before the first
 * SIGMET or AIRMET keyword, and the message key is the first header line. For БС and БА messages
 * the sector names are read as well, and the validity period comes from the two words after VALID.
 * A provisional Msg is built early so that later MsgParsingExceptions can carry what has been
 * parsed so far; the returned Msg is a new copy that adds the period.
 */
using Meteo.Application.Exceptions;
using Meteo.Common.UnimasClient.Model;
using Meteo.Common.UnimasClient.Utils;
using Meteo.Domain.Model;
using System;
using System.Linq;

namespace Meteo.Application.Logic
{
	public static class SigmetAirmetParser
	{
		public static Msg ProcessSigmetAirmet(string messageWithHeader, string messageWithoutHeader, Message message)
		{
			var gamet = string.Empty;
			// The prefix is read before upper-casing. WS and its Cyrillic form become WS, Cyrillic
			// ВА becomes WA, and any other prefix passes through unchanged.
			var messageType = messageWithHeader.Substring(0, 2);
			messageWithHeader = messageWithHeader.ToUpperInvariant();
			messageWithoutHeader = messageWithoutHeader.ToUpperInvariant();
			
			var messageWithoutHeaderSplitted = messageWithoutHeader.Split(new[] { ' ', '/', '\n' });
			var words = messageWithoutHeaderSplitted.ToList().Select(x => x.Trim('\r', '\n', ' ')).Where(x => !string.IsNullOrEmpty(x)).ToList();

			
			string keyWord1 = words.FirstOrDefault(x =>  x == "SIGMET" ||  x == "AIRMET");
			if (keyWord1 == null)
			{
				throw new MsgParsingException("Не удалось определить тип сообщения (SIGMET или AIRMET).");
			}

			// IndexOf finds the first occurrence of the keyword. A keyword in first position has
			// no code word before it and is rejected; codes longer than four characters still pass
			// the check below.
			int keyWord1Position = words.ToList().IndexOf(keyWord1);
			if (keyWord1Position < 1)
			{
				throw new MsgParsingException("Не удалось определить индекс (ожидается перед \"SIGMET\").");
			}

			string airportCode = words[keyWord1Position - 1];
			if(airportCode.Length < 4)
			{
				throw new MsgParsingException("Индекс перед \"SIGMET\" содержит менее 4 символов.");
			}

			switch (messageType)
			{
				case "WS":
				case "ВС":
					messageType = "WS";
					break;
				case "ВА":
					messageType = "WA";
					break;
			}

			// The message key is the first non-blank line of the header text, trimmed.
			var messageKey = messageWithHeader.Split(new[] {'\n'}).ToList().Select(x => x.Trim('\r', '\n', ' ')).Where(x => !string.IsNullOrEmpty(x)).ToList()[0];
			
			var result = new Msg
			{
				Type = messageType,
				ReceiveTimeStamp = DateTime.UtcNow,
				Address = airportCode,
				Text = messageWithHeader,
				SendTimeStamp = message.SendDate,
				ForecastTimeStamp = message.SendDate,
				AddressGamet = string.IsNullOrEmpty(gamet) ? null : gamet,
				MessageKey = messageKey
			};

			// Only БС and БА messages read sectors, from the first non-blank body line. For any
			// other type gamet stays empty, and AddressGamet is null in the returned Msg.
			if (message.Type == "БС" || message.Type == "БА")
			{
				gamet = messageWithoutHeader.Split(new[] {'\n'}).ToList().Select(x => x.Trim('\r', '\n', ' ')).Where(x => !string.IsNullOrEmpty(x)).ToList()[0];

				// A line starting with ZON, in any case, loses its first five characters; what
				// remains must be at least six characters long.
				gamet = gamet.StartsWith("ZON", StringComparison.InvariantCultureIgnoreCase) ? gamet.Substring(5).Trim() : gamet.Trim();
				if (gamet.Length < 6)
				{
					throw new MsgParsingException("Не указаны сектора.", result);
				}

				if(string.IsNullOrEmpty(gamet))
				{
					throw new MsgParsingException("Не удалось определить сектора.", result);
				}
			}
			result.AddressGamet = gamet;

			var validFromIndex = words.IndexOf("VALID");
			if(validFromIndex < 0)
			{
				throw new MsgParsingException("Не найдена строка \"VALID\". Невозможно определить даты действия сообщения.", result);
			}

			// VALID must be followed by two more words, the start and end times; because '/' is a
			// split character, a period written as start/end yields both.
			if(words.Count < validFromIndex + 3)
			{
				throw new MsgParsingException("Отсутствуют даты действия сообщения или между ними некорректный разделитель.", result);
			}

			var dateFrom = words[validFromIndex + 1];
			var dateTo = words[validFromIndex + 2];

			DateTime? validFrom; 
			DateTime? validTo;
			try
			{
				// Both times are resolved against the current UTC time, and any error is wrapped
				// together with the provisional result.
				validFrom = dateFrom.GetMessageDateTime(DateTime.UtcNow);
				validTo = dateTo.GetMessageDateTime(DateTime.UtcNow);
			}
			catch (Exception ex)
			{
				throw new MsgParsingException("Невозможно определить даты действия сообщения. Некорректный формат.", ex, result);
			}

			if(validTo < validFrom)
			{
				throw new MsgParsingException("Дата действия \"До\" меньше даты действия \"С\".", result);
			}

			return new Msg
			{
				Type = messageType,
				ReceiveTimeStamp = DateTime.UtcNow,
				Address = airportCode,
				ValidFrom = validFrom,
				ValidTo = validTo,
				Text = messageWithHeader,
				SendTimeStamp = message.SendDate,
				ForecastTimeStamp = message.SendDate,
				AddressGamet = string.IsNullOrEmpty(gamet) ? null : gamet,
				MessageKey = messageKey
			};
		}
	}
}
