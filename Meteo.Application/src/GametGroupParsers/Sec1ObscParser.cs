/*
 * Parses the mountain-obscuration group into Obsc1Line records and turns them back into Russian
 * text headed "закрытие гор". Each non-blank line is read around the standalone token "M". The
 * token before it holds a min/max height pair, an optional cloud type may stand at the start of
 * the line, and the token after it may name the surface. ConvertToText translates the stored codes
 * through the same code tables that Parse checked them against.
 */
using Meteo.Application.GametCodeTable;
using Meteo.Application.GametLines;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Meteo.Application.GametGroupParsers
{
    public class Sec1ObscParser : GametGroupParserBase<Obsc1Line>
    {
        public override void Parse(string text)
        {
            OriginalText = text;
            ParseSuccess = false;
            Lines = new List<Obsc1Line>();
            var listText = text.Split('\n').ToList().Select(x => x.Trim('\r', '\n', ' ')).Where(x => !string.IsNullOrEmpty(x)).ToList();
            var cloudTypeCodeTable = WarepCodeTables.CodeTable<CloudTypeCodeTable>.CreateInstance();
            var gametWordsCodeTable = WarepCodeTables.CodeTable<GametWordsCodeTable>.CreateInstance();
            foreach (var textLine in listText)
            {
                var line = new Obsc1Line { NewLineAfter = true };
                var temp = textLine;
                SetAllWords(temp, line);
                temp = ParseDate(temp, line);
                var arrayStr = temp.Split(new [] {" "}, StringSplitOptions.RemoveEmptyEntries);
                // Only an exact "M" token counts; when it is absent, the line keeps no heights,
                // cloud type or surface, and only ParsePlace runs.
                var indOfSplitter = arrayStr.ToList().IndexOf("M");
                if (indOfSplitter != -1)
                {
                    AddToParsedWords(arrayStr[indOfSplitter],line);
                    // The token before M normally holds a slash, for example 300/X gives MinHeight
                    // "300" and MaxHeight "X".
                    var split = arrayStr[indOfSplitter-1].Split(new[] {"/"}, StringSplitOptions.RemoveEmptyEntries);
                    line.MinHeight = split[0];
                    line.MaxHeight = split.Length > 1 ? split[1] : string.Empty;
                    AddToParsedWords(arrayStr[indOfSplitter-1],line);
                    // A cloud type is accepted only when it is the very first token, two places
                    // before M, as in "CB 300/X M", and is known to the cloud type table.
                    if (indOfSplitter==2 && cloudTypeCodeTable.TryGetValueByString(arrayStr[indOfSplitter - 2])!=null)
                    {
                        line.CloudType = arrayStr[indOfSplitter - 2];
                        AddToParsedWords(arrayStr[indOfSplitter-2],line);
                    }
                    // The bounds check comes first, so a line ending in "M" gets no surface
                    // lookup.
                    if (arrayStr.Length>indOfSplitter + 1 && gametWordsCodeTable.GetValueByString(arrayStr[indOfSplitter+1])!=null)
                    {
                        line.SurfaceType = arrayStr[indOfSplitter + 1];
                        AddToParsedWords(arrayStr[indOfSplitter+1],line);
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
            stringBuilder.Append("закрытие гор: ");
            var gametWordsCodeTable = WarepCodeTables.CodeTable<GametWordsCodeTable>.CreateInstance();
            var cloudCodeTable = WarepCodeTables.CodeTable<CloudTypeCodeTable>.CreateInstance();
            foreach (var line in Lines)
            {
                stringBuilder = ToStringTime(stringBuilder, line);
                var surfaceStr = string.Empty;
                if (!string.IsNullOrEmpty(line.SurfaceType))
                {
                    surfaceStr = gametWordsCodeTable.GetValueByString(line.SurfaceType);
                }
                var cloudStr = string.Empty;
                if (!string.IsNullOrEmpty(line.CloudType))
                {
                    cloudStr = "Закрытие гор: "+cloudCodeTable.GetValueByString(line.CloudType);
                }
                var heightStr = string.Empty;
                // Heights are written only when both parts are present; a maximum starting with
                // "X" becomes "выше 3000".
                if (!string.IsNullOrEmpty(line.MinHeight) && !string.IsNullOrEmpty(line.MaxHeight))
                {
                    var splitMaxStr = (line.MaxHeight.StartsWith("X")) ? "выше 3000" : line.MaxHeight;
                    heightStr = $" с нижней границей {line.MinHeight} м / верхней границей {splitMaxStr} м {surfaceStr}";
                }
                // With neither cloud type nor heights, only the time and place parts are written
                // for this record.
                stringBuilder.Append(cloudStr+heightStr);
                stringBuilder = ToStringPlace(stringBuilder, line);
                if (line.NewLineAfter)
                {
                    stringBuilder.Append("; " + Environment.NewLine);
                }
            }
            // Removes the last "; " separator and newline before closing with a full stop.
            return stringBuilder.ToString().TrimEnd(new[] { '\r', '\n', ' ', ';' }) + ".";
        }
    }
}
