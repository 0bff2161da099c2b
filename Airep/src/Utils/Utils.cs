using System.Collections.Generic;
using AbstractParser;

namespace Airep.Utils
{
    /// <summary>
    /// Each pair maps an error code to the code used when its error text is blank, e.g. a location
    /// "does not fit the format" error with empty text becomes "location not found".
    /// </summary>
    public static class Utils
    {
        public static readonly Dictionary<ErrorCode, ErrorCode> GroupsErrorsPossibleReplacement = new Dictionary<ErrorCode, ErrorCode>
        {
            { ErrorCode.AirepArsWrong, ErrorCode.AirepArsNotFound },
            { ErrorCode.AirepPhenomenonInvalidBody, ErrorCode.AirepPhenomenonNotFound },
            { ErrorCode.AirepTimeWatchingInvalidBody, ErrorCode.AirepTimeWatchingNotFound },
            { ErrorCode.AirepAircraftLocationInvalidBody, ErrorCode.AirepAircraftLocationNotFound },
            { ErrorCode.AirepFlightLevelOrHeightInvalid, ErrorCode.AirepFlightLevelOrHeightNotFound }
        };
    }
}
