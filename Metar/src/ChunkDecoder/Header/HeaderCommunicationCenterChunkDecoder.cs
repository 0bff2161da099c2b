/*
 * Reads the communication-center designator from the remaining text: one to four Cyrillic capitals
 * after a separator, followed by a space. If the header type is known but no designator matches, a
 * not-found error is left pending for a later decoder to report. On a match, text skipped before
 * the designator is checked through the base class and the value is stored. A length other than
 * four then stops parsing by throwing.
 */
namespace Metar.ChunkDecoder.Header
{
    using System.Linq;

    using AbstractParser;
    using AbstractParser.Extensions;

    using Abstract;

    public class HeaderCommunicationCenterChunkDecoder : MetarChunkDecoder
    {
        private const int IndexOfCommunicationCenter = 3;

        public override string GetRegex()
        {
            return
                "^" +
                "([\\s\\S]*?)?" +
                "( |\\n|\\r)" +
                "([А-Я]{1,4}) ";    //Сommunication center designator AND regular space
        }

        public override void Parse(string remainingMetar)
        {
            var groupTokens = Consume(remainingMetar);

            if (groupTokens.Count <= 1)
            {
                if (Result.HeaderType == null)
                {
                    return;
                }

                // An error that is already pending is kept rather than replaced.
                if (Result.LastErrorInfo == null)
                {
                    Result.LastErrorInfo = new LastErrorInfo(ErrorCode.MetarHeaderCommunicationCenterNotFound, true);
                }

                return;
            }

            // The match consumes the space after the designator, so a space is put back in front
            // of the remaining text. The following group then still has the leading separator that
            // the other patterns here expect.
            Result.RemainingMetar = " " + Result.RemainingMetar;

            CheckRemainMsgBeforeGroup(groupTokens, ErrorCode.MetarHeaderCommunicationCenterInvalid);

            Result.HeaderCommunicationCenter = groupTokens[IndexOfCommunicationCenter].Value;
            CheckCenter();
        }

        private void CheckCenter()
        {
            // The pattern lets one to three letters through. They are rejected here, and parsing
            // stops with MetarHeaderCommunicationCenterInvalid.
            if (Result.HeaderCommunicationCenter.Length != 4)
            {
                AddError(Result.HeaderCommunicationCenter, ErrorCode.MetarHeaderCommunicationCenterInvalid);
            }
        }
        private void AddError(string text, ErrorCode code)
        {
            var startPosition = Result.RawMessage.CalculateIndex(Result.HeaderCommunicationCenter, text);

            throw new ParserStopException(new ErrorInfo(text, startPosition, code));
        }
    }
}
