/*
 * Maps each "invalid" error code to its "not found" counterpart. After parsing, the parser swaps a
 * code this way when the error's text holds only spaces and line breaks.
 */
using System.Collections.Generic;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using AbstractParser.Interfaces;

namespace WindShiftWarnings.Utils
{
    /// <summary>
    /// Only the listed codes are replaced. For example, WindShiftIcaoInvalid with the text "\r\n"
    /// becomes WindShiftIcaoNotFound, while other codes keep their value.
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// Возможные типы ошибок, которые должны получить другой код,
        /// если сводка состоит только из символов "\n", "\r" и пробелов.
        /// </summary>
        public static readonly Dictionary<ErrorCode, ErrorCode> GroupsErrorsPossibleReplacement =
            new Dictionary<ErrorCode, ErrorCode>
            {
                { ErrorCode.WindShiftWarningInvalidHeader, ErrorCode.WindShiftWarningMissingHeader },
                { ErrorCode.WindShiftIcaoInvalid, ErrorCode.WindShiftIcaoNotFound },
                { ErrorCode.WindShiftMsgTypeAndOrderInvalid, ErrorCode.WindShiftMsgTypeAndOrderNotFound },
                { ErrorCode.WindShiftDateTimeAndPeriodInvalid, ErrorCode.WindShiftDateTimeAndPeriodNotFound },
                { ErrorCode.WindShiftPhenomenonInvalid, ErrorCode.WindShiftPhenomenonNotFound },
                { ErrorCode.WindShiftForecastTypeInvalid, ErrorCode.WindShiftForecastTypeNotFound },
            };
    }
}
