/*
 * Parses the surface wind group into Wind1Line records and renders them as Russian text. For each
 * non-blank line, ParseDate and then ParseCommonElements each take a turn and return the text left
 * for the wind step. The wind token is the first one containing "MPS". Direction, speed, gust and
 * an optional modifier word are split out of it. ConvertToText prints only records with both
 * direction and speed, translating the modifier through the words code table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meteo.Application.GametCodeTable;
using Meteo.Application.GametLines;

namespace Meteo.Application.GametGroupParsers
{
    public class Sec1WindParser : GametGroupParserBase<Wind1Line>
    {
        public override void Parse(string text)
        {
            OriginalText = text;
            ParseSuccess = false;
            Lines = new List<Wind1Line>();
            var listText = text.Split('\n').ToList().Select(x => x.Trim('\r', '\n', ' ')).Where(x => !string.IsNullOrEmpty(x)).ToList();
            foreach (var textLine in listText)
            {
                var line = new Wind1Line { NewLineAfter = true };
                var temp = textLine;
                SetAllWords(temp, line);
                temp = ParseDate(temp, line);
                // Order matters: ParseCommonElements sees the text already returned by ParseDate,
                // and the wind search sees what ParseCommonElements returns.
                temp = ParseCommonElements(temp, line);
                var arrayStr = temp.Split(new[] {" "}, StringSplitOptions.RemoveEmptyEntries);
                var windStr = arrayStr.FirstOrDefault(x => x.Contains("MPS"));
                if (windStr!=null)
                {
                    AddToParsedWords(windStr, line);
                    // A modifier is taken only when "OF" stands more than two tokens after the
                    // wind token. With tokens wind, X, Y, OF the gap is 3, so X is stored; a
                    // missing OF gives a negative gap and no modifier.
                    var indOfOf = arrayStr.ToList().IndexOf("OF");
                    var indOfWind = arrayStr.ToList().IndexOf(windStr);
                    if (indOfOf - indOfWind > 2)
                    {
                        line.WindModifier = arrayStr[indOfWind + 1];
                    }

                    // Everything from "MPS" on is dropped: "270/15G25MPS" becomes "270/15G25",
                    // which then splits into direction "270" and "15G25".
                    windStr = windStr.Substring(0, windStr.IndexOf("MPS", System.StringComparison.CurrentCultureIgnoreCase));
                    if (windStr.Contains("/"))
                    {
                        var windSplit = windStr.Split(new [] {"/"}, StringSplitOptions.RemoveEmptyEntries);
                        if (windSplit.Length >= 2)
                        {
                            line.WindDirection = windSplit[0];
                            var windTemp = windSplit[1];
                            // "15G25" splits into Gust "25" and WindSpeed "15".
                            if (windTemp.Contains("G"))
                            {
                                line.Gust = windTemp.Substring(windTemp.IndexOf("G", StringComparison.InvariantCultureIgnoreCase) + 1);
                                windTemp = windTemp.Substring(0, windTemp.IndexOf("G", StringComparison.InvariantCultureIgnoreCase));
                            }
                            line.WindSpeed = windTemp;
                        }
                    }
                    // "VRB05" keeps "VRB" as direction and the rest, "05", as speed.
                    if (windStr.Contains("VRB"))
                    {
                        line.WindDirection = "VRB";
                        var speedSplit = windStr.Substring(3);
                        line.WindSpeed = speedSplit;
                    }
                }
                ParsePlace(temp, line);
                Lines.Add(line);
            }
            ParseSuccess = true;
        }

        public override string ConvertToText()
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("Приземный ветер: ");
            var gametWordsCodeTable = WarepCodeTables.CodeTable<GametWordsCodeTable>.CreateInstance();
            foreach (var line in Lines)
            {
                if (!string.IsNullOrEmpty(line.WindDirection) && !string.IsNullOrEmpty(line.WindSpeed))
                {
                    stringBuilder = ToStringTime(stringBuilder, line);
                    // ToStringLocal is written after the time part and ahead of direction and
                    // speed.
                    stringBuilder = ToStringLocal(stringBuilder, line);
                    var windDirStr = line.WindDirection.Contains("VRB") ? "переменный" : line.WindDirection + " град.";
                    string gustStr = null;
                    if (!string.IsNullOrEmpty(line.Gust))
                    {
                        gustStr = " порыв " + line.Gust;
                    }

                    // Leading zeros are trimmed from speed, so direction "270", speed "05" and
                    // gust "12" read "270 град., 5 порыв 12 м/с".
                    stringBuilder.Append($"{windDirStr}, {line.WindSpeed.TrimStart('0')}{gustStr} м/с");
                    if (!string.IsNullOrEmpty(line.WindModifier))
                    {
                        var modifierStr = gametWordsCodeTable.GetValueByString(line.WindModifier);
                        stringBuilder.Append($", {modifierStr}");
                    }                    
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
