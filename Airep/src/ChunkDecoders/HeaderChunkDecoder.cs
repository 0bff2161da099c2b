/*
 * Decodes the message header and checks it with HeaderRules. It is the first decoder, it is
 * required, and it hands on to ConditionalSpecificMessageChunkDecoder.
 */
using AbstractParser;
using Airep.Base;
using Airep.Rules;
using Airep.Entities;

namespace Airep.ChunkDecoders
{
    public class HeaderChunkDecoder : AirepChunkDecoderBase
    {
        private const int CountryPointerIndex = 3;
        private const int NumberIndex = 4;
        private const int IndexIcaoIndex = 5;
        private const int DateCreatedIndex = 6;

        
        public HeaderChunkDecoder() : base(new ConditionalSpecificMessageChunkDecoder(), true, ErrorCode.AirepHeaderInvalidOrNotFound)
        {
            Rules.Add(() => { HeaderRules.AllRules(Result, GroupMessage); });
        }

        protected override string GetBodyRegexString()
        {
            // Up to two leading lines are optional, then come non-digits, digits, a word and
            // digits. For example, "UARA60 RUKR 151200" gives 3="UARA", 4="60", 5="RUKR" and
            // 6="151200".
            return $@"^(.*\r?\n)? ?(.*\n)?(\D+)(\d+) (\w+) (\d+) ?\r?\n?";
        }

        protected override AirepChunkDecoderBase SetValues(System.Collections.Generic.IList<System.Text.RegularExpressions.Group> groups)
        {
            Result.IndexIcao = groups[IndexIcaoIndex].Value;
            Result.HeaderModel = new HeaderModel(groups[CountryPointerIndex].Value, groups[NumberIndex].Value, groups[DateCreatedIndex].Value);

            return this;
        }
    }
}
