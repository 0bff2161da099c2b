/*
 * Validates the decoded header: text before the header type, the type itself, the two-digit
 * number, the communication centre, the creation date and, when present, the correction mark. Each
 * failed check appends an ErrorInfo placed in the message by CalculateIndex, and the checks go on,
 * so one header can report several errors.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.Extensions;

namespace WindShiftWarnings.Rules
{
    public static class HeaderRules
    {
        /// <summary>
        /// This is the only header type accepted; any other value is reported as
        /// InvalidTypeHeaderWindShift.
        /// </summary>
        private static readonly ICollection<string> PossibleCountryPointers = new List<string>(){"ВГРА"};
        /// <summary>
        /// A number passes only with exactly two characters and a value from 10 to 29 inclusive:
        /// "15" passes, while "05" and "30" fail.
        /// </summary>
        private const int NumberCorrectLength = 2;
        private const int NumberLowBoundary = 10;
        private const int NumberTopBoundary = 29;
        private const int IdCorrectionCorrectLength = 3;

        public static void AllRules(WindShiftWarningParserResult result, string groupString)
        {
            CheckExtraSymbolsInStartOfMessage(result, groupString);

            TypeRule(result, groupString);
            NumberRule(result, groupString);
            AbstractParser.Rules.CommonRules.CenterCommunicationRule(result, groupString, result.HeaderModel.CenterCommunication);
            // The date is compared with the current day only when it parses.
            var date = AbstractParser.Rules.DateRules.Rule(result, groupString, result.HeaderModel.DateCreation);

            if (date != null)
            {
                AbstractParser.Rules.DateRules.DateTimeIsToday(result, groupString, (DateTime)date, false, false, "", false);
            }

            // The correction mark is optional, so a blank one ends the checks without an error.
            if (string.IsNullOrWhiteSpace(result.HeaderModel.CorrectionMark))
            {
                return;
            }

            IdCorrection(result, groupString);
        }

        private static void CheckExtraSymbolsInStartOfMessage(WindShiftWarningParserResult result, string groupString)
        {
            int indexTypeInGroup = result.RawMessage
                .IndexOf(result.HeaderModel.Type, StringComparison.Ordinal);

            // Zero means the type opens the message, so nothing extra comes before it.
            if (indexTypeInGroup == 0)
            {
                return;
            }

            // When either of these markers appears anywhere in the message, leading text is not
            // reported here.
            if (result.RawMessage.Contains("ZCZC") || result.RawMessage.Contains("ЗЦЗЦ"))
            {
                return;
            }

            var extraText = result.RawMessage.Substring(0, indexTypeInGroup);

            // Only spaces and line breaks are tolerated before the type.
            if (extraText.Trim().Length == 0)
            {
                return;
            }

            var index = result.RawMessage.CalculateIndex(groupString, extraText);
            result.Errors.Add(new ErrorInfo(extraText, index, ErrorCode.ExtraSymbolsInStartOfMessage));
        }

        private static void TypeRule(WindShiftWarningParserResult result, string groupString)
        {
            var type = result.HeaderModel.Type;
            if (PossibleCountryPointers.Contains(type))
            {
                return;
            }
            var index = result.RawMessage.CalculateIndex(groupString, type);
            result.Errors.Add(new ErrorInfo(type, index, ErrorCode.InvalidTypeHeaderWindShift));
        }

        private static void NumberRule(WindShiftWarningParserResult result, string groupString)
        {
            var number = result.HeaderModel.Number;
            var numberToInt = int.Parse(number);

            bool CorrectNumber() =>
                number.Length == NumberCorrectLength &&
                !(numberToInt < NumberLowBoundary) &&
                !(numberToInt > NumberTopBoundary);

            if (CorrectNumber())
            {
                return;
            }

            var index = result.RawMessage.CalculateIndex(groupString, number);
            result.Errors.Add(new ErrorInfo(number, index, ErrorCode.InvalidNumberHeaderAerodrome));
        }

        private static void IdCorrection(WindShiftWarningParserResult result, string groupString)
        {
            var idCorrection = result.HeaderModel.CorrectionMark;

            // A valid mark is exactly three characters, with "ЦЦ" followed by a non-digit: "ЦЦА"
            // passes, while "ЦЦ1" and "ЦЦАА" fail.
            bool IsValidIdCorrection() =>
                idCorrection.Length == IdCorrectionCorrectLength &&
                new Regex("ЦЦ\\D").IsMatch(idCorrection);

            if (IsValidIdCorrection())
            {
                return;
            }
            var index = result.RawMessage.CalculateIndex(groupString, idCorrection);
            result.Errors.Add(new ErrorInfo(idCorrection, index, ErrorCode.InvalidAerodromeIdCorrection));
        }
    }
}
