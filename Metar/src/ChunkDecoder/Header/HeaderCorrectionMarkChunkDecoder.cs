/*
 * Reads the optional correction mark that follows the header centre. Consume matches a separator
 * plus a word-shaped token, and the token is compared with a fixed list of accepted marks. Any
 * other token stops parsing with an error placed in the raw message. When nothing matches, the
 * mark stays unset and no error is recorded.
 */
namespace Metar.ChunkDecoder.Header
{
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using AbstractParser;
    using AbstractParser.Extensions;
    using Abstract;
    using Utils;

    public class HeaderCorrectionMarkChunkDecoder : MetarChunkDecoder
    {
        private const int IndexOfCorrectionMark = 3;

        /// <summary>
        /// Group 3 accepts a broad set of word shapes or the "____" placeholder. The switch below
        /// narrows this to the exact marks allowed.
        /// </summary>
        public override string GetRegex()
        {
            return
                "^" +
                "([\\s\\S]*?)?" +
                "( |\\n|\\r)" +
                "(Ц\\w+" +
                "|" +
                "А\\w+" +
                "|" +
                "\\w+А" +
                "|" +
                "\\w+Б" +
                "|" +
                "\\w+Ц" +
                "|" +
                "\\w+А\\w+" +
                "|" +
                "\\w+Ц\\w+" +
                "|" +
                "____)";
        }

        public override void Parse(string remainingMetar)
        {
            var groupTokens = Consume(remainingMetar);

            // A count of one or less means the pattern found nothing, and a missing mark is not an
            // error.
            if (groupTokens.Count <= 1)
            {
                return;
            }

            CheckRemainMsgBeforeGroup(groupTokens, ErrorCode.TafCorrectionMarkInvalidFormat);

            // The trimmed text is used only for this comparison. The matched value itself is what
            // gets stored below.
            switch (groupTokens[IndexOfCorrectionMark].Value.Trim())
            {
                case "":
                case "ААА":
                case "РРА":
                case "ССА":
                case "ЦЦА":
                case "ААБ":
                case "ЦЦБ":
                case "ААЦ":
                case "ЦЦЦ":
                case "____":
                    break;
                // Any other mark ends parsing with TafCorrectionMarkInvalidFormat.
                default:
                    AddError(groupTokens, remainingMetar);
                    break;
            }

            // Reached only for an accepted mark, because AddError never returns.
            Result.HeaderCorrectionMark = groupTokens[IndexOfCorrectionMark].Value;
        }

        /// <summary>
        /// This always throws. The position is found in the raw message.
        /// </summary>
        private void AddError(IReadOnlyList<Group> found, string remainingMetar)
        {
            // The search runs inside the text handed to Parse, so the index points at this mark
            // and not at an earlier identical string.
            var startPosition = Result.RawMessage.CalculateIndex(remainingMetar, found[IndexOfCorrectionMark].Value);

            throw new ParserStopException(new ErrorInfo(found[IndexOfCorrectionMark].Value, startPosition, ErrorCode.TafCorrectionMarkInvalidFormat));
        }
    }
}
