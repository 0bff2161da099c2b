/*
 * Ends a chain by running the resulting rules over the whole result and consuming all remaining
 * text.
 */
using AbstractParser.ChunkDecoder;
using Gamet.Rules;
using Gamet.Rules.Common;

namespace Gamet.ChunkDecoders.Common
{
    public class ResultingChunkDecoder : IChunkDecoder<GametParserResult>
    {
        public IChunkDecoder<GametParserResult> NextChunk
        {
            // A new finishing decoder is built on each access.
            get { return new FinishChunkDecoder(); }
        }

        public bool IsRequired
        {
            get { return false; }
        }

        public string Parse(GametParserResult parserResult, string message)
        {
            ResultingRules.AllRules(parserResult);
            // An empty return leaves no text for any later step.
            return string.Empty;
        }
    }
}
