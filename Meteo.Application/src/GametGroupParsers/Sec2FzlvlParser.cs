/*
 * Parses the freezing-level group into Fzlvl2Line records and renders them as Russian text headed
 * "Уровень замерзания". The first token of each non-blank line selects the case. A token starting
 * with SFC is stored as the height, and one starting with NIL marks the level as undefined.
 * Otherwise an optional ABV prefix is noted, and the height and surface are read around a
 * standalone "M". No date is parsed, so ConvertToText writes the place but no time part.
 */
using Meteo.Application.GametCodeTable;
using Meteo.Application.GametLines;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Meteo.Application.GametGroupParsers
{
    public class Sec2FzlvlParser : GametGroupParserBase<Fzlvl2Line>
    {
        public override void Parse(string text)
        {
            OriginalText = text;
            ParseSuccess = false;
            Lines = new List<Fzlvl2Line>();
            var listText = text.Split('\n').ToList().Select(x => x.Trim('\r', '\n', ' ')).Where(x => !string.IsNullOrEmpty(x)).ToList();
            var gametWordsCodeTable = WarepCodeTables.CodeTable<GametWordsCodeTable>.CreateInstance();
            foreach (var textLine in listText)
            {
                var line = new Fzlvl2Line { NewLineAfter = true };
                var temp = textLine;
                SetAllWords(temp, line);
                var tempArray = temp.Split(new [] {" "}, StringSplitOptions.RemoveEmptyEntries).ToList();
                // The prefix checks ignore case, so "sfc" and "SFC" both match.
                if (tempArray[0].StartsWith("SFC", StringComparison.InvariantCultureIgnoreCase))
                {
                    line.Height = tempArray[0];
                    AddToParsedWords(tempArray[0], line);
                }
                else if (tempArray[0].StartsWith("NIL", StringComparison.InvariantCultureIgnoreCase))
                {
                    line.IsNotDefined = true;
                    AddToParsedWords(tempArray[0], line);
                }
                else
                {
                    if (tempArray[0].StartsWith("ABV", StringComparison.InvariantCultureIgnoreCase))
                    {
                        line.IsAbove = true;
                        AddToParsedWords(tempArray[0], line);
                    }
                    var indOfM = tempArray.IndexOf("M");
                    // Height is the token just before "M", so "ABV 2500 M" gives IsAbove true and
                    // Height "2500".
                    if (indOfM > 0)
                    {
                        line.Height = tempArray[indOfM - 1];
                        AddToParsedWords(tempArray[indOfM - 1],line);
                        AddToParsedWords(tempArray[indOfM],line);
                    }
                    // The surface token must follow M and be known to the words table.
                    if (tempArray.Count>indOfM + 1 && gametWordsCodeTable.TryGetValueByString(tempArray[indOfM+1])!=null)
                    {
                        line.SurfaceType = tempArray[indOfM+1];
                        AddToParsedWords(tempArray[indOfM+1],line);
                    }
                }
                ParsePlace(temp, line);
                Lines.Add(line);
            }
            ParseSuccess = true;
        }

        public override string ConvertToText()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("Уровень замерзания: ");
            var gametWordsCodeTable = WarepCodeTables.CodeTable<GametWordsCodeTable>.CreateInstance();
            foreach (var line in Lines)
            {
                if (line.IsNotDefined)
                {
                    stringBuilder.Append("не имеется");
                }
                else if (line.Height == "SFC")
                {
                    stringBuilder.Append("от поверности земли");
                }
                else
                {
                    var surfaceStr = gametWordsCodeTable.GetValueByString(line.SurfaceType);
                    var aboveStr = line.IsAbove ? "выше " : "";
                    // An ABV record with height "2500" and a surface word reads "выше 2500 м"
                    // followed by the surface translation.
                    stringBuilder.Append(aboveStr+line.Height + " м " + surfaceStr);
                }
                stringBuilder = ToStringPlace(stringBuilder, line);

                if (line.NewLineAfter)
                {
                    stringBuilder.Append("; " + Environment.NewLine);
                }
            }
            return stringBuilder.ToString().TrimEnd(new[] { '\r', '\n', ' ', ';' }) + ".";
        }
    }
}
