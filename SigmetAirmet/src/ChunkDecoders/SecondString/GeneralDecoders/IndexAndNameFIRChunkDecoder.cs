/*
 * Finds the FIR identifier: an ICAO index starting with U, then the name KRASNOYARSK, then FIR or
 * FIR/UIR. It stores both values on Result, validates the index at once through IcaoRules, and has
 * CancelMsgSigmetChunkDecoder as its next decoder.
 */
using AbstractParser;
using AbstractParser.ChunkDecoder;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.ChunkDecoders.SecondString.SigmetDecoders;
using SigmetAirmet.Rules;

namespace SigmetAirmet.ChunkDecoders.SecondString.GeneralDecoders
{
    public class IndexAndNameFIRChunkDecoder : SigmetAirmetChunkDecoder
    {
        private const string IcaoRegexPattern = @"(U[A-Z]*)";
        private const string NameRegexPattern = @"(KRASNOYARSK)";

        /// <summary>
        /// After the prefix and delimiter groups, the index is group 4 and the name is group 5;
        /// "UABC KRASNOYARSK FIR" yields UABC and KRASNOYARSK.
        /// </summary>
        private const int IndexOfIcaoValue = 4;
        private const int IndexOfNameFirValue = 5;

        public IndexAndNameFIRChunkDecoder()
            : base(
                true, 
                ErrorCode.SigmetAirmetIndexAndNameFirNotFound,
                new CancelMsgSigmetChunkDecoder())
        {
        }

        protected override string GetBodyRegexString()
            => "^((.|\\n)*?)( |\n|\r)" + IcaoRegexPattern + " " + NameRegexPattern + " FIR(/UIR)?";

        protected override SigmetAirmetChunkDecoder SetValues()
        {
            Result.IndexIcao = Groups[IndexOfIcaoValue].Value;
            Result.DecodedInfo.NameFir = Groups[IndexOfNameFirValue].Value;

            var icaoRules = new IcaoRules(Result, GroupMessage);

            // Runs immediately, unlike the offset and vertical-length decoders, which queue their
            // checks in Rules.
            icaoRules.CheckCorrectIcaoIndexValue();

            return this;
        }
    }
}
