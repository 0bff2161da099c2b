using System;
using System.Linq;
using AbstractParser.Enums;
using AbstractParser.Extensions;
using AbstractParser.Utils;

namespace AbstractParser.Rules
{
    /// <summary>
    /// Header checks shared by the aerodrome and wind-shift warnings.
    /// </summary>
    public static class CommonRules
    {
        private const string CorrectionWord = "COR";

        public static void CenterCommunicationRule(ParserResult result, string groupString, string centerCommunication)
        {
            if (centerCommunication != null && Constants.IcaoDpcDictionary.ContainsKey(centerCommunication))
            {
                return;
            }
            RuleHelper.AddError(result, groupString, centerCommunication, ErrorCode.InvalidCenterCommunicationIndex);
        }

        /// <summary>
        /// The ICAO index must be 4 letters of a known aerodrome that the centre reports on, and
        /// the bulletin number must be the one the centre's table gives that aerodrome (ВБРА20
        /// КРЕМ is UNKL). A null number or centre skips the checks that need it.
        /// </summary>
        public static void IcaoRule(ParserResult result, string groupString, string number, string centerCommunication, string icao)
        {
            if (string.IsNullOrEmpty(icao))
            {
                RuleHelper.AddError(result, groupString, icao, ErrorCode.IcaoIndexInvalidOrNotFound);
                return;
            }
            if (icao.Length != 4)
            {
                RuleHelper.AddError(result, groupString, icao, ErrorCode.IcaoIndexLengthInvalid);
                return;
            }
            var dictionary = Constants.IcaoDpcDictionary;
            if (!dictionary.Values.Any(icaos => icaos.Contains(icao)))
            {
                RuleHelper.AddError(result, groupString, icao, ErrorCode.IcaoIndexInvalidValue);
                return;
            }
            if (centerCommunication == null || !dictionary.TryGetValue(centerCommunication, out var centerIcaos))
            {
                return;
            }
            if (!centerIcaos.Contains(icao))
            {
                RuleHelper.AddError(result, groupString, icao, ErrorCode.InvalidCombinationDpcAndIcao);
                return;
            }
            var numbers = GetCenterNumbers(centerCommunication);
            if (number != null && numbers != null && Enum.IsDefined(numbers, icao)
                && (int)Enum.Parse(numbers, icao) != number.ToInt())
            {
                RuleHelper.AddError(result, groupString, icao, ErrorCode.InvalidCombinationNumberAndIcao);
            }
        }

        /// <summary>
        /// A correction mark (ЦЦx) in the header and the word COR come together or not at all.
        /// </summary>
        public static void CancelCombinationRule(ParserResult result, string isCorrection, string correctionMark)
        {
            var hasMark = !string.IsNullOrEmpty(correctionMark);
            if (hasMark == (isCorrection == CorrectionWord))
            {
                return;
            }
            var text = hasMark ? correctionMark : isCorrection;
            result.Errors.Add(new ErrorInfo(text, result.RawMessage.IndexOf(text, StringComparison.Ordinal), ErrorCode.InvalidIdCorrectionCombinationAerodrome));
        }

        private static Type GetCenterNumbers(string centerCommunication)
        {
            switch (centerCommunication)
            {
                case "КРЕМ":
                    return typeof(KremICAO);
                case "КРАБ":
                    return typeof(KrabICAO);
                case "КРНО":
                    return typeof(KrnoICAO);
                default:
                    return null;
            }
        }
    }
}
