/*
 * Reformats message text: it wraps lines to fewer than 69 characters, collapses runs of spaces,
 * and joins continuation lines after a number of heading lines chosen by the message's two-letter
 * type. RemoveTransfersAndTrimTo69 gets that number from GetCountOfStringsWithoutTransfer and
 * wraps the joined result with TrimTo69.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Meteo.Application.Utils
{
    public static class TrimTo69Helper
    {
        /// <summary>
        /// Loops until every line is shorter than 69; each pass splits each long line once, at its
        /// last space within the first 69 chars or else hard at 68.
        /// </summary>
        public static string TrimTo69(string text)
        {
            string tmp = text;
            while (true)
            {
                // The split is only on '\n', so a remaining '\r' stays inside its line and counts
                // toward the length.
                var lines = tmp.Split('\n');
                if (lines.Max(x => x.Length) < 69)
                {
                    break;
                }

                var res = new List<string>();
                foreach (var line in lines)
                {
                    string newLine;
                    if (line.Length >= 69)
                    {
                        // The break point is the last space at index 68 or earlier, and that space
                        // is dropped. An 80-character line whose last such space is at 60 becomes
                        // 60 and 19 characters. With no space it becomes 68 and 12. Every long
                        // line gets shorter on each pass, so the loop ends.
                        var pos = line.Substring(0, 69).LastIndexOf(' ');
                        if (pos > -1)
                        {
                            newLine = $"{line.Substring(0, pos)}\n{line.Substring(pos + 1)}";
                        }
                        else
                        {
                            newLine = $"{line.Substring(0, 68)}\n{line.Substring(68)}";
                        }

                        res.Add(newLine);
                    }
                    else
                    {
                        res.Add(line);
                    }
                }
                tmp = string.Join("\n", res);
            }

            return tmp;
        }

        /// <summary>
        /// The type is the first two characters after leading whitespace, so a shorter text throws.
        /// Runs of two or more spaces become one on every line except the second line of a "WS"
        /// text when isSendMessage is false, which is kept verbatim.
        /// </summary>
        public static string TrimDoubleSpaces(string text, bool isSendMessage = false)
        {
            var type = text.TrimStart(' ', '\r', '\n').Substring(0, 2);
            // Replacing " \r\n" drops one space before a CRLF; other lines keep any '\r', and
            // lines are rejoined with '\n' only.
            var lines = text.Replace(" \r\n", "\n").Split('\n').ToList();
            string result = string.Empty;
            for (int i = 0; i < lines.Count; i++)
            {
                if (!isSendMessage && type == "WS" && i == 1)
                {
                    result += lines[i];
                }
                else
                {
                    result += Regex.Replace(lines[i], @"[ ]{2,}", " ");
                }

                if (i < lines.Count - 1)
                {
                    result += "\n";
                }
            }

            return result;
        }

        public static string RemoveTransfersAndTrimTo69(string text)
        {
            var result = string.Empty;
            var message = text.TrimStart(' ', '\r', '\n');
            var countOfStringsWithoutTransfer = GetCountOfStringsWithoutTransfer(message);
            // For a -1 count the trimmed text is returned as is, with no joining or wrapping.
            if (countOfStringsWithoutTransfer == -1)
            {
                return message;
            }
            if (countOfStringsWithoutTransfer == 0)
            {
                return TrimTo69(message);
            }

            // The last character is captured before lines are rebuilt, so a trailing space on the
            // message survives the join.
            var lastChar = message.Last();
            var lines = message.Replace("\r", string.Empty).Split('\n').ToList();
            lines.RemoveAll(string.IsNullOrEmpty);
            // The first N non-empty lines stay on lines of their own. The rest are trimmed and
            // joined with single spaces, so an "SA" text "SA HDR", "a", "b" becomes "SA HDR\na b".
            // A text with fewer non-empty lines than N throws on lines[0].
            for (int i = 0; i < countOfStringsWithoutTransfer; i++)
            {
                result += lines[0] + "\n";
                lines.RemoveAll(x => x == lines[0]);
            }

            var trimLines = lines.Select(line => line.Trim()).ToList();
            result += string.Join(" ", trimLines);
            if (lastChar == ' ')
            {
                result += lastChar;
            }

            return TrimTo69(result);
        }

        /// <summary>
        /// The type is matched on the first two characters, in Latin or Cyrillic letters. The
        /// result is the number of heading lines to keep: 1, 2 or 3. "FA" and any unlisted type
        /// give -1.
        /// </summary>
        private static int GetCountOfStringsWithoutTransfer(string text)
        {
            var type = text.Substring(0, 2);
            switch (type)
            {
                case "FA":
                    return -1;
                case "SP":
                case "SA":
                case "UA":
                case "FT":
                case "FC":
                case "ФС":
                case "СА":
                case "СП":
                case "ФТ":
                case "ФЦ":
                    return 1;
                case "WS":
                case "WA":
                    return 2;
                case "WB":
                case "WG":
                case "ВГ":
                case "ВБ":
                    return 3;
                default:
                    return -1;
            }
        }
    }
}
