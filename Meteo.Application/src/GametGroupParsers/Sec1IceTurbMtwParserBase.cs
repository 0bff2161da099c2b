/*
 * Parses the lines of a group into IceTurbMtw1Line records and renders them back as Russian text.
 * Subclasses only supply the heading through GroupDisplayName. Parse splits the input into
 * non-blank lines. For each line it records all words and lets ParseDate take its turn. It then
 * reads severity, in-cloud and in-precipitation flags, the ABV flag and a flight-level range, and
 * finally passes the text to ParsePlace. ConvertToText walks Lines in order and joins one clause
 * per record, so Parse must run first to fill Lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meteo.Application.GametCodeTable;
using Meteo.Application.GametLines;

namespace Meteo.Application.GametGroupParsers
{
    public class Sec1IceTurbMtwParserBase : GametGroupParserBase<IceTurbMtw1Line>
    {
        /// <summary>
        /// Heading written before the first clause; Sec1MtwParser and Sec1TurbParser override it
        /// with a fixed Russian name.
        /// </summary>
        protected virtual string GroupDisplayName { get; set; }

        public override void Parse(string text)
        {
            OriginalText = text;
            // ParseSuccess is reset here and set to true only after every line is processed, so an
            // exception partway through leaves it false.
            ParseSuccess = false;
            Lines = new List<IceTurbMtw1Line>();
            // One record per non-blank line: "A\r\n\r\nB" gives the two lines "A" and "B".
            var listText = text.Split('\n').ToList().Select(x => x.Trim('\r', '\n', ' ')).Where(x => !string.IsNullOrEmpty(x)).ToList();
            var severityCodeTable = WarepCodeTables.CodeTable<GametWordsCodeTable>.CreateInstance();
            foreach (var textLine in listText)
            {
                var line = new IceTurbMtw1Line { NewLineAfter = true };
                var temp = textLine;
                // SetAllWords gets the full line before ParseDate replaces temp with the text left
                // for the remaining steps.
                SetAllWords(temp, line);
                temp = ParseDate(temp, line);
                var arrayStr = temp.Split(new [] {" "}, StringSplitOptions.RemoveEmptyEntries);
                // Only the first token is checked; a non-null lookup result marks it as a known
                // severity word.
                if (severityCodeTable.TryGetValueByString(arrayStr[0]) != null)
                {
                    line.Severity = arrayStr[0];
                    AddToParsedWords(arrayStr[0], line);
                }
                // These checks are substring tests on the whole remaining text, not token matches;
                // AND and PRECIPITATION both set the same InPrecipitation flag.
                if (temp.Contains("INC"))
                {
                    line.InCloud = true;
                    AddToParsedWords("INC",line);
                }

                if (temp.Contains("AND"))
                {
                    line.InPrecipitation = true;
                    AddToParsedWords("AND",line);
                }
                
                if (temp.Contains("PRECIPITATION"))
                {
                    line.InPrecipitation = true;
                    AddToParsedWords("PRECIPITATION",line);
                }

                if (temp.Contains("ABV"))
                {
                    line.Above = true;
                    AddToParsedWords("ABV",line);
                }

                // The first token containing "FL" is taken, so a token such as "SFC/FL100" is
                // found here too.
                var flStr = arrayStr.FirstOrDefault(x => x.Contains("FL"));
                if (flStr != null)
                {
                    AddToParsedWords(flStr, line);
                    if (flStr.StartsWith("FL", StringComparison.InvariantCultureIgnoreCase))
                    {
                        flStr = flStr.Substring(2);
                        // With ABV, "FL050" gives FlMin "050" and FlMax stays unset; otherwise
                        // "FL050/100" gives FlMin "050" and FlMax "100", and a token without a
                        // slash leaves FlMax null.
                        if (line.Above)
                        {
                            line.FlMin = flStr;
                        }
                        else
                        {
                            var flSplit = flStr.Split(new [] {"/"}, StringSplitOptions.RemoveEmptyEntries);
                            line.FlMin = flSplit[0];
                            line.FlMax = flSplit.Length > 1 ? flSplit[1] : null;
                        }
                    }
                    else if (flStr.StartsWith("SFC", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // "SFC/FL100" splits into "SFC" and "FL100"; the second part loses its
                        // "FL", giving FlMax "100".
                        var flSplit = flStr.Split(new[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                        line.FlMin = "SFC";
                        line.FlMax = flSplit[1].Substring(2);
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
            stringBuilder.Append(GroupDisplayName + ": ");
            var severityCodeTable = WarepCodeTables.CodeTable<GametWordsCodeTable>.CreateInstance();
            foreach (var line in Lines)
            {
                stringBuilder = ToStringTime(stringBuilder, line);
                var severityStr = severityCodeTable.GetValueByString(line.Severity);
                // Without INC, precipitation alone gives " в осадках"; with INC the text is " в
                // облаках", optionally followed by " и в осадках".
                var inStr = new System.Text.StringBuilder();
                if (line.InCloud)
                {
                    inStr.Append(line.InCloud ? " в облаках" : "");
                    inStr.Append(line.InPrecipitation ? " и в осадках" : "");
                }
                else
                {
                    inStr.Append(line.InPrecipitation ? " в осадках" : "");
                }
                var heightStr = string.Empty;
                // Text for the level needs FlMin, and FlMax too unless the line is ABV, which
                // fills only FlMin.
                if (!string.IsNullOrEmpty(line.FlMin) && (line.Above || !string.IsNullOrEmpty(line.FlMax)))
                {
                    if (!line.Above)
                    {
                        // FlMin "SFC" becomes the from-the-ground wording; any other value becomes
                        // the between-two-levels wording.
                        heightStr = line.FlMin == "SFC" ? $"от земли до эшелона полёта {line.FlMax}" : $"между эшелонами полёта {line.FlMin} и {line.FlMax}";
                    }
                    else
                    {
                        heightStr = $"над эшелоном {line.FlMin}";
                    }
                }
                stringBuilder.Append(string.Format("{0}{1}", severityStr, inStr));
                if (!string.IsNullOrEmpty(heightStr))
                {
                    stringBuilder.Append(" " + heightStr);
                }
                stringBuilder = ToStringPlace(stringBuilder, line);
                if (line.NewLineAfter)
                {
                    stringBuilder.Append("; " + Environment.NewLine);
                }
            }
            // Removes the trailing separator of the last record and closes the text with a single
            // full stop.
            return stringBuilder.ToString().TrimEnd('\r', '\n', ' ', ';') + ".";
        }
    }
}
