/*
 * Runs the message-wide checks after the decoder chain has finished. These cover the length of the
 * validity period, the cancel and correction combination, the creation time against the period
 * start, and whether the period form fits the FCST label. The checks share the result's error
 * list, and most of them skip their work when an IdCollapse error is already present.
 */
using System.Linq;
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Rules;

namespace WindShiftWarnings.Rules
{
    public static class ParserRules
    {
        public static void AllRules(WindShiftWarningParserResult result)
        {
            // A null From means no creation and period chunk was stored, so none of these checks
            // can run.
            if (result.Validity.From == null)
            {
                return;
            }

            // Read before From is filled, so that in the "VALID TL" form it is the text of the message.
            var errorText = result.ForecastText;

            // In the TL form the start is the creation time, so "051200 VALID TL 051400" gives
            // From "051200".
            if (result.Validity.From.Length == 0)
            {
                result.Validity.From = result.DateCreationForecast;
            }

            RangeRule(result, errorText);
            CommonRules.CancelCombinationRule(result, result.IsCorrection, result.HeaderModel?.CorrectionMark);
            DateCreationWithRangeCombinationRule(result);
            PeriodWithWatchingPhenomenon(result);
        }

        private static void RangeRule(WindShiftWarningParserResult result, string errorText)
        {
            if (result.Errors.All(u => u.Code != ErrorCode.IdCollapse))
            {
                // The allowed length comes from CorrectRange: 3 hours with FCST or a cancel,
                // otherwise 1 hour, or 0.5 hour for the two specific aerodromes. For example,
                // 051200/051400 without FCST spans 2 hours and is reported.
                DateRules.ForecastRule(result, result.RawMessage, result.Validity, errorText, result.DateCreationForecast);
            }
        }

        private static void DateCreationWithRangeCombinationRule(WindShiftWarningParserResult result)
        {
            if (result.Errors.Any(u => u.Code == ErrorCode.IdCollapse))
            {
                return;
            }

            // Dates that are not "ddHHmm" are already reported by the period rules.
            if (result.Errors.Any(u => u.Code == ErrorCode.InvalidDate))
            {
                return;
            }

            // From is read relative to the creation day, so a period starting on the 1st after a
            // creation on the last day of a month falls in the next month.
            var creation = AbstractParser.Rules.DateRules.Rule(result, result.RawMessage, result.DateCreationForecast);
            var from = AbstractParser.Rules.DateRules.Rule(result, result.RawMessage, result.Validity.From, false, result.DateCreationForecast);

            // Only a creation time strictly after the start is an error: creation 051230 with From
            // 051200 gives 0.5 hours and is reported, while equal times pass.
            if (creation == null || from == null || (creation - from).Value.TotalHours <= 0)
            {
                return;
            }

            // Located in the creation group, not in the header, which often has the same date.
            var index = result.RawMessage.CalculateIndex(result.DateCreationForecast + " VALID", result.DateCreationForecast);
            result.Errors.Add(new ErrorInfo(result.DateCreationForecast, index,
                ErrorCode.DateCreationMoreThanForecastAerodrome));
        }

        private static void PeriodWithWatchingPhenomenon(WindShiftWarningParserResult result)
        {
            if (result.Errors.Any(u => u.Code == ErrorCode.IdCollapse))
            {
                return;
            }

            // The accepted pairings are a "VALID TL" period without an FCST label and an explicit
            // from/to period with FCST; the three returns below let these through.
            if (result.RawMessage.Contains("VALID TL") && result.WatchingOrForecastPhenomenon == null)
            {
                return;
            }

            if (result.RawMessage.Contains("VALID TL") && result.WatchingOrForecastPhenomenon != null && !result.WatchingOrForecastPhenomenon.Contains("FCST"))
            {
                return;
            }

            if (result.WatchingOrForecastPhenomenon != null && result.WatchingOrForecastPhenomenon.Contains("FCST") &&
                !result.RawMessage.Contains("VALID TL"))
            {
                return;
            }

            var errorCode = ErrorCode.MbstCannotHaveDifferentForecastLabels;
            var errorString = result.WatchingOrForecastPhenomenon;
            // A "VALID TL" period with FCST gets this code and names the label.
            if (result.WatchingOrForecastPhenomenon != null && result.WatchingOrForecastPhenomenon.Contains("FCST"))
            {
                errorCode = ErrorCode.IncorrectCombinationOfFcstWithoutPeriod;
            }

            // An explicit period without FCST names the period itself, for example
            // "051200/051400".
            if (!result.RawMessage.Contains("VALID TL"))
            {
                errorCode = ErrorCode.IncorrectCombinationOfPeriodWithoutFcst;
                errorString = result.Validity.From + "/" + result.Validity.To;
            }

            var index = result.RawMessage.CalculateIndex(result.RawMessage, errorString);
            result.Errors.Add(new ErrorInfo(errorString, index, errorCode));
        }
    }
}
