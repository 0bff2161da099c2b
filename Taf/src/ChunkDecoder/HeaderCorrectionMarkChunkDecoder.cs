/*
 * Reads an optional header correction mark into Result.HeaderCorrectionMark; finding no mark is
 * not an error. The regex admits words of several shapes, but only the marks listed in the switch
 * are accepted. Any other mark stops parsing with an exception, so a mark is stored only when it
 * is accepted.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.Extensions;
using Taf.ChunkDecoder.Base;

namespace Taf.ChunkDecoder
{
    public class HeaderCorrectionMarkChunkDecoder : TafChunkDecoder
    {
        private const int IndexOfCorrectionMark = 3;

        protected override string GetRegex()
        {
            return @"^([\s\S]*?)?( |\n|\r)(Ц\w+|А\w+|\w+А|\w+Б|\w+Ц|\w+А\w+|\w+Ц\w+|____)";
        }

        public override void Parse(string remainingTaf)
        {
            var groupMsg = Consume(remainingTaf);
            if (groupMsg.Count <= 1)
                return;

            CheckRemainMsgBeforeGroup(groupMsg, ErrorCode.HeaderCorrectionMarkEMPTY_Before, remainingTaf);

            switch (groupMsg[IndexOfCorrectionMark].Value.Trim())
            {
                case "ААА":
                case "РРА":
                case "ССА":
                case "ЦЦА":
                case "ААБ":
                case "ЦЦБ":
                case "ААЦ":
                case "ЦЦЦ":
                case "____":
                case "":
                    break;
                default:
                    AddError(groupMsg);
                    break;
            }

            Result.HeaderCorrectionMark = groupMsg[IndexOfCorrectionMark].Value;
        }

        private void AddError(IReadOnlyList<Group> found)
        {
            // CalculateIndex receives the header text plus the matched text to locate the mark in
            // the raw message.
            var groupForError = Result.FullHeader + found[0].Value;
            var index = Result.RawMessage.CalculateIndex(
                groupForError,
                found[IndexOfCorrectionMark].Value);

            throw new ParserStopException(new ErrorInfo(
                found[IndexOfCorrectionMark].Value,
                index,
                ErrorCode.TafCorrectionMarkInvalidFormat));
        }
    }
}
