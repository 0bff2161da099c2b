/*
 * Decodes the first word after the header and checks it against "ARS". It is a required decoder
 * and hands on to IdChunkDecoder.
 */
using AbstractParser;
using AbstractParser.Rules;
using Airep.Base;

namespace Airep.ChunkDecoders
{
    public class ConditionalSpecificMessageChunkDecoder : AirepChunkDecoderBase
    {
        private const int ConditionalSpecificMessageIndex = 1;
        private const string ConditionalSpecificIndexWord = "ARS";

        public ConditionalSpecificMessageChunkDecoder() : base(new IdChunkDecoder(), true, ErrorCode.AirepArsWrong)
        {
            Rules.Add(() =>
            {
                WordRules.WordEqualRule(Result, GroupMessage, Result.ConditionalSpecificMessage, ConditionalSpecificIndexWord, ErrorCode.AirepInvalidArs);
            });
        }

        protected override string GetBodyRegexString()
        {
            // Group 1 is the first run of word characters, so "ARS " gives "ARS"; one optional
            // trailing space is consumed too.
            return $@"^(\w+) ?";
        }

        protected override AirepChunkDecoderBase SetValues(System.Collections.Generic.IList<System.Text.RegularExpressions.Group> groups)
        {
            Result.ConditionalSpecificMessage = groups[ConditionalSpecificMessageIndex].Value;
            return this;
        }
    }
}
