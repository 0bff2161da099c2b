using System.Collections.Generic;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using AbstractParser.Interfaces;

namespace WindShiftWarnings.Utils
{
    /// <summary>
    /// Shared lookup tables for the wind-shift warning parser.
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
                { ErrorCode.Group1HeaderError, ErrorCode.Group1HeaderEmpty },
                { ErrorCode.Group2HeaderError, ErrorCode.Group2HeaderEmpty },
                { ErrorCode.Group3HeaderError, ErrorCode.Group3HeaderEmpty },
                { ErrorCode.Group4HeaderError, ErrorCode.Group4HeaderEmpty },
                { ErrorCode.Group5HeaderError, ErrorCode.Group5HeaderEmpty },
                { ErrorCode.Group6HeaderError, ErrorCode.Group6HeaderEmpty },
            };
    }
}
