/*
 * Parses a WAREP message into a WarepMessage and renders one back as Russian text. Parse skips the
 * first line and reads the state, type pointer and issue time from the next three words. It then
 * reads the station index, the phenomenon index and any extra groups, each sent to
 * DetectAdditionalGroupType to pick a parser by its leading digits. CreateString looks up the
 * station name in WarepStationIndexTemplates and describes each parsed group.
 */
using Meteo.Application.Exceptions;
using Meteo.Application.PhenomenAdditionalGroups;
using System.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Meteo.Application.Logic
{
	public static class WarepParser
	{
		private static List<WarepStationIndexTemplate> _warepStationIndexTemplates;
		/// <summary>
		/// Справочник индексов станций для отображения в таблице новостей
		/// </summary>
		public static List<WarepStationIndexTemplate> WarepStationIndexTemplates {
			get
			{
				// The list is created empty on first read, so lookups work before anything is set;
				// setting null makes the next read create a new empty list.
				return _warepStationIndexTemplates ?? (_warepStationIndexTemplates = new List<WarepStationIndexTemplate>());
			}
			set
			{
				_warepStationIndexTemplates = value;
			}
		}

		/// <summary>
		/// Разбор сообщения для БТЯ и телетайп
		/// </summary>
		/// <param name="messageWithHeader">Сообщение с заголовком</param>
		/// <returns></returns>
		public static WarepMessage Parse(string messageWithHeader)
		{

			var answer = new WarepMessage();
			answer.AdditionalGroups = new List<IWarepAdditionalGroupParser>();

			// Lines are also trimmed of '=', so an equals sign at a line end does not stick to a
			// word; blank lines are dropped.
			var warepFromHq = messageWithHeader.Split(new[] { '\n' }).ToList().Select(x => x.Trim('\r', '\n', ' ', '=')).Where(x => !string.IsNullOrEmpty(x)).ToList();

			var messageWithoutHeader = new StringBuilder();
			// The first line is skipped as the header, and the rest is joined into one
			// space-separated string.
			for (int i = 1; i < warepFromHq.Count; i++)
			{
				messageWithoutHeader.Append(warepFromHq[i]);
				messageWithoutHeader.Append(" ");
			}

			//take header part of message
			var headerStrings = messageWithoutHeader.ToString().Split(new[] { ' ', '/', '\n' }).ToList().Select(x => x.Trim('\r', '\n', ' ')).Where(x => !string.IsNullOrEmpty(x)).Take(3).ToList();

			//parse Warep phenomen state
			WarepPhenomenonStateEnum phenomenonState;
			// The state is the first two characters of the first word. The TryParse result is
			// ignored, so an unknown state leaves the enum default.
			Enum.TryParse(headerStrings[0].Substring(0, 2), out phenomenonState);
			answer.PhenomenonState = phenomenonState;

			// The pointer suffix is accepted in Latin or Cyrillic letters; if neither matches,
			// WarepTypePointer keeps its default.
			if (headerStrings[0].EndsWith("HP") || headerStrings[0].EndsWith("НР"))
			{
				answer.WarepTypePointer = WarepTypePointerEnum.HP;
			}
			else if (headerStrings[0].EndsWith("AP") || headerStrings[0].EndsWith("АР"))
			{
				answer.WarepTypePointer = WarepTypePointerEnum.AP;
			}


			// The second and third words, split on spaces and slashes, must join into ten digits
			// in yyMMddHHmm order; a parse failure is traced and rethrown.
			var dateStr = headerStrings[1] + headerStrings[2];
			try
			{
				answer.ForecastTimeStamp = DateTime.ParseExact(dateStr, "yyMMddHHmm", null);
			}
			catch (Exception)
			{
				Trace.TraceError("Cannot parse {0} as forecastDate", dateStr);
				throw;
			}


			// Data words are split on spaces only and start at the fourth word; at least a station
			// index and a phenomenon index are required.
			var strings = messageWithoutHeader.ToString().Split(new[] { ' ' }).ToList().Select(x => x.Trim('\r', '\n', ' ')).Where(x => !string.IsNullOrEmpty(x)).Skip(3).ToList();
			if (strings.Count < 2)
			{
				throw new MsgParsingException("Строка с данными о явлении некорректна");
			}

			try
			{
				// Convert.ToInt32 throws on non-numeric words; each failure is traced with the
				// offending text and rethrown unchanged.
				answer.StationIndex = Convert.ToInt32(strings[0]);
			}
			catch (Exception)
			{
				Trace.TraceError("Cannot parse {0} as stationIndex", strings[0]);
				throw;
			}
			
			try
			{
				answer.PhenomenonIndex = Convert.ToInt32(strings[1]);
			}
			catch (Exception)
			{
				Trace.TraceError("Cannot parse {0} as phenomenonIndex", strings[1]);
				throw;
			}

			if(strings.Count > 2)
			{
				var sbAdds = new StringBuilder();
				var grps = new List<string>();
				foreach (var group in strings.GetRange(2, strings.Count-2))
				{
					sbAdds.Append(group);
					sbAdds.Append(" ");
					grps.Add(group);
				}
				// All extra groups are kept as one space-joined string as well as being parsed one
				// by one.
				answer.AdditionalGroupsStr = sbAdds.ToString().Trim();

				foreach (var group in grps)
				{
					// Groups get the phenomenon index because some group parsers depend on it;
					// groups with unknown prefixes are left out.
					var additionalGroup = DetectAdditionalGroupType(@group, answer.PhenomenonIndex);
					if (additionalGroup != null)
						answer.AdditionalGroups.Add(additionalGroup);
				}
			}

			return answer;
		}

		/// <summary>
		/// Создание текста из распарсенного БТЯ
		/// </summary>
		/// <param name="message"></param>
		/// <returns></returns>
		public static string CreateString(WarepMessage message)
		{
			var stationTemplate = WarepStationIndexTemplates.FirstOrDefault(x => x.StationIndex == message.StationIndex);

			// A station without a template is shown by its index alone; otherwise it is shown as
			// the name followed by the index in brackets.
			var stationText = stationTemplate == null
				? Convert.ToString(message.StationIndex)
				: stationTemplate.StationName + " (" + Convert.ToString(message.StationIndex) + ")";

			StringBuilder strBuilder = new StringBuilder();
			// The issue time always uses the Russian short date and time format, whatever the
			// current culture is.
			strBuilder.AppendLine("Дата WAREP: " + message.ForecastTimeStamp.ToString("g", new System.Globalization.CultureInfo("ru-RU")));
			strBuilder.AppendLine("Метеостанция: " + stationText);
			strBuilder.AppendLine("Стадия явления: " + message.PhenomenonStateStr);
			strBuilder.AppendLine("Тип явления: " + message.WarepTypePointerStr);
			strBuilder.AppendLine("Явление: " + WarepPhemomenMapping.GetNameByIndex(message.PhenomenonIndex));
			strBuilder.AppendLine("Характеристики явления: " + message.AdditionalGroupsStr);


			var addGr = new StringBuilder();
			foreach (var group in message.AdditionalGroups)
			{
				// AppendLine plus the extra CRLF leaves a blank line after each group description.
				addGr.AppendLine("Группа " + group.OriginalText + ": " + group.ConvertToText() + "\r\n");
			}

			strBuilder.AppendLine($"Описание групп характеристик явления: {addGr}");

			return strBuilder.ToString();

		}

		/// <summary>
		/// Returns null for empty text or an unknown prefix; a non-digit first character makes
		/// Convert.ToInt32 throw FormatException.
		/// </summary>
		private static IWarepAdditionalGroupParser DetectAdditionalGroupType(string text, int phenomenonIndex)
		{
			if (string.IsNullOrEmpty(text))
				return null;

			int prefix = Convert.ToInt32(text.Substring(0, 1));

			// A leading 9 widens the key to three digits, so 906 and 932 select their own parsers
			// and any other 9xx gives null.
			if (prefix == 9)
				prefix = Convert.ToInt32(text.Substring(0, 3));

			IWarepAdditionalGroupParser group = null;

			// The first digit selects groups 1 to 8. A recognised group is parsed with the full
			// text, prefix included, before it is returned.
			switch (prefix)
			{
				case 1:
					group = new Group1Wind();
					break;
				case 2:
					group = new Group2DisplacementDirection();
					break;
				case 3:
					group = new Group3IceGround();
					break;
				case 4:
					group = new Group4MaxTemp(phenomenonIndex);
					break;
				case 5:
					group = new Group5MinTemp(phenomenonIndex);
					break;
				case 6:
					group = new Group6Precipitation();
					break;
				case 7:
					group = new Group7VisibilityDistance();
					break;
				case 8:
					group = new Group8LowClouds();
					break;

				case 906:
					group = new Group906PhenomenDuration();
					break;

				case 932:
					group = new Group932Hails();
					break;


			}


			group?.Parse(text);
			return group;
		}
	}
}
