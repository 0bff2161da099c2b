/*
 * Reads the minimum-pressure section one non-empty line at a time into MnmQnh2Line objects. The
 * hPa value is the word before a token starting with HPA. The mercury value is found two words
 * before a standalone HG token, taking the part after a slash if there is one. Words used this way
 * are recorded as parsed. ConvertToText picks an MNM or QNH heading from which values were found,
 * then prints each line's values and place, separated by semicolons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Meteo.Application.GametLines;

namespace Meteo.Application.GametGroupParsers
{
    public class Sec2MnmQnhParser : GametGroupParserBase<MnmQnh2Line>
    {
        public override void Parse(string text)
        {
            OriginalText = text;
            ParseSuccess = false;
            Lines = new List<MnmQnh2Line>();

            // Splitting on '\n' and trimming '\r' handles both Unix and Windows line endings;
            // blank lines are dropped.
            text.Split('\n').ToList()
                .Select(x => x.Trim('\r', '\n', ' '))
                .Where(x => !String.IsNullOrEmpty(x))
                .ToList()
                .ForEach(ly =>
                {
                    var lineObj = new MnmQnh2Line { NewLineAfter = true };
                    var line = ly;
                    SetAllWords(line, lineObj);
                    var lineWords = line.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    // Matches any word beginning with HPA, case-insensitively, so "HPA/760"
                    // counts. This lets one token carry both the unit and the mercury value.
                    var hpaStr = lineWords.FirstOrDefault(x => x.StartsWith("HPA", StringComparison.InvariantCultureIgnoreCase));
                    int indexOfHpa = -1;
                    if (hpaStr != null)
                        indexOfHpa = lineWords.IndexOf(hpaStr);

                    // Greater than zero, so a value word must precede it. An HPA token at the
                    // start of the line sets no hPa value.
                    if (indexOfHpa > 0)
                    {
                        lineObj.Hpa = lineWords[indexOfHpa - 1];
                        AddToParsedWords(lineWords[indexOfHpa - 1], lineObj);
                        AddToParsedWords(lineWords[indexOfHpa], lineObj);
                    }

                    const string hgStr = "HG";
                    var indexOfHg = lineWords.IndexOf(hgStr);
                    // HG needs two words before it, the value and its unit. Example: "1010 HPA/760
                    // MM HG" gives words[1] "HPA/760". That splits to "760", so Hpa is "1010" and
                    // Hg is "760". The match is exact, so "Hg" is not found.
                    if (indexOfHg > 1)
                    {
                        var splitHg = lineWords[indexOfHg - 2].Split(new[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                        if (splitHg.Length > 1)
                        {
                            lineObj.Hg = splitHg[1];
                        }
                        else
                        {
                            // No slash, as in "755 MM HG": the whole word "755" is the mercury
                            // value.
                            lineObj.Hg = splitHg[0];
                            AddToParsedWords(splitHg[0], lineObj);
                        }

                        AddToParsedWords(lineWords[indexOfHg - 1], lineObj);
                        AddToParsedWords(lineWords[indexOfHg], lineObj);
                    }

                    ParsePlace(line, lineObj);

                    Lines.Add(lineObj);
                });

            ParseSuccess = true;
        }

        public override string ConvertToText()
        {
            StringBuilder result = new StringBuilder();
            // The MNM heading is used only when no line has an hPa value and every line has a
            // mercury value. Any other mix gets the QNH heading.
            if (Lines.All(x => String.IsNullOrEmpty(x.Hpa)))
            {
                if (Lines.Any(x => String.IsNullOrEmpty(x.Hg)) == false)
                    result.Append("Минимальное значение давления MNM: ");
                else
                    result.Append("Минимальное значение давления QNH: ");
            }
            else
            {
                result.Append("Минимальное значение давления QNH: ");
            }

            Lines.ForEach(x =>
            {
                string hgStr = String.Empty;
                if (!String.IsNullOrEmpty(x.Hpa))
                {
                    hgStr = x.Hpa + " гектопаскаль";
                }

                // The slash is written only when an hPa part exists. This gives "1010
                // гектопаскаль/ 760 …" or just " 760 …".
                result.Append(hgStr + (String.IsNullOrEmpty(hgStr) ? "" : "/") + " " + x.Hg +
                            " миллиметра ртутного столба");
                result = ToStringPlace(result, x);
                if (x.NewLineAfter)
                {
                    result.Append("; " + Environment.NewLine);
                }
            });

            // Strips the trailing "; " and newline left by the last line, then ends the sentence
            // with a period.
            return result.ToString().TrimEnd('\r', '\n', ' ', ';') + ".";
        }
    }
}
