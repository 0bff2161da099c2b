/*
 * Checks single words, each adding at most one error through RuleHelper when the word fails. The
 * checks differ in which text gets marked, and those taking fromEnd pass it on so that text is
 * located from the group's end.
 */
using System.Collections.Generic;
using AbstractParser.Extensions;

namespace AbstractParser.Rules
{
    /// <summary>
    /// Checks of single words. With fromEnd the faulty text is located from the end of the group.
    /// </summary>
    public static class WordRules
    {
        /// <summary>
        /// errorText is what is marked when the word is missing.
        /// </summary>
        public static void WordEqualRule(ParserResult result, string groupString, string word, string expected, ErrorCode code, string errorText = null)
        {
            if (word == expected)
            {
                return;
            }
            // A missing word has no text to point at, so errorText is marked instead when one is
            // given; a wrong non-empty word is always marked itself.
            RuleHelper.AddError(result, groupString, string.IsNullOrEmpty(word) && errorText != null ? errorText : word, code);
        }

        public static void LengthRule(ParserResult result, string groupString, string word, int length, string errorText, ErrorCode code, bool fromEnd = false)
        {
            // A null word counts as length 0, and the mark is errorText, not the word.
            if ((word ?? string.Empty).Length != length)
            {
                RuleHelper.AddError(result, groupString, errorText, code, fromEnd);
            }
        }

        public static void LengthRangeRule(ParserResult result, string groupString, string word, int minLength, int maxLength, ErrorCode code)
        {
            var length = (word ?? string.Empty).Length;
            // Both bounds are inclusive: with 3 and 4, "ABC" and "ABCD" pass and "AB" fails.
            if (length < minLength || length > maxLength)
            {
                RuleHelper.AddError(result, groupString, word, code);
            }
        }

        public static void PossibleValuesRule(ParserResult result, string groupString, string word, ICollection<string> possibleValues, ErrorCode code,
            bool fromEnd = false, string errorText = null)
        {
            if (!possibleValues.Contains(word))
            {
                RuleHelper.AddError(result, groupString, errorText ?? word, code, fromEnd);
            }
        }
    }
}
