/*
 * Parses the significant-weather group into Sigwx1Line records using two code tables. The first
 * token is looked up as a criteria code and the second as a weather code. Date and place parts are
 * handled by the base helpers before and after that lookup. ConvertToText renders only records
 * where both codes were found, joining their translations between the time and place parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Meteo.Application.GametCodeTable;
using Meteo.Application.WarepCodeTables;
using Meteo.Application.GametLines;

namespace Meteo.Application.GametGroupParsers
{
    public class Sec1SigwxParser : GametGroupParserBase<Sigwx1Line>
    {
        public override void Parse(string text)
        {
            OriginalText = text;
            ParseSuccess = false;
            Lines = new List<Sigwx1Line>();
            var listText = text.Split('\n').ToList().Select(x => x.Trim('\r', '\n', ' ')).Where(x => !string.IsNullOrEmpty(x)).ToList();
            var severityCodeTable = CodeTable<SigwxCriteriaCodeTable>.CreateInstance();
            var sigwxFullCodeTable = CodeTable<SigwxFullCodeTable>.CreateInstance();
            foreach (var textLine in listText)
            {
                var line = new Sigwx1Line { NewLineAfter = true };
                var temp = textLine;
                SetAllWords(temp, line);
                temp = ParseDate(temp, line);
                var arrayStr = temp.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                // Lines with fewer than two tokens after ParseDate skip both lookups and keep only
                // place data.
                if (arrayStr.Length >= 2)
                {
                    // Each token is kept only when its table returns a non-null value, so one code
                    // may be set without the other.
                    if (severityCodeTable.TryGetValueByString(arrayStr[0]) != null)
                    {
                        line.SigwxCriteria = arrayStr[0];
                        AddToParsedWords(arrayStr[0], line);
                    }
                    if (sigwxFullCodeTable.TryGetValueByString(arrayStr[1]) != null)
                    {
                        line.Sigwx = arrayStr[1];
                        AddToParsedWords(arrayStr[1], line);
                    }
                }
                ParsePlace(temp, line);
                Lines.Add(line);
            }
            ParseSuccess = true;
        }

        public override string ConvertToText()
        {
            var severityCodeTable = CodeTable<SigwxCriteriaCodeTable>.CreateInstance();
            var sigwxFullCodeTable = CodeTable<SigwxFullCodeTable>.CreateInstance();
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("Особые явления погоды: ");
            foreach (var line in Lines)
            {
                // A record missing either code is left out entirely, including its time, place and
                // separator.
                if (!string.IsNullOrEmpty(line.Sigwx) && !string.IsNullOrEmpty(line.SigwxCriteria))
                {
                    var severityString = severityCodeTable.GetValueByString(line.SigwxCriteria);
                    var sigwxString = sigwxFullCodeTable.GetValueByString(line.Sigwx);

                    stringBuilder = ToStringTime(stringBuilder, line);
                    // Output order is time, criteria text, a space, weather text, then place.
                    stringBuilder.Append(severityString + " " + sigwxString);
                    stringBuilder = ToStringPlace(stringBuilder, line);
                    if (line.NewLineAfter)
                    {
                        stringBuilder.Append("; " + Environment.NewLine);
                    }
                }
            }
            return stringBuilder.ToString().TrimEnd(new[] { '\r', '\n', ' ', ';' }) + ".";
        }
    }
}
