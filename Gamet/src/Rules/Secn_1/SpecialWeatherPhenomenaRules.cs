/*
 * Checks the SIGWX section. PeriodRule validates one phenomenon's period against the main period
 * and against the periods of all phenomena, through the same PeriodRules calls used for the
 * special WIND/T entries. CorrectFormatRule reports a SIGWX label whose body produced no parsed
 * phenomena.
 */
using System.Collections.Generic;
using System.Linq;
using AbstractParser;
using AbstractParser.Extensions;
using Gamet.Entities;
using Gamet.Rules.Common;
using Gamet.Utils;

namespace Gamet.Rules.Secn_1
{
    public static class SpecialWeatherPhenomenaRules
    {
        public static void PeriodRule(GametParserResult gametParserResult,
            string groupMessage,
            SpecialWeatherPhenomenaModel item)
        {
            if (item.Time.Range.From.Length == 0) return;

            var periods = new List<TimeModel>();
            var range = gametParserResult.SetPeriodValues(groupMessage,
                item.Time.Range.From,
                item.Time.Range.To);

            // A null range from SetPeriodValues ends the rule before either period check.
            if (range == null) return;
            PeriodRules.SfcValuePeriodInMainPeriod(gametParserResult, groupMessage, range,
                item.Time.FullRangeWithSlash);

            // The list includes the current phenomenon's own period.
            periods.AddRange(
                gametParserResult.SpecialWeatherPhenomenaModel
                    .Select(weatherPhenomenaEntity => weatherPhenomenaEntity.Time)
                    .Where(x => x.Range.From.Length > 0));

            PeriodRules.SfcValuePeriodWithOtherPeriods(gametParserResult, groupMessage, periods, range,
                item.Time.FullRangeWithSlash);
        }

        public static void CorrectFormatRule(GametParserResult result,
            string groupString)
        {
            if (!result.RawMessage.Contains("SIGWX:")) return;

            if (result.SpecialWeatherPhenomenaModel.Count > 0) return;

            // A blank group falls back to pointing at the SIGWX: label itself.
            var txt = groupString.Trim().Length > 0 ? groupString : "SIGWX:";
            // The text is searched across the whole raw message rather than within a group.
            var index = result.RawMessage.CalculateIndex(result.RawMessage, txt);

            result.Errors.Add(new ErrorInfo(txt, index, ErrorCode.GametSpecialWeatherPhenomenalBadBody));
        }
    }
}
