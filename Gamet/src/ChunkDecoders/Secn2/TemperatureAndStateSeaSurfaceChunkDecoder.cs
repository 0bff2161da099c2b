/*
 * Reads the "SEA:" group, a sea-surface temperature and a wave height, into
 * Result.TemperatureAndStateSeaSurfaceModel and registers two SeaRules checks on it. It has no
 * time or location parts, and it uses GametSeaNotFoundBody for both error codes.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using Gamet.Base;
using Gamet.Rules.SECN2;

namespace Gamet.ChunkDecoders.Secn2
{
    public class TemperatureAndStateSeaSurfaceChunkDecoder : GametChunkDecoder
    {
        private const int TemperatureIndex = 2;
        private const int HeightIndex = 3;

        /// <summary>
        /// Конструктор. Инициализируем ошибки, правила, и ID
        /// </summary>
        public TemperatureAndStateSeaSurfaceChunkDecoder() : 
            base(ErrorCode.GametSeaNotFoundBody, ErrorCode.GametSeaNotFoundBody, false, new VolcanicEruptionsChunkDecoder())
        {
            Rules.Add(() => SeaRules.TemperatureRule(Result, GroupMessage));
            Rules.Add(() => SeaRules.HeightOfWavesRule(Result, GroupMessage));
        }

        protected override IHaveLocation ModelWithLocation { get; }
        protected override IHaveTime ModelWithTime { get; }
        protected override IChunkDecoder<GametParserResult> TimeDecoder => null;
        protected override IChunkDecoder<GametParserResult> LocationDecoder => null;

        protected override string GetIdRegexString() => "SEA:";

        /// <summary>
        /// Example: "T15 HGT 2 M" gives group 2 "15" and group 3 "2". Group 1 wraps the whole
        /// match, including its optional trailing space and line break.
        /// </summary>
        protected override string GetBodyRegexString() => "(^T(\\d+) HGT (\\d+) M ?\r?\n?)";


        protected override GametChunkDecoder SetValues(IList<Group> groups)
        {
            var temperatureAndStateSeaSurfaceModel = Result.TemperatureAndStateSeaSurfaceModel;
            temperatureAndStateSeaSurfaceModel.Temperature = groups[TemperatureIndex].Value;
            temperatureAndStateSeaSurfaceModel.Height = groups[HeightIndex].Value;
            return this;
        }
    }
}
