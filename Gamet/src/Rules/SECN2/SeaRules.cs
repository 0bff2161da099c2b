/*
 * Checks the sea surface group of a parsed message. The water temperature and the wave height are
 * read from TemperatureAndStateSeaSurfaceModel, parsed with int.Parse and compared with fixed
 * limits. A value out of range is reported at its position within the group.
 */
using AbstractParser;
using AbstractParser.Extensions;
using Gamet.Entities;

namespace Gamet.Rules.SECN2
{
    public static class SeaRules
    {
        private const int MinSeaTemperature = 0;
        private const int MaxSeaTemperature = 30;
        private const int MaxSeaHeightOfWaves = 5;

        public static void TemperatureRule(GametParserResult gametParserResult,
            string groupString)
        {
            var temperature = gametParserResult.TemperatureAndStateSeaSurfaceModel.Temperature;
            var intTemperature = int.Parse(temperature);
            // Both bounds are exclusive: 0 and 30 are reported, and 1 through 29 pass.
            if (intTemperature > MinSeaTemperature && intTemperature < MaxSeaTemperature) return;

            var index = gametParserResult.RawMessage.CalculateIndex(groupString, temperature);
            gametParserResult.Errors
                .Add(new ErrorInfo(temperature, index, ErrorCode.GametIncorrectSeaTemperature));
        }

        public static void HeightOfWavesRule(GametParserResult gametParserResult,
            string groupString)
        {
            var height = gametParserResult.TemperatureAndStateSeaSurfaceModel.Height;

            // The limit is inclusive: a height of 5 passes and 6 is reported.
            if (int.Parse(height) <= MaxSeaHeightOfWaves) return;

            var index = gametParserResult.RawMessage.CalculateIndex(groupString, height);
            gametParserResult.Errors
                .Add(new ErrorInfo(height, index, ErrorCode.GametIncorrectSeaHeightSeaOfWaves));
        }
    }
}
