/*
 * Base for decoders that each take one kind of group from the front of the TAF text kept in a
 * shared result. A subclass supplies a pattern, and Consume matches it at the start of the text.
 * In the patterns in use, group 1 holds any text skipped before the group and group 2 the
 * separator. Consume writes the text after the match back to Result.RemainingTaf, so the next
 * decoder reads from there. CheckRemainMsgBeforeGroup turns skipped text, a pending error or a
 * doubled line break into entries in Result.Errors, and checks that need the whole message are
 * queued in Rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.Extensions;
using Taf.Entity;
using Taf.Utils;

namespace Taf.ChunkDecoder.Base
{
    public abstract class TafChunkDecoder
    {
        public enum InfoType
        {
            Simple,
            /// <summary>
            /// With this type, the wind and visibility decoders record no not-found error when
            /// their group is missing.
            /// </summary>
            Expected,
            /// <summary>
            /// The main forecast, which the chain decodes as Simple.
            /// </summary>
            Forecast = Simple
        }

        /// <summary>
        /// Parse only adds checks here, each closing over the tokens of its own match; nothing in
        /// this class runs them.
        /// </summary>
        public readonly ICollection<Action> Rules;
        /// <summary>
        /// Shared parse state, holding the text still to read, the raw message, errors and decoded
        /// groups; it must be assigned before Parse, since Consume writes to it.
        /// </summary>
        public TafParserResult Result;

        protected TafChunkDecoder()
        {
            Rules = new List<Action>();
            Type = InfoType.Simple;
        }

        public InfoType Type;

        protected abstract string GetRegex();

        /// <summary>
        ///     Выполняет парсинг сырой части сообщения TAF по правилам соответствующих декодеров
        /// </summary>
        public abstract void Parse(string remainingTaf);

        protected List<Group> Consume(string remainingTaf)
        {
            // Every pattern starts with ^, so only a match at the start counts, and Replace
            // removes just that prefix, skipped text included; with no match the text is returned
            // unchanged.
            var regex = new Regex(GetRegex());
            // A failed match yields only group 0, which is why callers treat a count of one or
            // less as not found.
            var groupTokens = regex.Match(remainingTaf).Groups.Cast<Group>().ToList();
            Result.RemainingTaf = regex.Replace(remainingTaf, string.Empty);
            return groupTokens;
        }

        protected void CheckRemainMsgBeforeGroup(List<Group> groupTokens, ErrorCode code, string groupString)
        {
            // A pending error, such as a not-found left by an earlier decoder, is reported once
            // and cleared, and it replaces the usual check of the skipped text.
            if (Result.LastErrorInfo != null)
            {
                var error = Constants.TafErrorsAccordance.FirstOrDefault(e => e.Value == Result.LastErrorInfo.Code);

                // Non-blank skipped text is reported under the code mapped from the pending error,
                // or under the pending code itself when no mapping has it.
                if (groupTokens[1].Value.Trim().Length > 0)
                {
                    ErrorCode acccordanceError = error.Value == Result.LastErrorInfo.Code ? error.Key : Result.LastErrorInfo.Code;

                    int countOfSpace = Result.RawMessage.CalculateIndex(groupTokens[0].Value, groupTokens[1].Value);

                    Result.Errors.Add(new ErrorInfo(groupTokens[1].Value, countOfSpace, acccordanceError));
                }
                else
                {
                    Result.Errors.Add(new ErrorInfo(groupString, Result.RawMessage.IndexOf(groupString),
                        Result.LastErrorInfo.Code));
                }

                Result.LastErrorInfo = null;

                return;
            }

            // With nothing pending, non-blank skipped text, e.g. "XX" in "XX 18010KT", is reported
            // under the caller's code.
            if (groupTokens[1].Value.Trim().Length > 0)
            {
                var countOfSpace = Result.RawMessage.CalculateIndex(groupTokens[0].Value, groupTokens[1].Value);

                Result.Errors.Add(new ErrorInfo(groupTokens[1].Value, countOfSpace, code));
            }
            else
            {
                CheckSpacesAndLinefeed(groupTokens);
            }
        }

        private void CheckSpacesAndLinefeed(IReadOnlyList<Group> groupTokens)
        {
            if (groupTokens.Count < 2)
            {
                return;
            }

            var precedingGroup = groupTokens[0].Value;

            var newlinePatterns = new[]
            {
                "\n\n",
                "\r\n",
                "\n\r",
                "\r\r"
            };

            foreach (var pattern in newlinePatterns)
            {
                // Only the first pattern found, in list order, is reported. Group 1 starts the
                // whole match, so its index also points into group 0; for "\n\n 18010KT" the index
                // is 0 and the reported text runs to the end of the group.
                if (groupTokens[1].Value.Contains(pattern))
                {
                    var charIndex = groupTokens[1].Value.IndexOf(pattern, StringComparison.Ordinal);
                    precedingGroup = precedingGroup.Substring(charIndex);

                    int countOfSpace = Result.RawMessage.CalculateIndex(groupTokens[0].Value, precedingGroup);

                    Result.Errors.Add(new ErrorInfo(precedingGroup, countOfSpace, ErrorCode.InvalidEmptyLinefeed));

                    return;
                }
            }

            return;
        }
    }
}
