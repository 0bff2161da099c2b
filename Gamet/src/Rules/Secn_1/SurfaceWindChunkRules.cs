/*
 * Checks the surface wind group from section 1. The wind direction is always checked. With no
 * gust, only the speed is checked; with a gust, the lengths of speed and gust, their size and
 * their relation are checked. All values come from the result's SurfaceWindModel, and errors are
 * located within the group.
 */
using AbstractParser;
using AbstractParser.Extensions;

using static AbstractParser.Rules.WordRules;
using static AbstractParser.Rules.WindRules;

namespace Gamet.Rules.Secn_1
{
    public static class SurfaceWindChunkRules
    {
        public static void AllRules(GametParserResult gametParserResult, string groupString)
        {
            WindDirectionRule(gametParserResult, groupString, gametParserResult.SurfaceWindModel.WindDirection);
            // Without a gust, only the no-gust speed rule runs and the gust rules are skipped.
            if (gametParserResult.SurfaceWindModel.WindRush.Length == 0)
            {
                WindSpeedMoreThan15Rule(gametParserResult, groupString, gametParserResult.SurfaceWindModel.WindSpeed);
                return;
            }

            WindSpeedRushRule(gametParserResult, groupString);

            RushMoreThanSpeedFor5AndMoreRule(gametParserResult, groupString,
                int.Parse(gametParserResult.SurfaceWindModel.WindSpeed),
                int.Parse(gametParserResult.SurfaceWindModel.WindRush));
        }

        private static void WindSpeedRushRule(GametParserResult gametParserResult,
            string groupString)
        {
            var windSpeed = gametParserResult.SurfaceWindModel.WindSpeed;
            var windRush = gametParserResult.SurfaceWindModel.WindRush;

            LengthRule(gametParserResult, groupString, windSpeed, 2, windSpeed, ErrorCode.InvalidLengthWindSpeed);

            LengthRule(gametParserResult, groupString, windRush, 2, windRush, ErrorCode.InvalidLengthWindRush);

            // int.Parse throws on non-numeric speed or gust text; the length checks above have
            // already run by then.
            var intWaindSpeed = int.Parse(windSpeed);
            var intWindRush = int.Parse(windRush);

            var txt = gametParserResult.SurfaceWindModel.WindSpeed + "G" + gametParserResult.SurfaceWindModel.WindRush;
            var index = gametParserResult.RawMessage.CalculateIndex(groupString, txt);

            // Reported only when both are below 15: 10G14 is reported, and 10G16 is not.
            if (intWaindSpeed < 15 && intWindRush < 15)
            {
                gametParserResult.Errors.Add(new ErrorInfo(txt, index, ErrorCode.SurfaceWindSpeedAndRushWindLessThan15));
            }

            // The gust must exceed the speed, so 20G20 and 25G20 are reported.
            if (intWaindSpeed >= intWindRush)
            {
                gametParserResult.Errors.Add(
                    new ErrorInfo(txt, index, ErrorCode.GametSpeedWindMoreRush));
            }
        }
    }
}
