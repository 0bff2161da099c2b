/*
 * Checks the creation time and each end of the validity period as dates through the shared date
 * rule.
 */
using AbstractParser.Rules;

namespace WindShiftWarnings.Rules
{
    public static class DateCreationAndPeriodRules
    {
        public static void AllRules(WindShiftWarningParserResult windShiftWarningParserResult, string groupString)
        {
            AbstractParser.Rules.DateRules.Rule(windShiftWarningParserResult, groupString, 
                windShiftWarningParserResult.DateCreationForecast);

            // From is empty in the "VALID TL" form, so it is checked only when a start was
            // written.
            if (windShiftWarningParserResult.Validity.From.Length > 0)
            {
                AbstractParser.Rules.DateRules.Rule(windShiftWarningParserResult, groupString,
                    windShiftWarningParserResult.Validity.From);
            }

            AbstractParser.Rules.DateRules.Rule(windShiftWarningParserResult, groupString,
                windShiftWarningParserResult.Validity.To);
        }
    }
}
