/*
 * Keeps each non-blank line of the SIGMET group as one Sigmet1Line whose Sigmets text is the whole
 * line, with no date or place parsing; ConvertToText writes every stored line after a fixed
 * Russian heading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Meteo.Application.GametLines;

namespace Meteo.Application.GametGroupParsers
{
    public class Sec1SigmetParser : GametGroupParserBase<Sigmet1Line>
    {
        public override void Parse(string text)
        {
            OriginalText = text;
            ParseSuccess = false;
            Lines = new List<Sigmet1Line>();
            var listText = text.Split('\n').ToList().Select(x => x.Trim('\r', '\n', ' ')).Where(x => !string.IsNullOrEmpty(x)).ToList();

            foreach (var textLine in listText)
            {
                var line = new Sigmet1Line { NewLineAfter = true };
                var temp = textLine;
                SetAllWords(temp, line);
                // The entire line, not individual tokens, is stored and marked as parsed.
                line.Sigmets = temp;
                AddToParsedWords(temp, line);
                Lines.Add(line);
            }

            ParseSuccess = true;
        }

        public override string ConvertToText()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("Сообщения SIGMET: ");
            foreach (var line in Lines)
            {
                // Each record repeats this phrase before its text, and records are separated by ";
                // " and a newline.
                stringBuilder.Append("сообщения SIGMET, применимые к данному РПИ: " + line.Sigmets);
                if (line.NewLineAfter)
                {
                    stringBuilder.Append("; " + Environment.NewLine);
                }
            }
            return stringBuilder.ToString().TrimEnd(new[] { '\r', '\n', ' ', ';' }) + ".";
        }
    }
}
