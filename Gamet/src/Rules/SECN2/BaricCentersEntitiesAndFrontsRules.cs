/*
 * Checks the body of the PSYS: group of a parsed GAMET message and adds an error to the result's
 * Errors list when the body is blank or when it repeats the PSYS: word, locating both errors at
 * the PSYS: word in the raw message.
 */
using AbstractParser;
using AbstractParser.Extensions;

namespace Gamet.Rules.SECN2
{
    public static class BaricCentersEntitiesAndFrontsRules
    {
        private const string PsysWord = "PSYS:";

        /// <summary>
        /// В случае, если тело группы PSYS: пустое, добавляется ошибка 0079
        /// </summary>
        public static void BodyRule(GametParserResult gametParserResult)
        {
            var body = gametParserResult.BaricCentersEntity.Body;
            // The body is trimmed first, so a body made only of spaces or line breaks counts as
            // empty and gets the 0079 error.
            if (body.Trim().Length > 0)
                return;
            // An empty body has no text to point at, so the error is placed at the PSYS: word
            // itself.
            var index = gametParserResult.RawMessage.CalculateIndex(PsysWord, PsysWord);
            gametParserResult.Errors.Add(new ErrorInfo(PsysWord, index, ErrorCode.GametPsysEmptyBody));
        }

        /// <summary>
        /// В случае, если тело группы содержит слово PSYS:, добавляется ошибка 0078
        /// </summary>
        public static void FormatRule(GametParserResult gametParserResult)
        {
            var body = gametParserResult.BaricCentersEntity.Body;
            if (!body.Trim().Contains(PsysWord))
                return;
            var indexPsys = gametParserResult.RawMessage.CalculateIndex(PsysWord, PsysWord);
            gametParserResult.Errors.Add(new ErrorInfo(PsysWord, indexPsys, ErrorCode.GametPsysBadBody));
        }
    }
}
