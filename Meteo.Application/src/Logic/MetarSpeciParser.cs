/*
 * Turns a METAR or SPECI report into a Msg record. The bulletin type comes from the first two
 * header letters, the station code from the body, and the times from the incoming message. The
 * body is split into words on spaces, slashes and newlines, and the first two words are rewritten
 * in Latin letters so that corrected and plain forms can be told apart. A message is rejected with
 * MsgParsingException if its station code cannot be found or is not exactly four characters long.
 */
using Meteo.Application.Exceptions;
using Meteo.Application.Utils;
using Meteo.Common.UnimasClient.Model;
using Meteo.Domain.Model;
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Meteo.Application.Logic
{
	public static class MetarSpeciParser
	{

		public static Msg ProcessMetarSpeci(string messageWithHeader, string messageWithoutHeader, Message message)
		{
			messageWithHeader = messageWithHeader.Trim(' ').ToUpperInvariant();
			messageWithoutHeader = messageWithoutHeader.Trim(' ').ToUpperInvariant();
			string airportCode;

			// Header prefixes in Latin or Cyrillic letters map to SA or SP; any other prefix
			// leaves Type empty rather than failing.
			var type = messageWithHeader.Substring(0, 2);
			switch (type)
			{
				case "SA":
				case "СА":
					type = "SA";
					break;
				case "SP":
				case "СП":
					type = "SP";
					break;
				default:
					type = string.Empty;
					break;
			}

			var messageWithoutHeaderSplitted = messageWithoutHeader.Split(new[] { ' ', '/', '\n' });
			messageWithoutHeaderSplitted = messageWithoutHeaderSplitted.ToList().Select(x => x.Trim('\r', '\n', ' ')).Where(x => !string.IsNullOrEmpty(x)).ToArray();

			var startWords = messageWithoutHeaderSplitted.Take(2).ToArray();

			StringBuilder sb = new StringBuilder();
			foreach (var startWord in startWords)
			{
				sb.Append(" ");
				foreach (var ch in startWord)
				{
					// Only capital Cyrillic letters go through RusToLat; the text was upper-cased
					// above, so every Cyrillic letter in the range is caught.
					sb.Append(Regex.IsMatch(ch.ToString(), "[А-Я]") ? StringExtensions.RusToLat(ch.ToString()) : ch.ToString());
				}
			}
			var start = sb.ToString().Trim();

			// A corrected report carries an extra word after METAR or SPECI, so the station code
			// moves to the third word.
			// start is in Latin letters here, so the Cyrillic marks ЦЦА, ААБ... read as CCA, AAB...
			if (start.StartsWith("METAR COR") || start.StartsWith("METAR CCA") || start.StartsWith("METAR CCB") || start.StartsWith("METAR CCC")
				|| start.StartsWith("METAR AAA") || start.StartsWith("METAR AAB") || start.StartsWith("METAR AAC") || start.StartsWith("SPECI COR"))
			{
				airportCode = messageWithoutHeaderSplitted[2];
			}
			else if (start.StartsWith("METAR") || (start.StartsWith("SPECI") && messageWithoutHeader.Length >= 10))
			{
				// Outgoing messages written as METAR SPECI carry the code in the third word, so
				// METAR SPECI UUEE gives UUEE; this check reads the untransliterated word.
				if (messageWithoutHeaderSplitted.Count() >= 3 && message.MessageDirection == MessageDirection.Out && messageWithoutHeaderSplitted[1] == "SPECI")
				{
					airportCode = messageWithoutHeaderSplitted[2];
				}
				else
				{
					airportCode = messageWithoutHeaderSplitted[1];
				}
			}
			else if (messageWithoutHeaderSplitted[0].Length == 4 && message.MessageDirection == MessageDirection.Out)
			{
				airportCode = messageWithoutHeaderSplitted[0];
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
				ForecastTimeStamp = message.SendDate
			};
		}
	}
}
