/*
 * Chains decoders through NextChunk; contravariant T lets base-result decoders serve derived
 * results.
 */
namespace AbstractParser.ChunkDecoder
{
    public interface IChunkDecoder<in T> where T: ParserResult
    {
        string Parse(T parserResult, string message);
        IChunkDecoder<T> NextChunk { get; }
        bool IsRequired { get;  }
    }
}
