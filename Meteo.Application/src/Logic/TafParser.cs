/*
 * Builds a Msg from a TAF forecast. The type comes from the first two header letters and the
 * station code from the first body words; the issue time and validity period are the two words
 * after the code. Failures after the code is found carry a provisional Msg marked IsIncompleted.
 * The returned Msg drops that flag and uses the parsed times instead of the send date.
 */
using Meteo.Application.Exceptions;
using Meteo.Common.UnimasClient.Model;
using Meteo.Common.UnimasClient.Utils;
using Meteo.Domain.Model;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Meteo.Application.Logic
{
	public static class TafParser
	{
		public static Msg ProcessTaf(string messageWithHeader, string messageWithoutHeader, Message message)
		{
			var airportCode = string.Empty;
			messageWithHeader = messageWithHeader.Trim(' ').ToUpperInvariant();
			messageWithoutHeader = messageWithoutHeader.Trim(' ').ToUpperInvariant();

			// for TAF LZIB 061100Z 0612/0618 34005MPS 9999 BKN042 TX06/0609Z TN01/0603Z
			int index = -1;
			// FC, FT and their Cyrillic forms are normalised; any other prefix leaves Type empty.
			var type = messageWithHeader.Substring(0, 2);
			switch (type)
			{
				case "FC":
				case "ФЦ":
					type = "FC";
					break;
				case "FT":
				case "ФТ":
					type = "FT";
					break;
				default:
					type = string.Empty;
					break;
			}

			// Slashes are not split here, so a validity period such as 0612/0618 stays one word.
			var messageWithoutHeaderSplitted = messageWithoutHeader.Split(new[] { ' ', '\r', '\n' });
			messageWithoutHeaderSplitted = messageWithoutHeaderSplitted.ToList().Select(x => x.Trim('\r', '\n', ' ')).Where(x => !string.IsNullOrEmpty(x)).ToArray();

			if (messageWithoutHeaderSplitted.Length < 3)
			{
				throw new MsgParsingException("Прогноз TAF написан не полностью.");
			}

			// When TAF comes first, the code is the second word, or the third after AMD or COR.
			if (messageWithoutHeaderSplitted[0] == "TAF")
			{
				if (messageWithoutHeaderSplitted[1] != "AMD" || messageWithoutHeaderSplitted[1] != "COR")
				{
					index = 1;
				}
			}

			if (messageWithoutHeaderSplitted[0] == "TAF")
			{
				if (messageWithoutHeaderSplitted[1] == "AMD" || messageWithoutHeaderSplitted[1] == "COR")
				{
					index = 2;
				}
			}

			// An outgoing body may start directly with the four-character code, and this overrides
			// the TAF rules; TAF itself has three characters, so it never matches.
			if (string.IsNullOrEmpty(airportCode) && message.MessageDirection == MessageDirection.Out && messageWithoutHeaderSplitted[0].Length == 4)
			{
				index = 0;
			}

			// If no rule applied, index stays -1 and the empty code is rejected below.
			if (index != -1)
			{
				airportCode = messageWithoutHeaderSplitted[index];
			}

			airportCode = airportCode.Trim();

			if (string.IsNullOrEmpty(airportCode))
			{
				throw new MsgParsingException("Не удалось определить индекс аэропорта в TAF.");
			}

			if (airportCode.Length != 4)
			{
				throw new MsgParsingException("Индекс аэропорта в TAF указан неверно. Длина менее 4 символов.");
			}

			var result = new Msg
			{
				Type = type,
				ReceiveTimeStamp = DateTime.UtcNow,
				Address = airportCode,
				Text = messageWithHeader,
				SendTimeStamp = message.SendDate,
				ForecastTimeStamp = message.SendDate,
				IsIncompleted = true
			};

			string dateGeneratedStr;
			string dateValidFromCharacter;
			string dateValidToCharacter;
			DateTime? forecastTimeStamp;
			DateTime? validFrom;
			DateTime? validTo;
			try
			{
				dateGeneratedStr = messageWithoutHeaderSplitted[index + 1];
				string tafDates = messageWithoutHeaderSplitted[index + 2];

				// Only the first six characters of the issue word are used, so 061100Z becomes
				// 061100.
				forecastTimeStamp = dateGeneratedStr.Substring(0, 6).GetMessageDateTime(DateTime.UtcNow);

				// The period must be exactly nine characters. Both halves get 00 minutes added, so
				// 0612/0618 becomes 061200 and 061800.
				if (!string.IsNullOrEmpty(tafDates) && tafDates.Length == 9)
				{
					dateValidFromCharacter = tafDates.Substring(0, 4) + "00";
					string validToStr = string.Empty;
					// This check passes when the text contains at least one digit.
					if (!Regex.IsMatch(dateValidFromCharacter, @"[0-9]"))
					{
						throw new Exception("Дата действия \"С\" некорректна.");
					}
					validFrom = dateValidFromCharacter.GetMessageDateTime(DateTime.UtcNow);

					if (!Regex.IsMatch(tafDates.Substring(5, 4), @"[0-9]"))
					{
						throw new Exception("Дата действия \"До\" некорректна.");
					}
					validToStr = tafDates.Substring(5, 4) + "00";
					dateValidToCharacter = validToStr;
					validTo = dateValidToCharacter.GetMessageDateTime(DateTime.UtcNow);
				}
				else
				{
					throw new Exception("Не удалось определить даты действия прогноза.");
				}
			}
			catch (Exception ex)
			{
				// Any failure in the block, including a missing word after the code, is reported
				// with the provisional result.
				throw new MsgParsingException("Не удалось определить дату прогноза или даты действия прогноза. Некорректный формат.", ex, result);
			}

			if (validTo < validFrom)
			{
				throw new MsgParsingException("Дата действия \"До\" меньше даты действия \"С\".", result);
			}

			return new Msg
			{
				Type = type,
				ReceiveTimeStamp = DateTime.UtcNow,
				Address = airportCode,
				Text = messageWithHeader,
				SendTimeStamp = message.SendDate,
				ForecastTimeStamp = forecastTimeStamp,
				ValidFrom = validFrom,
				ValidTo = validTo
			};
		}
	}
}
