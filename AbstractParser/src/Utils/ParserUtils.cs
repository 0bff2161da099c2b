/*
 * Strips a ZCZC or ЗЦЗЦ header line ending in "/" from raw text, together with everything before
 * it. It also removes IncorrectPartOfMessage errors that start at index 0.
 */
using System.Text.RegularExpressions;

namespace AbstractParser.Utils
{
    public static class ParserUtils
    {
        #region Properties

        /// <summary>
        /// The lazy prefix with one required character places the header after at least one
        /// character. The header runs to a slash followed by an optional line break.
        /// </summary>
        private static readonly string RegexString =
            $@"^{Constants.LessAnyStringRegex}(.|\n)((ЗЦЗЦ|ZCZC) \w+.*\/\r?\n?)";

        #endregion

        public static string RetrieveZczc(string rawString)
        {
            var regex = new Regex(RegexString, RegexOptions.Compiled);
            var regMatches = regex.Match(rawString);
            // Because the pattern is anchored with '^', Replace removes only the leading match;
            // text without a header is returned unchanged.
            return regMatches.Groups.Count != Constants.GroupsCountWithMeaningNotRecognized
                ? regex.Replace(rawString, string.Empty)
                : rawString;
        }

        public static void DeleteUnrecognizedZczcErrorIfExist(ParserResult result)
        {
            // Every IncorrectPartOfMessage error starting at index 0 is removed, not just the
            // first one.
            result.Errors.RemoveAll(u =>
            u.Code == ErrorCode.IncorrectPartOfMessage && u.StartIndex == 0);
        }
    }
}
