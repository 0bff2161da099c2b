/*
 * Splits the sea-state text into trimmed, non-empty lines and turns each into a Sea2Line, reading
 * temperature from the word before HGT and wave height from the word after it. Each word it
 * consumes is recorded through AddToParsedWords. ConvertToText then joins the lines into one
 * Russian sentence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Meteo.Application.GametLines;

namespace Meteo.Application.GametGroupParsers
{
    /// <summary>
    /// Parses the sea-state section: sea temperature and wave height around the HGT keyword.
    /// </summary>
    public class Sec2SeaParser : GametGroupParserBase<Sea2Line>
    {
        #region methods
        public override void Parse(string text)
        {
            OriginalText = text;
            // ParseSuccess is reset to false first and only set true after every line is
            // processed, so an exception partway leaves it false.
            ParseSuccess = false;
            Lines = new List<Sea2Line>();

            text.Split('\n').ToList()
                .Select(x => x.Trim('\r', '\n', ' '))
                .Where(x => !String.IsNullOrEmpty(x))
                .ToList()
                .ForEach(ly =>
                {
                    var lineObj = new Sea2Line { NewLineAfter = true };
                    var line = ly;
                    SetAllWords(line, lineObj);
                    var words = line.Split(new[] {" "}, StringSplitOptions.RemoveEmptyEntries).ToList();

                    // Temperature
                    var indexHgt = words.IndexOf("HGT");
                    // A value of 0 is skipped as well as -1 (absent), because HGT as the first
                    // word has no preceding word to hold the temperature.
                    if (indexHgt > 0)
                    {
                        AddToParsedWords(words[indexHgt], lineObj);
                        int temp;
                        // The word before HGT has its first character (sign letter) dropped; for
                        // "T15" the temperature is 15. A failed parse leaves 0.
                        if (int.TryParse(words[indexHgt - 1].Substring(1), out temp))
                        {
                            lineObj.Temperature = temp;
                            AddToParsedWords(words[indexHgt - 1], lineObj);
                        }

                        // Guards against HGT being the last word, which would leave no wave-height
                        // value to read.
                        if (words.Count > indexHgt + 1)
                        {
                            var hgtvalue = words[indexHgt + 1];
                            // Wave height must end in M: "3M" gives 3. An unparsed value prints as
                            // 0 metres.
                            if (hgtvalue.EndsWith("M", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // The EndsWith check guarantees an M exists, so IndexOf is never
                                // -1; the cut is at the first M.
                                hgtvalue = hgtvalue.Substring(0,
                                    hgtvalue.IndexOf("M", StringComparison.InvariantCultureIgnoreCase));
                                int wh;
                                if (int.TryParse(hgtvalue, out wh))
                                {
                                    lineObj.Hgt = wh;
                                    AddToParsedWords(words[indexHgt + 1], lineObj);
                                }
                            }
                        }
                    }

                    // Lines without HGT are still added, so they print with temperature and height
                    // of 0.
                    Lines.Add(lineObj);
                });

            ParseSuccess = true;
        }
        #endregion

        #region overridden
        public override string ConvertToText()
        {
            StringBuilder result = new StringBuilder();

            result.Append("Состояние моря: ");

            Lines.ForEach(x =>
            {
                result.Append($"температура {x.Temperature} градусов Цельсия, высота волны {x.Hgt} метров");
                result = ToStringPlace(result, x);
                if (x.NewLineAfter)
                {
                    result.Append("; " + Environment.NewLine);
                }
            });

            // Trimming removes the last line's "; " and newline before the period is added. With
            // no lines, the trailing space after the colon is trimmed, giving "Состояние моря:.".
            return result.ToString().TrimEnd('\r', '\n', ' ', ';') + ".";
        }
        #endregion
    }
}
