/*
 * Treats each non-empty line of the volcanic-ash section as one opaque value, stored whole and
 * recorded as parsed. ConvertToText prints "не имеется" for NIL lines and the text as written
 * otherwise, separating lines with semicolons and closing with a period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Meteo.Application.GametLines;

namespace Meteo.Application.GametGroupParsers
{
    public class Sec2VaParser : GametGroupParserBase<Va2Line>
    {
        public override void Parse(string text)
        {
            OriginalText = text;
            ParseSuccess = false;
            Lines = new List<Va2Line>();

            // Leading and trailing '=' are trimmed from the whole text first, so a message
            // terminator does not end up in the last value.
            var splittedText = text.Trim('=').Split('\n').ToList()
                .Select(x => x.Trim('\r', '\n', ' '))
                .Where(x => !String.IsNullOrEmpty(x)).ToList();
            splittedText.ForEach(line1 =>
            {
                var lineObj = new Va2Line {NewLineAfter = true};
                var line = line1;
                SetAllWords(line, lineObj);

                lineObj.Va = line;
                AddToParsedWords(line, lineObj);
                Lines.Add(lineObj);
            });

            ParseSuccess = true;
        }

        public override string ConvertToText()
        {
            StringBuilder result = new StringBuilder();
            result.Append("Вулканический пепел: ");
            Lines.ForEach(x =>
            {
                // The NIL test is exact and case-sensitive after trimming spaces.
                result.Append(x.Va.Trim() == "NIL" ? $"не имеется" : x.Va ?? "");
                if (x.NewLineAfter)
                {
                    result.Append("; " + Environment.NewLine);
                }
            });

            return result.ToString().TrimEnd('\r', '\n', ' ', ';') + ".";
        }
    }
}
