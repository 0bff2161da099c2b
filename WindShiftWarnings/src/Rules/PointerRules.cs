/*
 * Checks the location indicator with the common ICAO rule, also passing the header number and
 * centre, which are null without a header.
 */
using AbstractParser.Rules;

namespace WindShiftWarnings.Rules
{
    public static class PointerRules
    {
        public static void AllRules(WindShiftWarningParserResult result, string groupString)
        {
            CommonRules.IcaoRule(result, groupString, result.HeaderModel?.Number, result.HeaderModel?.CenterCommunication, result.IndexIcao);
        }
    }
}
