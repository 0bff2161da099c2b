/*
 * Checks that a new message continues the sequence of the last stored message for the same
 * aerodrome, given as responseText. Each check returns a Russian error text with the previous
 * message appended, or an empty string when the sequence fits. The ISpecificForecast overload
 * reads the last message number from the text. A new day requires number 1; on the same day the
 * number must be the last plus one, and a cancel number must equal the last number. The
 * IHaveCorrectionMark overload maps the final letter of each correction mark to 1–3 and expects
 * the current mark to be exactly one above the last.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using AbstractParser.Interfaces;
using AbstractParser.Utils;

namespace AbstractParser.Rules
{
    public static class ChronologyRules
    {
        /// <summary>
        /// Index of the capture group holding the digits after the search string.
        /// </summary>
        private const int MessageNumberIndex = 1;
        /// <summary>
        /// Required step between the last and the current correction-mark numbers.
        /// </summary>
        private const int PossibleMessageNumber = 1;

        public static string Rule(ISpecificForecast parseResult, string responseText, DateTime receiveTimeStamp)
        {
            // The pattern is the search string, an optional space, then a captured run of digits;
            // Match returns the first occurrence in the response text.
            var regex = new Regex(parseResult.StringToFindMessageNumber + @" ?(\d+)", RegexOptions.Compiled);
            var regMathes = regex.Match(responseText);
            // A failed match exposes only group 0, so this count means no previous number was
            // found and no check is made.
            if (regMathes.Groups.Count == Constants.GroupsCountWithMeaningNotRecognized)
            {
                return string.Empty;
            }
            var lastMessageNumber = regMathes.Groups[MessageNumberIndex].Value;
            // Only the day of month is compared, so the same day number in another month takes the
            // same-day branch; for example, received on 3 March and checked on 3 April.
            return DateTime.UtcNow.Day != receiveTimeStamp.Day
                ? SpecificRuleForDayWithNoMessages(parseResult.MessageNumber, receiveTimeStamp)
                : SpecificRuleForDayWithExistingMessages(lastMessageNumber, parseResult, responseText);
        }

        public static string Rule(IHaveCorrectionMark parseResult, string responseText)
        {
            var lastMessageMarkWithModify = GetCorrectionMark(parseResult, responseText);
            // The check runs only when both marks start with the same character. An empty mark
            // yields '\0' from FirstOrDefault, so a missing mark on one side skips the check.
            if (lastMessageMarkWithModify.FirstOrDefault() != parseResult.HeaderCorrectionMark.FirstOrDefault())
            {
                return string.Empty;
            }
            var lastMessageMarkNumber = GetNumberOfTafCorrectionMark(lastMessageMarkWithModify);
            var currentMessageMarkNumber = GetNumberOfTafCorrectionMark(parseResult.HeaderCorrectionMark);
            // For example, a last mark ending in "А" (1) and a current mark ending in "Б" (2)
            // differ by 1 and pass.
            if (currentMessageMarkNumber - lastMessageMarkNumber == PossibleMessageNumber)
            {
                return string.Empty;
            }
            return SpecificRuleForCorrectionMarkWithExistingMessages(lastMessageMarkNumber, currentMessageMarkNumber, responseText);
        }

        private static string GetCorrectionMark(IHaveCorrectionMark parseResult, string responseText)
        {
            // The greedy prefix contributes groups 1 and 2 and backtracks to the last occurrence
            // of the search string, so group 3 is the optional word after it. Group 3 is empty
            // when no word follows.
            var regex = new Regex($@"{Constants.AnyStringRegex}?{parseResult.StringToFindCorrectionMark} ?(\w+)?", RegexOptions.Compiled);
            var regMatches = regex.Match(responseText);
            return regMatches.Groups.Count == Constants.GroupsCountWithMeaningNotRecognized ? string.Empty : regMatches.Groups[3].Value;
        }

        private static string SpecificRuleForDayWithExistingMessages(string lastMessageNumber, ISpecificForecast parseResult, string responseText)
        {
            string AddMessageInfo(string errorString)
            {
                return $"{errorString}\nПоследнее сообщение: по аэропорту\n{responseText}";
            }
            // The cancel number is checked only when present, and it is compared as text, so "05"
            // and "5" count as different.
            if (!string.IsNullOrEmpty(parseResult.CancelMessageNumber) && !lastMessageNumber.Equals(parseResult.CancelMessageNumber))
            {
                return AddMessageInfo("Номер отменяемого сообщения должен быть равен номеру предыдущего сообщения по данному аэропорту");
            }
            // For example, last 7 and current 8 pass, while last 7 and current 9 return the error
            // text.
            if (int.Parse(parseResult.MessageNumber) - int.Parse(lastMessageNumber) != 1)
            {
                return AddMessageInfo("Номер сообщения должен быть на 1 больше номера предыдущего сообщения по данному аэропорту");
            }
            return string.Empty;
        }

        private static string SpecificRuleForDayWithNoMessages(string messageNumber, DateTime receiveTimeStamp)
        {
            // The timestamp is formatted with the invariant culture so the error text does not
            // depend on the machine's locale.
            return int.Parse(messageNumber) != 1
                ? "По данному аэропорту за текущий день не было сообщений, следовательно сообщение должно быть с номером 1\nВремя и дата последнего сообщения по данному аэропорту: " + receiveTimeStamp.ToString(CultureInfo.InvariantCulture)
                : string.Empty;
        }

        private static string SpecificRuleForCorrectionMarkWithExistingMessages(int lastMessageMarkNumber, int currentMessageMarkNumber, string responseText)
        {
            string AddMessageInfo(string errorString)
            {
                return $"{errorString}\nПоследнее сообщение: по аэропорту\n{responseText}";
            }
            // The caller reaches this only when the difference is not 1, so both marks
            // unrecognised (0 and 0) is the only case without an error.
            return lastMessageMarkNumber != 0 || currentMessageMarkNumber != 0
                ? AddMessageInfo("Идентификатор исправленной сводки должен соответствовать номеру исправления сообщения по данному аэропорту")
                : string.Empty;
        }

        /// <summary>
        /// Only the final character counts, and it is compared against Cyrillic letters; an empty
        /// mark or any other letter gives 0.
        /// </summary>
        private static int GetNumberOfTafCorrectionMark(string mark)
        {
            if (mark.Length == 0)
            {
                return 0;
            }
            switch (mark.Last().ToString())
            {
                case "А":
                    return 1;
                case "Б":
                    return 2;
                case "Ц":
                    return 3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// This is the reverse of GetNumberOfTafCorrectionMark, except that both 3 and 4 give "Ц",
        /// which maps back only to 3; any other number gives an empty string.
        /// </summary>
        public static string GetCorrectionMarkByMsgNumber(int num)
        {
            switch (num)
            {
                case 1:
                    return "А";
                case 2:
                    return "Б";
                case 3:
                    return "Ц";
                case 4:
                    return "Ц";
                default:
                    return "";
            }
        }
    }
}
