/*
 * Parses wind-and-temperature lines into Wind2Line trees and renders them as Russian text.
 * CreateLineObj applies the base date and common-element parsing first, then reads height, wind,
 * temperature and place. A later " dd/dd" segment is parsed recursively as a child line, and the
 * child's parsed words are merged into the parent. LineToText renders a line and then its
 * children, comma-separated. Top-level lines end with a semicolon and the whole section ends with
 * a period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Meteo.Application.GametLines;

namespace Meteo.Application.GametGroupParsers
{
    public class Sec2WindParser : GametGroupParserBase<Wind2Line>
    {
        #region methods
        public override void Parse(string text)
        {
            OriginalText = text;
            ParseSuccess = false;
            Lines = new List<Wind2Line>();

            text.Split('\n').ToList()
                .Select(x => x.Trim('\r', '\n', ' '))
                .Where(x => !String.IsNullOrEmpty(x))
                .ToList()
                .ForEach(line1 => { Lines.Add(CreateLineObj(line1)); });

            ParseSuccess = true;
        }
        #endregion

        #region overridden
        public override string ConvertToText()
        {
            StringBuilder result = new StringBuilder();
            result.Append("Ветер и температура: ");
            Lines.ForEach(x =>
            {
                result.Append(LineToText(x));
            });

            return result.ToString().TrimEnd('\r', '\n', ' ', ';') + ".";
        }
        #endregion

        #region private methods
        private Wind2Line CreateLineObj(string line, bool newLineAfter = true)
        {
            var lineObj = new Wind2Line { NewLineAfter = newLineAfter };
            SetAllWords(line, lineObj);

            // ParseDate and ParseCommonElements each return text that replaces the line, and all
            // later steps work on that result.
            line = ParseDate(line, lineObj);

            line = ParseCommonElements(line, lineObj);

            var words = line.Split(new[] {" "}, StringSplitOptions.RemoveEmptyEntries).ToList();

            var indexM = words.IndexOf("M");
            // The height is the integer just before a standalone "M", as in "1500 M". It must be
            // preceded by a word, hence the check for greater than zero.
            if (indexM > 0)
            {
                AddToParsedWords(words[indexM], lineObj);
                int wh;
                if (int.TryParse(words[indexM - 1], out wh))
                {
                    lineObj.Height = wh;
                    AddToParsedWords(words[indexM - 1], lineObj);
                }
            }
            else
            {
                // surface 
                var surface = words.FirstOrDefault(x => x.StartsWith("SFC"));
                if (surface != null)
                {
                    // A word starting with SFC means surface; LineToText treats height 0 as "у
                    // земли".
                    lineObj.Height = 0;
                    AddToParsedWords(surface, lineObj);
                }
            }

            // Matches VRB or three direction digits, an optional slash, exactly two speed digits
            // and an optional G with two gust digits, then MPS. Example: "240/12G18MPS" gives
            // "240", 12 and gust "18".
            Regex mpsRegex =
                new Regex(@"(?<ang>(VRB)|([0-9]{3,3}))[/]?(?<spd>[0-9]{2,2})(G(?<g>[0-9]{2,2}))?MPS");
            var mpsStr = words.FirstOrDefault(x => x.EndsWith("MPS", StringComparison.InvariantCultureIgnoreCase));
            if (mpsStr != null)
            {
                var matchMps = mpsRegex.Match(mpsStr);
                if (matchMps.Success)
                {
                    lineObj.WindDirection = matchMps.Groups["ang"].Value;
                    lineObj.WindSpeed = int.Parse(matchMps.Groups["spd"].Value);
                    // When the gust group is absent its Value is empty. Gust is then "" and
                    // rendering skips it.
                    if (matchMps.Groups["g"] != null)
                    {
                        lineObj.Gust = matchMps.Groups["g"].Value;
                    }

                    AddToParsedWords(mpsStr, lineObj);
                }
            }

            var tempStr = words.FirstOrDefault(x => x.StartsWith("PS") || x.StartsWith("MS"));
            if (tempStr != null)
            {
                // "PS05" gives plus 5 and "MS03" gives minus 3. A bare "PS" or "MS" sets only the
                // sign and is not recorded as parsed.
                lineObj.IsTemperaturePositive = tempStr.StartsWith("PS");
                if (tempStr.Length > 2)
                {
                    lineObj.TemperatureValue = tempStr.Substring(2);
                    AddToParsedWords(tempStr, lineObj);
                }
            }

            ParsePlace(line, lineObj);

            // A whitespace followed by "dd/dd" starts a child segment. The child is built from
            // that point to the end of the line, with NewLineAfter false so no semicolon appears
            // inside the parent.
            Regex childsRegex = new Regex(@"(\s)(?<dur>[0-9]{2,2}/[0-9]{2,2})");
            var matches = childsRegex.Match(line);

            if (matches.Success)
            {
                var childLine = CreateLineObj(line.Substring(matches.Index, line.Length - matches.Index), false);
                lineObj.Childs.Add(childLine);
            }

            // The children's parsed words are added to the parent, so the parent accounts for the
            // whole line.
            lineObj.Childs.ForEach(x =>
            {
                x.ParsedWords.ForEach(w =>
                {
                    AddToParsedWords(w, lineObj);
                });
            });

            return lineObj;
        }

        private static string LineToText(Wind2Line line)
        {
            StringBuilder result = new StringBuilder();
            var posNeg = line.IsTemperaturePositive ? "плюс" : "минус";

            result = ToStringTime(result, line);

            if (line.IsLocal)
            {
                result.Append("локально ");
            }
            else
            {
                // Height 0 means surface; any other height renders as metres.
                result.Append(line.Height == 0 ? "у земли: " : $" на высоте {line.Height} м: ");
            }

            // VRB renders as "переменный"; other directions are printed as degrees.
            result.Append($"ветер " +
                                    $"{(line.WindDirection == "VRB" ? "переменный" : line.WindDirection + " градусов")}" +
                                    $" {line.WindSpeed} м/с");
            if (!String.IsNullOrWhiteSpace(line.Gust))
            {
                result.Append($" порыв " +
                                    $"{line.Gust} м/с");
            }

            result.Append(", температура " + posNeg + " " + line.TemperatureValue +
                          " градусов");

            result = ToStringPlace(result, line);

            // Each child renders recursively and follows its parent after a comma.
            line.Childs.ForEach(x =>
            {
                result.Append(", " + LineToText(x));
            });

            if (line.NewLineAfter)
            {
                result.Append("; " + Environment.NewLine);
            }

            return result.ToString();
        }
        #endregion
    }
}
