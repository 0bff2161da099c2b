/*
 * Parses cloud lines into Cld1Line objects. Each holds a cloud amount, an optional cloud type, a
 * base/top height pair joined by a slash, and the word after "M" as a surface type. An input line
 * with more than one AGL or AMSL word is first split at group-type codes into separate entries.
 * Only the last piece of such a line is marked to end a clause, so ConvertToText runs the pieces
 * together without "; ". ConvertToText writes only entries that have an amount, both heights and a
 * surface type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Meteo.Application.GametCodeTable;
using Meteo.Application.GametLines;
using Meteo.Application.Utils;
using Meteo.Application.WarepCodeTables;

namespace Meteo.Application.GametGroupParsers
{
    public class Sec1CldParser : GametGroupParserBase<Cld1Line>
    {
        public override void Parse(string text)
        {
            OriginalText = text;
            ParseSuccess = false;
            Lines = new List<Cld1Line>();
            var splitted = text.Split(new[] { '\n' })
                .ToList().Select(x => x.Trim(new[] { '\r', '\n', ' ' }))
                .Where(x => !string.IsNullOrEmpty(x))
                .ToList();

            // Each entry carries a trailing Environment.NewLine when it ends its input line. The
            // loop below turns that into NewLineAfter.
            var newStack = new List<string>();
            foreach (var line in splitted)
            {
                var groups = line.Split(new[] {" "}, StringSplitOptions.RemoveEmptyEntries);

                // Counts only whole words, so a word that merely contains AGL does not trigger the
                // split.
                if (groups.Count(x => x == "AGL" || x == "AMSL") > 1)
                {
                    // Сводки с отображением облачности разного типа. Разделяем согласно кодам типов групп.
                    var split = line.SplitString("FEW", "SCT", "BKN", "OVC", "ISOL", "OCNL", "FRQ", "OBSC", "EMBD");
                    split[split.Count - 1] += Environment.NewLine;
                    newStack.AddRange(split);
                }
                else
                {
                    newStack.Add(line + Environment.NewLine);
                }
            }

            foreach (var newLine in newStack)
            {
                var line = new Cld1Line();
                var oneText = newLine;
                if (oneText.EndsWith(Environment.NewLine, StringComparison.InvariantCultureIgnoreCase))
                {
                    line.NewLineAfter = true;
                    // The marker is removed before splitting so that it does not become part of
                    // the last word.
                    oneText = oneText.TrimEnd(new[] { '\r', '\n' });
                }

                SetAllWords(oneText, line);

                var cloudAmountCodeTable = CodeTable<CloudAmountCodeTable>.CreateInstance();
                var cloudTypeCodeTable = CodeTable<CloudTypeCodeTable>.CreateInstance();

                oneText = ParseDate(oneText, line);
                oneText = ParseCommonElements(oneText, line);

                var splitted2 = oneText.Split(new[] {" "}, StringSplitOptions.RemoveEmptyEntries);

                // An unknown amount is left unset, and parsing still continues. The line is then
                // dropped from the output because CloudAmount is empty.
                if (cloudAmountCodeTable.TryGetValueByString(splitted2[0]) != null)
                {
                    line.CloudAmount = splitted2[0];
                    AddToParsedWords(splitted2[0], line);
                }

                string middle;
                string cloudType = null;
                // A second word without a slash is an optional cloud type, and the heights are in
                // the third word. "BKN CB 300/900" gives type CB with heights 300 and 900, while
                // "BKN 300/900" has no type.
                if (!splitted2[1].Contains("/"))
                {
                    if (cloudTypeCodeTable.TryGetValueByString(splitted2[1]) != null)
                    {
                        cloudType = splitted2[1];
                        AddToParsedWords(splitted2[1], line);
                    }
                    middle = splitted2[2];
                    AddToParsedWords(splitted2[2], line);
                }
                else
                {
                    middle = splitted2[1];
                    AddToParsedWords(splitted2[1], line);
                }

                line.CloudType = cloudType;
                // Empty parts are dropped, so both heights must be present around the slash.
                var midrange = middle.Split(new[] {"/"}, StringSplitOptions.RemoveEmptyEntries);
                line.MinHeight = midrange[0];
                line.MaxHeight = midrange[1];

                // The surface type is the word after the first standalone M. When M is the last
                // word, nothing is recorded.
                var locIndex = splitted2.ToList().IndexOf("M");
                if (locIndex != -1 && splitted2.Length > locIndex + 1)
                {
                    line.SurfaceType = splitted2[locIndex + 1];
                    AddToParsedWords(splitted2[locIndex], line);
                    AddToParsedWords(splitted2[locIndex + 1], line);
                }

                ParsePlace(oneText, line);
                Lines.Add(line);
            }

            ParseSuccess = true;
        }

        public override string ConvertToText()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("Облачность: ");

            var wordsCodeTable = CodeTable<GametWordsCodeTable>.CreateInstance();
            var cloudAmountCodeTable = CodeTable<CloudAmountCodeTable>.CreateInstance();
            var cloudTypeCodeTable = CodeTable<CloudTypeCodeTable>.CreateInstance();

            foreach (var line in Lines)
            {
                if (!string.IsNullOrEmpty(line.CloudAmount) &&
                    !string.IsNullOrEmpty(line.MinHeight) &&
                    !string.IsNullOrEmpty(line.MaxHeight) &&
                    !string.IsNullOrEmpty(line.SurfaceType))
                {
                    stringBuilder = ToStringTime(stringBuilder, line);
                    stringBuilder = ToStringLocal(stringBuilder, line);
                    var textType = wordsCodeTable.GetValueByString(line.SurfaceType);
                    var textAmount = cloudAmountCodeTable.GetValueByString(line.CloudAmount);
                    var textCloudType = string.Empty;
                    if (!string.IsNullOrEmpty(line.CloudType))
                    {
                        textCloudType = " " + cloudTypeCodeTable.GetValueByString(line.CloudType);
                    }
                    // A top height that starts with X is rendered as "выше 3000" instead of a
                    // number.
                    var maxRange = line.MaxHeight.StartsWith("X") ? "выше 3000" : line.MaxHeight;
                    stringBuilder.Append($"{textAmount}{textCloudType} с нижней границей {line.MinHeight} м / верхней границей {maxRange} м {textType}");
                    stringBuilder = ToStringPlace(stringBuilder, line);
                    if (line.NewLineAfter)
                    {
                        stringBuilder.Append("; " + System.Environment.NewLine);
                    }
                }
            }

            // Removes the last "; " and newline before the period, as in the visibility parser.
            return stringBuilder.ToString().TrimEnd(new[] { '\r', '\n', ' ', ';' }) + ".";
        }
    }
}
