using System.Collections.Generic;
using AbstractParser;

namespace Airep.Utils
{
    /// <summary>
    /// Each pair maps an error code to the code used when its error text is blank, e.g. a location
    /// "missing" error with empty text becomes a location bad-format error.
    /// </summary>
    public static class Utils
    {
        public static readonly Dictionary<ErrorCode, ErrorCode> GroupsErrorsPossibleReplacement = new Dictionary<ErrorCode, ErrorCode>
        {
            { ErrorCode.AirepConditionalSpecificMessageMissing, ErrorCode.AirepConditionalSpecificMessageBadFormat },
            { ErrorCode.AirepNotImportantPhenomenon, ErrorCode.AirepPhenomenonMissing },
            { ErrorCode.AirepObsWordMissing, ErrorCode.AirepWatchingTimeMissing },
            { ErrorCode.AirepLocationMissing, ErrorCode.AirepLocationBadFormat },
            { ErrorCode.AirepEchelonOrHeightMissing, ErrorCode.AirepEchelonOrHeightBadFormat }
        };
    }
}
