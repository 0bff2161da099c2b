/*
 * Takes the first four capital Cyrillic letters after a separator as
 * Result.HeaderCommunicationCenter. A missing one counts as an error only when a header type was
 * decoded, so messages without a header pass silently.
 */
using System.Linq;
using AbstractParser;
using Taf.ChunkDecoder.Base;

namespace Taf.ChunkDecoder
{
    public class HeaderCommunicationCenterChunkDecoder : TafChunkDecoder
    {
        private const int IndexOfCommunicationCenter = 3;

        protected override string GetRegex()
        {
            return @"^([\s\S]*?)?( |\n|\r)([А-Я]{4})";
        }

        public override void Parse(string remainingTaf)
        {
            var groupMsg = Consume(remainingTaf);
            if(groupMsg.Count <= 1)
            {
                if (Result.HeaderType == null)
                    return;
                if (Result.LastErrorInfo == null)
                {
                    Result.LastErrorInfo = new LastErrorInfo(ErrorCode.TafHeaderCommunicationCenterNotFound);
                }

                return;
            }  
            
            CheckRemainMsgBeforeGroup(groupMsg, ErrorCode.TafHeaderCommunicationCenterInvalidFormat, remainingTaf);

            Result.HeaderCommunicationCenter = groupMsg[IndexOfCommunicationCenter].Value;
        }
    }
}
