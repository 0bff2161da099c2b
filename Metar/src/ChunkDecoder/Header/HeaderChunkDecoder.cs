/*
 * Finds the data-type header in the remaining text: СА or СП, then РА or РС, then two digits. It
 * stores both the full type and its second part in the shared result. The header rules are queued
 * in Rules and given all the text consumed up to and including the header.
 */
namespace Metar.ChunkDecoder.Header
{
    using Abstract;
    using Rules;

    public sealed class HeaderChunkDecoder : MetarChunkDecoder
    {
        //Indexes of groups in regex
        private const int IndexOfFullGroup = 0;
        private const int IndexOfFullTypeGroup = 2;
        private const int IndexOfDataType = 3;

        public override string GetRegex()
        {
            return 
                "^" +
                "([\\s\\S]{1,})?" +
                "((СА|СП)" +
                "(РА|РС)" +
                "\\d\\d)";    //Type of data
        }

        public override void Parse(string remainingMetar)
        {
            var groupTokens = Consume(remainingMetar);

            // A failed match leaves only group 0, so nothing is stored and no rule is queued.
            if (groupTokens.Count <= 1)
            {
                return;
            }

            Result.FullHeaderType = groupTokens[IndexOfFullTypeGroup].Value;
            Result.HeaderType = groupTokens[IndexOfDataType].Value;

            Rules.Add(() => HeaderRules.AllRules(Result, groupTokens[IndexOfFullGroup].Value));
        }
    }
}
