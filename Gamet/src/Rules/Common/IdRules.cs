/*
 * Checks a group identifier and adds a GametIdWithoutSpace error at its last ordinal position in
 * the raw message unless one of the accepted forms holds.
 */
using AbstractParser;

namespace Gamet.Rules.Common
{
    public static class IdRules
    {
        public static void Rule(ParserResult result, string id)
        {
            bool HasValidId()
            {
                // Because && binds before ||, a WIND/T: id passes only when the raw message has
                // WIND/T: directly before a CR or LF.
                return id.Substring(id.Length - 1).Equals(" ") || id.Contains("SECN") ||
                       id.Contains("WIND/T:") && (result.RawMessage.Contains("WIND/T:\r") || result.RawMessage.Contains("WIND/T:\n"));
            }

            if (HasValidId())
            {
                return;
            }

            var index = result.RawMessage.LastIndexOf(id, System.StringComparison.Ordinal);
            result.Errors.Add(new ErrorInfo(id, index, ErrorCode.GametIdWithoutSpace));
        }
    }
}
