/*
 * Accepts the volcanic eruptions body only when, after every carriage return, line feed and space
 * is removed, it reads exactly NIL; any other body yields one error.
 */
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.Extensions;
using Gamet.Entities;

namespace Gamet.Rules.SECN2
{
    public static class VolcanicEruptionsRules
    {
        public static void BodyRule(GametParserResult gametParserResult,
            string groupString)
        {
            var body = Regex.Replace(gametParserResult.VolcanicEruptionsModel.Body, "(\\r|\\n| )", "");

            // The comparison is case-sensitive, so "nil" is reported.
            if (body.Equals("NIL")) return;

            var index = gametParserResult.RawMessage.CalculateIndex(groupString, body);
            gametParserResult.Errors.Add(new ErrorInfo(body, index, ErrorCode.GametIncorrectVolcanic));
        }
    }
}
