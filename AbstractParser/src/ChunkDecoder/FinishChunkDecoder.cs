/*
 * Ends a decoder chain: it takes the pending error and the text left by earlier links, records at
 * most one error, and always returns an empty string.
 */
using System.Linq;
using AbstractParser.Extensions;

namespace AbstractParser.ChunkDecoder
{
    /// <summary>
    /// Last link of every decoder chain. A pending required LastErrorInfo is reported at the text
    /// left over, once; otherwise leftover text, apart from one closing "=", is RemainMessageAfter.
    /// </summary>
    public class FinishChunkDecoder : IChunkDecoder<ParserResult>
    {
        private const string EndOfMessage = "=";

        public IChunkDecoder<ParserResult> NextChunk => null;

        public bool IsRequired => false;

        public string Parse(ParserResult parserResult, string message)
        {
            message = message ?? string.Empty;
            var lastError = parserResult.LastErrorInfo;
            parserResult.LastErrorInfo = null;
            if (lastError != null && lastError.IsRequired)
            {
                // Adds the required error only when no error with the same code is recorded yet.
                if (parserResult.Errors.All(error => error.Code != lastError.Code))
                {
                    AddError(parserResult, message, lastError.Code);
                }
                return string.Empty;
            }
            var remain = message.Trim();
            if (remain.EndsWith(EndOfMessage))
            {
                // For " ABC = " the trim gives "ABC =", dropping "=" and trimming leaves "ABC",
                // reported as RemainMessageAfter.
                remain = remain.Substring(0, remain.Length - EndOfMessage.Length).Trim();
            }
            if (remain.Length > 0)
            {
                AddError(parserResult, remain, ErrorCode.RemainMessageAfter);
            }
            return string.Empty;
        }

        private static void AddError(ParserResult parserResult, string text, ErrorCode code)
        {
            // Blank text gets WithoutIndex; otherwise RawMessage is both haystack and group,
            // giving the last position of text in RawMessage.
            var index = text.Trim().Length == 0
                ? Utils.Constants.WithoutIndex
                : parserResult.RawMessage.CalculateLastIndex(parserResult.RawMessage, text);
            parserResult.Errors.Add(new ErrorInfo(text, index, code));
        }
    }
}
