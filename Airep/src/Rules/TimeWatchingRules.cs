/*
 * Checks the decoded observation group in its written order: the "OBS" word, the "AT" word, the
 * HHmm time, then the trailing "Z". Each word check passes its own error code, so a fault can be
 * traced to its part.
 */
using AbstractParser;
using AbstractParser.Rules;

namespace Airep.Rules
{
    /// <summary>
    /// Checks the "OBS AT hhmmZ" observation group.
    /// </summary>
    public static class TimeWatchingRules
    {
        private const string ObsWord = "OBS";
        private const string AtWord = "AT";
        private const string ZChar = "Z";

        /// <summary>
        /// TimeWatchingModel must already be filled, since every check reads its fields.
        /// </summary>
        public static void AllRules(AirepParserResult result, string groupString)
        {
            WordRules.WordEqualRule(result, groupString, result.TimeWatchingModel.ObsWord, ObsWord, ErrorCode.AirepTimeWatchingInvalidObs);

            WordRules.WordEqualRule(result, groupString, result.TimeWatchingModel.AtWord, AtWord, ErrorCode.AirepTimeWatchingInvalidAt);

            // The time must match the HHmm format, e.g. "1230".
            TimeRule.Rule(result, groupString, result.TimeWatchingModel.Time, "HHmm");

            // The decoder captures the letters after the digits separately, so "Z" is checked
            // apart from the time.
            WordRules.WordEqualRule(result, groupString, result.TimeWatchingModel.ZChar, ZChar, ErrorCode.AirepTimeWatchingInvalidZ);
        }

    }
}
