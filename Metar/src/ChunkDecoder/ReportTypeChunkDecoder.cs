using AbstractParser;
using Metar.ChunkDecoder.Abstract;
using Metar.Entity;

namespace Metar.ChunkDecoder
{
    public sealed class ReportTypeChunkDecoder : MetarChunkDecoder
    {
        private const int IndexOfReportType = 4;
        private const int IndexOfCorrection = 5;

        /// <summary>
        /// The separator is optional so "METAR" or "SPECI" can start the text; " COR" may follow.
        /// Group 4 is the type and group 5 the correction.
        /// </summary>
        public override string GetRegex()
        {
            return "^\\n?([\\s\\S]*?)?( |\\n|\\r)?((METAR|SPECI)( COR)?)";
        }

        public override void Parse(string remainingMetar)
        {
            var groupTokens = Consume(remainingMetar);
            Rules.Clear();
            // The report type is required; Type stays None when it is missing.
            if (groupTokens.Count <= 1)
            {
                if (Result.LastErrorInfo == null)
                {
                    Result.LastErrorInfo = new LastErrorInfo(ErrorCode.MetarTypeNotFound, true);
                }
                return;
            }

            CheckRemainMsgBeforeGroup(groupTokens, ErrorCode.MetarTypeInvalidFormat);

            var isCorrection = groupTokens[IndexOfCorrection].Length > 0;
            if (groupTokens[IndexOfReportType].Value == "METAR")
            {
                Result.Type = isCorrection ? MetarParserResult.MetarType.METAR_COR : MetarParserResult.MetarType.METAR;
            }
            else
            {
                Result.Type = isCorrection ? MetarParserResult.MetarType.SPECI_COR : MetarParserResult.MetarType.SPECI;
            }
        }
    }
}
