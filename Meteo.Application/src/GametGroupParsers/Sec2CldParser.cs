/*
 * Parses the cloud group into Cld2Line records and renders them as Russian text. Parsing runs in
 * two passes. The first pass turns each non-blank line into one or more pieces and tags the last
 * piece of each input line with a trailing newline. The second pass parses each piece into a
 * record, reading that newline as NewLineAfter. ConvertToText then writes the pieces of one input
 * line without a separator between them and uses AddSemicolon to close each input line.
 */
using Meteo.Application.GametCodeTable;
using Meteo.Application.GametLines;
using Meteo.Application.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Meteo.Application.GametGroupParsers
{
    public class Sec2CldParser : GametGroupParserBase<Cld2Line>
    {
        public override void Parse(string text)
        {
            OriginalText = text;
            ParseSuccess = false;
            Lines = new List<Cld2Line>();
            var listText = text.Split('\n').ToList().Select(x => x.Trim('\r', '\n', ' ')).Where(x => !string.IsNullOrEmpty(x)).ToList();
            var gametWordsCodeTable = WarepCodeTables.CodeTable<GametWordsCodeTable>.CreateInstance();
            var cloudAmountCodeTable = WarepCodeTables.CodeTable<CloudAmountCodeTable>.CreateInstance();
            var cloudTypeCodeTable = WarepCodeTables.CodeTable<CloudTypeCodeTable>.CreateInstance();
            var linesToParse = new List<string>();
            foreach (var textLine in listText)
            {
                // Lines with more than one AGL or AMSL token are handed to
                // StringHelper.SplitString with the listed words; other lines stay whole.
                if (textLine.Split(new[] {" "}, StringSplitOptions.RemoveEmptyEntries).Count(x => x == "AGL" || x == "AMSL")>1)
                {
                    var splitedStr = StringHelper.SplitString(textLine, new[] {"FEW", "SCT", "BKN", "OVC", "ISOL", "OCNL", "FRQ", "OBSC", "EMBD"});
                    // Only the last piece gets the newline marker, so pieces from one input line
                    // are later written back-to-back and only the last ends with "; ".
                    splitedStr[splitedStr.Count - 1] += Environment.NewLine;
                    linesToParse.AddRange(splitedStr);
                }
                else
                {
                    var normalStr = textLine+Environment.NewLine;
                    linesToParse.Add(normalStr);
                }
            }
            foreach (var textLine in linesToParse)
            {
                var line = new Cld2Line();
                var temp = textLine;
                // The marker is removed here, before parsing, so it never reaches the tokens.
                if (temp.EndsWith(Environment.NewLine, StringComparison.InvariantCultureIgnoreCase))
                {
                    line.NewLineAfter = true;
                    temp = temp.TrimEnd('\r', '\n');
                }
                SetAllWords(temp, line);
                temp = ParseDate(temp, line);
                if (temp.StartsWith("NIL"))
                {
                    line.IsUndefined = true;
                    AddToParsedWords("NIL",line);
                    Lines.Add(line);
                    // A NIL line is recorded as undefined and parsing moves on to the next line.
                    continue;
                }
                var arrayStr = temp.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                // The first token is kept as CloudAmount only when the amount table knows it.
                if (cloudAmountCodeTable.TryGetValueByString(arrayStr[0]) != null)
                {
                    line.CloudAmount = arrayStr[0];
                    AddToParsedWords(arrayStr[0], line);
                }

                string heightTempStr = null;
                string cloudType = null;
                // A second token without "/" is read as a cloud type, with the heights in the
                // third token, as in "BKN CB 300/X"; otherwise the second token is the height pair
                // itself.
                if (!arrayStr[1].Contains("/"))
                {
                    if (cloudTypeCodeTable.TryGetValueByString(arrayStr[1]) != null)
                    {
                        // Cloud type stays null when the table does not know the token, yet the
                        // third token is still used as heights.
                        cloudType = arrayStr[1];
                    }
                    heightTempStr = arrayStr[2];
                    AddToParsedWords(arrayStr[2], line);
                }
                else
                {
                    heightTempStr = arrayStr[1];
                    AddToParsedWords(arrayStr[1], line);
                }
                line.CloudType = cloudType;
                AddToParsedWords(cloudType, line);
                // "300/X" gives MinHeight "300" and MaxHeight "X".
                var heightSplit = heightTempStr.Split(new[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                line.MinHeight = heightSplit[0];
                line.MaxHeight = heightSplit[1];

                // The surface word is the token right after a standalone "M", and it is kept only
                // if the words table knows it.
                var indOfSplitter = arrayStr.ToList().IndexOf("M");
                if (indOfSplitter!=-1 && arrayStr.Length > indOfSplitter+1)
                {
                    if (gametWordsCodeTable.TryGetValueByString(arrayStr[indOfSplitter + 1])!=null)
                    {
                        line.SurfaceType = arrayStr[indOfSplitter + 1];
                        AddToParsedWords(arrayStr[indOfSplitter + 1], line);
                    }
                    AddToParsedWords(arrayStr[indOfSplitter],line);
                }

                ParsePlace(temp, line);
                Lines.Add(line);
            }
            ParseSuccess = true;
        }

        public override string ConvertToText()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("Облачность: ");
            var gametWordsCodeTable = WarepCodeTables.CodeTable<GametWordsCodeTable>.CreateInstance();
            var cloudAmountCodeTable = WarepCodeTables.CodeTable<CloudAmountCodeTable>.CreateInstance();
            var cloudTypeCodeTable = WarepCodeTables.CodeTable<CloudTypeCodeTable>.CreateInstance();
            foreach (var line in Lines)
            {
                if (line.IsUndefined)
                {
                    stringBuilder.Append("не имеется");
                    stringBuilder = AddSemicolon(stringBuilder, line);
                    continue;
                }
                // Records lacking the amount, either height or the surface are skipped with no
                // text and no separator; NIL records are handled before this check.
                if (!string.IsNullOrEmpty(line.CloudAmount) && !string.IsNullOrEmpty(line.MinHeight) && !string.IsNullOrEmpty(line.MaxHeight) && !string.IsNullOrEmpty(line.SurfaceType))
                {
                    stringBuilder = ToStringTime(stringBuilder, line);
                    var surfaceString = gametWordsCodeTable.GetValueByString(line.SurfaceType);
                    var amount = cloudAmountCodeTable.GetValueByString(line.CloudAmount);
                    var cloudType = string.Empty;
                    if (!string.IsNullOrEmpty(line.CloudType))
                    {
                        cloudType = " " + cloudTypeCodeTable.GetValueByString(line.CloudType);
                    }
                    // A maximum starting with "X" is written as "выше 3000".
                    var maxHeightStr = (line.MaxHeight.StartsWith("X")) ? "выше 3000" :line.MaxHeight;
                    stringBuilder.Append($"{amount+cloudType} с нижней границей {line.MinHeight} м / верхней границей {maxHeightStr} м {surfaceString}");
                    stringBuilder = ToStringPlace(stringBuilder, line);
                    stringBuilder = AddSemicolon(stringBuilder, line);
                }
            }
            return stringBuilder.ToString().TrimEnd(new[] { '\r', '\n', ' ', ';' }) + ".";
        }

        /// <summary>
        /// Appends "; " and a newline only for a record that ends its input line; other pieces run
        /// straight into the next one.
        /// </summary>
        private StringBuilder AddSemicolon(StringBuilder stringBuilder, Cld2Line line)
        {
            if (line.NewLineAfter)
            {
                stringBuilder.Append("; " + Environment.NewLine);
            }

            return stringBuilder;
        }

    }
}
