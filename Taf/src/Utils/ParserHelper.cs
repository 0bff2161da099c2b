/*
 * Finishes a parse. CheckEndOfTheMsg decides whether text left unconsumed becomes an error and
 * which code that error gets, and DeleteDoubleErrors removes repeated errors. A trailing = is
 * stripped first, so a message that ends normally leaves nothing behind. Errors added here are
 * positioned at the leftover text in the raw message.
 */
using System.Linq;
using AbstractParser;
using AbstractParser.Extensions;
using Taf.Entity;
using Taf.ChunkDecoder;

namespace Taf.Utils
{
    public static class ParserHelper
    {
        public static void CheckEndOfTheMsg(TafParserResult result)
        {
            ReplaceControlSymbols(result);
            ErrorCode errorCode;
            // A pending LastErrorInfo produces an error here even when no text is left. When text
            // is left, its code may be swapped for the paired key in TafErrorsAccordance.
            if (result.LastErrorInfo != null)
            {
                errorCode = result.LastErrorInfo.Code;
                if (result.RemainingTaf.Trim().Length > 0)
                {
                    // If no mapping has this value, the pending code stays.
                    var accordance = Constants.TafErrorsAccordance
                        .FirstOrDefault(e => e.Value == result.LastErrorInfo.Code);
                    errorCode = accordance.Value == errorCode ? accordance.Key : errorCode;
                }
                SetError(result, errorCode);
                return;
            }
            // Without a pending error, leftover text becomes an error only when the message is not
            // a cancellation and no other error was recorded.
            if (result.RemainingTaf.Trim().Length == 0)
            {
                return;
            }
            if (result.IsCancelMsg)
            {
                return;
            }
            if (result.Errors.Any())
            {
                return;
            }
            errorCode = ErrorCode.RemainMessageAfter;
            // Leftover text is treated as a broken change group when change groups were decoded or
            // when it contains any keyword fragment, such as BECM; otherwise it is
            // RemainMessageAfter.
            if (result.ExpectedChangesInfo.Count > 0 ||
                Constants.TafExpectedValues.Any(str => result.RemainingTaf.Contains(str)))
            {
                errorCode = ErrorCode.TafExpectedChangesInvalidFormat;
            }
            SetError(result, errorCode);
        }

        private static void ReplaceControlSymbols(TafParserResult result)
        {
            if (result.RemainingTaf.Trim().Length <= 0)
            {
                return;
            }
            // Removes only one trailing =, together with trailing whitespace, so TX25/1214Z =
            // becomes TX25/1214Z; an = elsewhere in the text is kept.
            if (result.RemainingTaf.Trim().Last().ToString() == "=")
            {
                result.RemainingTaf =
                    result.RemainingTaf.TrimEnd().Substring(0, result.RemainingTaf.TrimEnd().Length - 1);
            }
        }

        public static void DeleteDoubleErrors(TafParserResult result)
        {
            if (result.Errors.Count == 0)
            {
                return;
            }
            // Errors equal in position, code and text are merged, keeping the first of each in
            // order of first appearance; the list is rebuilt only when a duplicate exists.
            var list = (from x in result.Errors
                        group x by new { x.StartIndex, x.Code, x.Text })
                    .ToList();
            if (list.Any(x => x.Count() > 1))
            {
                result.Errors.Clear();
                result.Errors.AddRange(list.Select(x => x.First()));
            }
        }

        private static void SetError(TafParserResult result, ErrorCode errorCode)
        {
            // The position comes from where the leftover text occurs in the raw message.
            int lastIndex = result.RawMessage.CalculateLastIndex(result.RawMessage, result.RemainingTaf);
            result.Errors.Add(
                new ErrorInfo(result.RemainingTaf, lastIndex, errorCode));
        }
    }
}
