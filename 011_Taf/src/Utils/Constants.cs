using AbstractParser;
using System.Collections.Generic;

namespace Taf.Utils
{
    public static class Constants
    {
        /// <summary>
        /// Maps an error code to its alternative; ParserHelper looks up by value to swap in the key
        /// when text remains after the last error. The old pairs named codes that no decoder sets,
        /// so none is left and the pending code itself is reported.
        /// </summary>
        public static readonly Dictionary<ErrorCode, ErrorCode> TafErrorsAccordance =
            new Dictionary<ErrorCode, ErrorCode>();

        /// <summary>
        /// Full keywords plus truncated or damaged fragments, so leftover text that merely contains
        /// one is reported as a misplaced change group.
        /// </summary>
        public static readonly string[] TafExpectedValues =
        {
            "TEMPO", "TEMP", "TEM", "TE", "TEPO", "TEMO", "EMPO", "EMP", "MPO", "PO",
            "BECMG", "BECM", "ECMG", "BEC", "ECM", "CMG", "BEMG", "BE",
            "MG",
            "PROB", "PRO", "ROB", "PR", "OB",
            "FM"
        };

        /// <summary>
        /// Weather codes accepted after the FZ descriptor.
        /// </summary>
        public static readonly string[] AvailableWeatherTypesWithFz =
        {
            "FG", "DZ", "RA"
        };
    }
}
