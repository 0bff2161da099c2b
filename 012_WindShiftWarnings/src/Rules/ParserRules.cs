using System;
using System.Globalization;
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
            // Null From means the period group was never decoded, so no whole-message rule runs.
            if (result.Validity.From == null)
            {
                return;
            }

            // In the "VALID TL" form the period starts at the creation time.
            if (result.Validity.From.Length == 0)
            {
                result.Validity.From = result.DateCreationForecast;
            }

            RangeRule(result);
            CommonRules.CancelCombinationRule(result, result.IsCorrection, result.HeaderModel?.CorrectionMark);
            DateCreationWithRangeCombinationRule(result);
            PeriodWithWatchingPhenomenon(result);
        }

        private static void RangeRule(WindShiftWarningParserResult result)
        {
            // All range checks are skipped once an IdCollapse error exists.
            if (result.Errors.All(u => u.Code != ErrorCode.IdCollapse))
            {
                var errorText = result.ForecastText;

                DateRules.ForecastRule(result, result.RawMessage, result.Validity, errorText);
            }
        }

        private static void DateCreationWithRangeCombinationRule(WindShiftWarningParserResult result)
        {
            if (result.Errors.Any(u => u.Code == ErrorCode.IdCollapse))
            {
                return;
            }

            // ParseExact throws if the creation or From text is not exactly six digits in "ddHHmm"
            // form; both parse into the same month.
            var creation = DateTime.ParseExact(result.DateCreationForecast, "ddHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None);
            var from = DateTime.ParseExact(result.Validity.From, "ddHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None);

            // Creation at or before From passes; creation one hour after From is reported.
            if ((creation - from).TotalHours <= 0)
            {
                return;
            }

            var index = result.RawMessage.CalculateIndex(result.RawMessage, result.DateCreationForecast);
            result.Errors.Add(new ErrorInfo(result.DateCreationForecast, index,
                ErrorCode.CreationDateShouldBeMoreThenFromDate));
        }

        private static void PeriodWithWatchingPhenomenon(WindShiftWarningParserResult result)
        {
            if (result.Errors.Any(u => u.Code == ErrorCode.IdCollapse))
            {
                return;
            }

            // Valid pairings: "VALID TL" with no label or a non-FCST label, or FCST without "VALID
            // TL"; every other pairing is reported.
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

            // The last check that applies sets the code, so a missing "VALID TL" wins over an FCST
            // label.
            var errorCode = ErrorCode.MbstCannotHaveDifferentForecastLabels;
            var errorString = result.WatchingOrForecastPhenomenon;
            if (result.WatchingOrForecastPhenomenon != null && result.WatchingOrForecastPhenomenon.Contains("FCST"))
            {
                errorCode = ErrorCode.ValidMustHaveFCSTLabel;
            }

            if (!result.RawMessage.Contains("VALID TL"))
            {
                errorCode = ErrorCode.FcstMustHaveValidLabel;
                errorString = result.Validity.From + "/" + result.Validity.To;
            }

            var index = result.RawMessage.CalculateIndex(result.RawMessage, errorString);
            result.Errors.Add(new ErrorInfo(errorString, index, errorCode));
        }
    }
}
