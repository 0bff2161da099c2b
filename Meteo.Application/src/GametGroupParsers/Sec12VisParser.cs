/*
 * Parses surface-visibility lines, turning each non-blank input line into a VisLine. The word "M"
 * is the anchor: the number before it is the distance, an optional FBL or HVY severity may follow,
 * and then comes a phenomena token. Later words found in the sigwx table are stored as additional
 * phenomena. Compound tokens are cut into four-character table codes where the table knows them,
 * and into two-character codes otherwise. ConvertToText renders each complete line as a Russian
 * clause after "Видимость у земли: ", separates clauses with "; " and ends with a period.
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
    public class Sec12VisParser : GametGroupParserBase<VisLine>
    {
        public override void Parse(string text)
        {
            OriginalText = text;
            ParseSuccess = false;
            Lines = new List<VisLine>();

            // Removing carriage returns and blank lines keeps CRLF input or empty lines from
            // producing empty VisLines.
            var splitted = text.Split(new[] { '\n' })
                .ToList().Select(x => x.Trim(new[] { '\r', '\n', ' ' }))
                .Where(x => !string.IsNullOrEmpty(x))
                .ToList();

            var codeTable = CodeTable<SigwxFullCodeTable>.CreateInstance();

            foreach (var oneLine in splitted)
            {
                // Every input line ends its own clause in the output.
                var line = new VisLine { NewLineAfter = true };
                var oneText = oneLine;

                SetAllWords(oneText, line);

                oneText = ParseDate(oneText, line);
                oneText = ParseCommonElements(oneText, line);
                var words = oneText.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                var splitted2 = words.ToList();
                // The index refers to the words left after the time range and LCA marker are
                // removed. "5000 M FBL SN" gives Distance 5000, Severity FBL and phenomenon SN.
                var locIndex = splitted2.IndexOf("M");
                if (locIndex > -1)
                {
                    // A non-numeric word before M leaves Distance at 0, and ConvertToText then
                    // skips the line.
                    if (int.TryParse(words[locIndex - 1], out var codeInt))
                    {
                        line.Distance = codeInt;
                        AddToParsedWords(words[locIndex], line);
                        AddToParsedWords(words[locIndex - 1], line);
                    }

                    // currIndex points at the phenomena token and moves past the severity when one
                    // is present.
                    var currIndex = locIndex + 1;

                    var code2 = words[locIndex + 1];

                    if (code2 == "FBL" || code2 == "HVY")
                    {
                        line.Severity = code2;
                        currIndex++;
                        AddToParsedWords(words[locIndex + 1], line);
                    }

                    var code3 = words[currIndex];

                    line.Phenomenons = new List<string>();
                    line.Phenomenons2 = new List<string>();

                    // The token's length chooses how it is split. Two characters make one code.
                    // For longer tokens, the first four characters are tried as a table code
                    // before falling back to two-character pieces; for example, six characters
                    // with an unknown first four become three codes. Odd lengths add nothing and
                    // leave the token unrecorded.
                    if (code3.Length == 2)
                    {
                        line.Phenomenons.Add(code3);
                        AddToParsedWords(words[currIndex], line);
                    }
                    else if (code3.Length == 4)
                    {
                        if (!string.IsNullOrEmpty(codeTable.TryGetValueByString(code3)))
                        {
                            line.Phenomenons.Add(code3);
                        }
                        else
                        {
                            line.Phenomenons.Add(code3.Substring(0, 2));
                            line.Phenomenons.Add(code3.Substring(2, 2));
                        }
                        AddToParsedWords(words[currIndex], line);
                    }
                    else if (code3.Length == 6)
                    {
                        if (!string.IsNullOrEmpty(codeTable.TryGetValueByString(code3.Substring(0, 4))))
                        {
                            line.Phenomenons.Add(code3.Substring(0, 4));
                            line.Phenomenons.Add(code3.Substring(4, 2));
                        }
                        else
                        {
                            line.Phenomenons.Add(code3.Substring(0, 2));
                            line.Phenomenons.Add(code3.Substring(2, 2));
                            line.Phenomenons.Add(code3.Substring(4, 2));
                        }
                        AddToParsedWords(words[currIndex], line);
                    }
                    else if (code3.Length == 8)
                    {
                        // If both halves are known, the token becomes two four-character codes. If
                        // only the first half is known, it becomes one four-character code and two
                        // two-character codes. Otherwise it becomes four two-character codes, and
                        // the second half alone is never checked.
                        if (!string.IsNullOrEmpty(codeTable.TryGetValueByString(code3.Substring(0, 4))) &&
                            !string.IsNullOrEmpty(codeTable.TryGetValueByString(code3.Substring(4, 4))))
                        {
                            line.Phenomenons.Add(code3.Substring(0, 4));
                            line.Phenomenons.Add(code3.Substring(4, 4));
                        }
                        else if (!string.IsNullOrEmpty(codeTable.TryGetValueByString(code3.Substring(0, 4))))
                        {
                            line.Phenomenons.Add(code3.Substring(0, 4));
                            line.Phenomenons.Add(code3.Substring(4, 2));
                            line.Phenomenons.Add(code3.Substring(6, 2));
                        }
                        else
                        {
                            line.Phenomenons.Add(code3.Substring(0, 2));
                            line.Phenomenons.Add(code3.Substring(2, 2));
                            line.Phenomenons.Add(code3.Substring(4, 2));
                            line.Phenomenons.Add(code3.Substring(6, 2));
                        }
                        AddToParsedWords(words[currIndex], line);
                    }

                    if (words.Length > currIndex)
                    {
                        // Only words that are in the table are recorded. The others are left for
                        // ParsePlace, and any still unclaimed are reported by Validate.
                        for (var i = currIndex + 1; i < words.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(codeTable.TryGetValueByString(words[i])))
                            {
                                line.Phenomenons2.Add(words[i]);
                                AddToParsedWords(words[i], line);
                            }
                        }
                    }
                }
                if (oneText.Contains("BLSN"))
                {
                    // BLSN is marked as recognised wherever it appears, but it is not stored.
                    AddToParsedWords("BLSN", line);
                }
                // ParsePlace receives the text after date and LCA removal, including the
                // visibility words.
                ParsePlace(oneText, line);
                Lines.Add(line);
            }

            ParseSuccess = true;
        }

        public override string ConvertToText()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("Видимость у земли: ");

            var sigwxCodeTables = CodeTable<SigwxFullCodeTable>.CreateInstance();
            var wordsCodeTable = CodeTable<GametWordsCodeTable>.CreateInstance();

            foreach (var line in Lines)
            {
                // Lines without phenomena or with a distance of 0 are left out of the output.
                if (line.Phenomenons != null && line.Phenomenons.Any() && line.Distance != 0)
                {
                    string severity = null;
                    if (!string.IsNullOrEmpty(line.Severity))
                    {
                        // The severity word comes from the words table and is followed by a space,
                        // so a missing severity adds nothing.
                        severity = wordsCodeTable.GetValueByString(line.Severity) + " ";
                    }

                    var list = new List<string>();
                    foreach (var phenomenon in line.Phenomenons)
                    {
                        var text = sigwxCodeTables.GetValueByString(phenomenon);
                        list.Add(text);
                    }

                    var words = string.Empty;
                    if (line.Phenomenons2.Any())
                    {
                        var list2 = new List<string>();
                        var sb = new StringBuilder();
                        // Additional phenomena follow the main ones after a comma and are
                        // separated from each other by commas.
                        sb.Append(", ");
                        foreach (var phenomenon in line.Phenomenons2)
                        {
                            var text = sigwxCodeTables.GetValueByString(phenomenon);
                            list2.Add(text);
                        }

                        sb.Append(string.Join(", ", list2));
                        words = sb.ToString();
                    }

                    stringBuilder = ToStringTime(stringBuilder, line);
                    stringBuilder = ToStringLocal(stringBuilder, line);
                    // The main phenomena are joined with spaces, after the distance and severity
                    // and before the places.
                    stringBuilder.Append($"{line.Distance} метров, {severity}{string.Join(" ", list)}{words}");
                    stringBuilder = ToStringPlace(stringBuilder, line);
                    if (line.NewLineAfter)
                    {
                        stringBuilder.Append("; " + System.Environment.NewLine);
                    }
                }
            }

            // Trimming removes the last "; " and newline before the period. With no rendered
            // lines, the result is "Видимость у земли:.".
            return stringBuilder.ToString().TrimEnd(new[] { '\r', '\n', ' ', ';' }) + ".";
        }
    }
}
