/*
 * Reads the six-digit header date-time from the remaining text, optionally followed by a
 * correction mark. If the header type is known but no date-time matches, a not-found error is left
 * pending. On a match, skipped text is checked and the trailing separator is put back in front of
 * the remaining text. The date-time and any trimmed mark are then stored.
 */
namespace Metar.ChunkDecoder.Header
{
    using System.Linq;

    using AbstractParser;

    using Abstract;

    public class HeaderDateTimeChunkDecoder : MetarChunkDecoder
    {
        private const int IndexOfDatetime = 3;
        private const int IndexOfCorrectionMark = 4;
        private const int IndexOfPointer = 5;

        public override string GetRegex()
        {
            return
                "^" +
                "([\\s\\S]*?)?" +
                "( |\\n|\\r)" +
                "(\\d{6})" +
                "(____| РРА)?" +   //Correction mark
                "( |\\n|\\r)";
        }

        public override void Parse(string remainingMetar)
        {
            var groupTokens = Consume(remainingMetar);

            // A failed match leaves only group 0.
            if (groupTokens.Count <= 1)
            {
                if (Result.HeaderType == null)
                {
                    return;
                }

                if (Result.LastErrorInfo == null)
                {
                    Result.LastErrorInfo = new LastErrorInfo(ErrorCode.MetarHeaderDateTimeNotFound, true);
                }

                return;
            }

            CheckRemainMsgBeforeGroup(groupTokens, ErrorCode.MetarHeaderDateTimeInvalid);

            // Group 5 is the separator that ended the match. Restoring it lets the next pattern
            // find its leading separator.
            Result.RemainingMetar = groupTokens[IndexOfPointer].Value +
                                    Result.RemainingMetar;

            Result.HeaderDatetime = groupTokens[IndexOfDatetime].Value;
            // A correction mark taken here is stored, since the mark decoder no longer sees it.
            if (groupTokens[IndexOfCorrectionMark].Length > 0)
            {
                Result.HeaderCorrectionMark = groupTokens[IndexOfCorrectionMark].Value.Trim();
            }
        }
    }
}
