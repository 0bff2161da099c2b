/*
 * Decodes the flight level or height group and validates it with EchelonRules. A failed match
 * stops with AirepFlightLevelOrHeightInvalid, which AirepParser skips past, and FinishChunkDecoder
 * follows.
 */
using AbstractParser;
using AbstractParser.ChunkDecoder;
using Airep.Base;
using Airep.Rules;
using Airep.Entities;

namespace Airep.ChunkDecoders
{
    public class EchelonFlightOrHeightChunkDecoder : AirepChunkDecoderBase
    {
        private const int EchelonLowBoundaryIndex = 3;
        private const int EchelonTopBoundaryIndex = 6;
        private const int EchelonFlightOrHeightIndex = 8;
        private const int UnitOfMeasuresWordIndex = 9;

        public EchelonFlightOrHeightChunkDecoder() : base(new FinishChunkDecoder(), false, ErrorCode.AirepFlightLevelOrHeightInvalid)
        {
            Rules.Add(()=>
            {
                EchelonRules.AllRules(Result, GroupMessage);
            });
        }

        protected override string GetBodyRegexString()
        {
            // Groups 3 and 6 are the FL low and top values; 8 and 9 are the height and its
            // letters. Groups of the branch not taken are empty: "FL080/120" gives 3="080" and
            // 6="120", while "3000M" gives 8="3000" and 9="M".
            return @"^ ?((FL(\d+)(/((\d+)))?)|((\d+)([A-Z]+)?))";
        }

        protected override AirepChunkDecoderBase SetValues(System.Collections.Generic.IList<System.Text.RegularExpressions.Group> groups)
        {
            Result.EchelonFlightModel = new EchelonFlightModel(groups[EchelonLowBoundaryIndex].Value, groups[EchelonTopBoundaryIndex].Value, groups[EchelonFlightOrHeightIndex].Value, groups[UnitOfMeasuresWordIndex].Value);
            return this;
        }
    }
}
