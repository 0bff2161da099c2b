/*
 * Checks the ZCZC start line and the header line of a message and returns the first failed rule as
 * a Russian message, or an empty string when all rules pass. It also checks that 6-character date
 * fields in a template parse and lie within an hour of the current UTC time. The checks in
 * Validate run in a fixed order: later helpers index lines[1] and words[2] without their own
 * bounds checks, relying on the earlier line-count and word-count checks having passed.
 */
namespace ClientSocketGUI.Utils
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ClientSocketGUI.Model;
    using Meteo.Common.UnimasClient.Utils;

    public static class MsgValidator
    {
        public static string Validate(string msg)
        {
            // Upper-casing lets a lowercase "zczc" start line pass and makes all later checks
            // case-insensitive.
            msg = msg.ToUpper();
            if (!CheckZczc(msg))
            {
                return "Первая строка должна начинаться с \"ЗЦЗЦ\" или \"ZCZC\".";
            }

            // '/' is trimmed from words, so "ZCZC /" counts as one word and fails. "ZCZC 333/"
            // counts as two.
            if (!IsLineContainsNumberOfWords(msg, 0, 2))
            {
                return "Первая строка должна содержать как минимум 2 слова (напр., \"ЗЦЗЦ 333/\") разделённые пробелами.";
            }

            if (!CheckSlashInFirstLine(msg))
            {
                return "Первая строка должна оканчиваться символом \"/\".";
            }

            if (!CheckLinesAmount(msg))
            {
                return "Сообщение должно содержать как минимум 3 строки (начало, заголовок, текст).";
            }

            if (!IsLineContainsNumberOfWords(msg, 1, 3))
            {
                return "Вторая строка должна содержать 3 слова (адрес, отправитель, дата) разделённые пробелами.";
            }

            // The smallest valid header, "ББКРЕМ ФАМЦ 302350", is 6 + 1 + 4 + 1 + 6 = 18
            // characters.
            if (!SecondLineIsAtLeast18SymbolsLength(msg))
            {
                return "Длина второй строки должна быть минимум 18 символов.";
            }

            bool addressCorrectLength = IsWordInSecondLineHasCorrectLength(msg, 0, 6);
            bool agencyCorrectLength = IsWordInSecondLineHasCorrectLength(msg, 1, 4);
            bool dateCorrectLength = IsWordInSecondLineHasCorrectLength(msg, 2, 6);
            if (!addressCorrectLength)
            {
                return "Длина первого слова второй строки должна быть 6 символов (напр., \"ББКРЕМ\").";
            }

            if (!agencyCorrectLength)
            {
                return "Длина второго слова второй строки должна быть 4 символа (напр., \"ФАМЦ\").";
            }

            if (!dateCorrectLength)
            {
                return "Длина даты во второй строке должна быть 6 символов (напр., \"302350\").";
            }

            if (!IsDateContainsDigitsOnly(msg))
            {
                return "Дата в заголовке должна состоять только из цифр.";
            }

            return string.Empty;
        }

        public static string ValidateDatesInTemplate(string msg, IEnumerable<TemplateOption> options)
        {
            // Only date options exactly 6 characters long are checked. Their positions refer to
            // the message as passed in, which is not upper-cased here.
            var dateTimes = options.Where(x => x.IsDate).ToList().Where(opt => opt.ItemLength == 6);
            foreach (var datetime in dateTimes)
            {
                var dateString = msg.Substring(datetime.Position, datetime.ItemLength);
                DateTime dt;
                try
                {
                    dt = dateString.GetMessageDateTime(DateTime.UtcNow);
                }
                catch (Exception)
                {
                    return $"Строка {dateString} не является датой.";
                }

                // A date more than 60 minutes away from now, in either direction, is rejected
                // unless the message contains "WRNG" (case-sensitive).
                if (Math.Abs((DateTime.UtcNow - dt).TotalMinutes) > 60d && !msg.Contains("WRNG"))
                {
                    return $"Дата {dateString} отличается от текущей более чем на час.";
                }
            }

            return string.Empty;
        }

        private static bool CheckLinesAmount(string msg)
        {
            return (SplitToLines(msg).Length >= 3);
        }

        private static bool CheckZczc(string msg)
        {
            // первая строка - заголовок
            var lines = SplitToLines(msg);
            // The length guard makes this the first check, so later checks can read lines[0]
            // without testing for it.
            return lines.Length > 0 && (lines[0].StartsWith("ЗЦЗЦ") || lines[0].StartsWith("ZCZC"));
        }

        private static bool CheckSlashInFirstLine(string msg)
        {
            // первая строка - заголовок
            var lines = SplitToLines(msg);
            return lines[0].EndsWith("/");
        }

        private static bool SecondLineIsAtLeast18SymbolsLength(string msg)
        {
            // вторая строка - адрес
            var lines = SplitToLines(msg);
            return lines[1].Length >= 18;
        }

        private static bool IsLineContainsNumberOfWords(string msg, int lineIndex, int expectedWordsCount)
        {
            var addressLines = SplitToLines(msg);
            var words = SplitToWords(addressLines[lineIndex]);
            return words.Length >= expectedWordsCount;
        }

        private static bool IsWordInSecondLineHasCorrectLength(string msg, int wordIndex, int expectedLength)
        {
            var addressLines = SplitToLines(msg);
            var words = SplitToWords(addressLines[1]);

            return words[wordIndex].Length == expectedLength;
        }

        private static bool IsDateContainsDigitsOnly(string msg)
        {
            var addressLines = SplitToLines(msg);
            var words = SplitToWords(addressLines[1]);
            var date = words[2];

            return date.All(char.IsDigit);
        }

        private static string[] SplitToLines(string msg)
        {
            // Lines are split on "\n", trimmed of spaces and then CR/LF, and blank lines are
            // dropped. As a result, blank lines never count toward the required three.
            return msg.Split('\n').ToList().Select(x => x.Trim(' ').Trim('\r', '\n')).Where(x => !string.IsNullOrEmpty(x)).ToArray();
        }

        private static string[] SplitToWords(string line)
        {
            return line.Split(' ').ToList().Select(x => x.Trim(' ').Trim('\r', '\n').Trim('/')).Where(x => !string.IsNullOrEmpty(x)).ToArray();
        }
    }
}
