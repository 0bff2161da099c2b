namespace Metar.ChunkDecoder.Abstract
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using AbstractParser;
    using AbstractParser.Extensions;
    using Entity;
    using Utils;

    /// <summary>
    /// Each decoder strips its group from the front of the remaining text. Rules holds checks that
    /// are run later.
    /// </summary>
    public abstract class MetarChunkDecoder
    {
        public readonly List<Action> Rules;

        public MetarParserResult Result;

        /// <summary>
        /// Metar is the main report, the same as Simple.
        /// </summary>
        public enum InfoType
        {
            Simple,
            Trend,
            Metar = Simple
        }

        public InfoType Type;

        protected MetarChunkDecoder()
        {
            Rules = new List<Action>();
            Type = InfoType.Simple;
        }

        public abstract string GetRegex();

        public abstract void Parse(string remainingMetar);


        protected List<Group> Consume(string remainingMetar)
        {
            var newRegex = new Regex(GetRegex(), RegexOptions.Compiled);

            // A failed match has only group 0, so callers test Count <= 1.
            var resultGroups = newRegex.Match(remainingMetar)
                .Groups
                .Cast<Group>()
                .ToList();

            // The pattern is anchored, so only the leading match is removed, along with any
            // skipped text in group 1. With no match, the text stays the same.
            Result.RemainingMetar = newRegex.Replace(remainingMetar, string.Empty);

            return resultGroups;
        }

        protected void CheckRemainMsgBeforeGroup(List<Group> groupTokens, ErrorCode code)
        {
            // A pending error from an earlier decoder is reported here instead of code, and then
            // cleared so it is reported once. Non-blank skipped text gets the mapped code (or the
            // pending one when it has no mapping) at its position. Otherwise position 0 with empty
            // text is used.
            if (Result.LastErrorInfo != null)
            {
                var err = Constants.MetarErrorsAccordance.FirstOrDefault(e => e.Value == Result.LastErrorInfo.Code);

                if (groupTokens[1].Value.Trim().Length > 0)
                {
                    var errorCode = err.Value == Result.LastErrorInfo.Code ? err.Key : Result.LastErrorInfo.Code;

                    var start = Result.RawMessage.CalculateIndex(groupTokens[0].Value, groupTokens[1].Value);

                    Result.Errors.Add(new ErrorInfo(groupTokens[1].Value, start, errorCode));
                }
                else
                {
                    Result.Errors.Add(new ErrorInfo(string.Empty, 0, Result.LastErrorInfo.Code));
                }

                Result.LastErrorInfo = null;

                return;
            }

            // Blank skipped text is only checked for doubled line breaks. Other skipped text is
            // reported with code.
            if (groupTokens[1].Value.Trim().Length <= 0)
            {
                CheckSpacesAndLinefeed(groupTokens);
            }
            else
            {
                var start = Result.RawMessage.CalculateIndex(groupTokens[0].Value, groupTokens[1].Value);

                Result.Errors.Add(new ErrorInfo(groupTokens[1].Value, start, code));
            }
        }

        /// <summary>
        /// Reports InvalidEmptyLinefeed for the first doubled line break found. Group 1 starts group 0, so
        /// an index into it is also valid for group 0. Example: group 1 "\r\n" gives index 0.
        /// </summary>
        private void CheckSpacesAndLinefeed(IReadOnlyList<Group> groupTokens)
        {
            if (groupTokens.Count < 2)
            {
                return;
            }

            var errorText = groupTokens[0].Value;

            var allPossibleEolSymbols = "\n\n|\r\n|\n\r|\r\r";

            var spaces = allPossibleEolSymbols.Split('|');
            foreach (var space in spaces)
            {
                if (groupTokens[1].Value.Contains(space))
                {
                    var startIndex = groupTokens[1].Value.IndexOf(space, StringComparison.Ordinal);
                    errorText = errorText.Substring(startIndex);
                    var metarBeforeError = Result.RawMessage.CalculateIndex(groupTokens[0].Value, errorText);

                    Result.Errors.Add(new ErrorInfo(errorText, metarBeforeError, ErrorCode.InvalidEmptyLinefeed));

                    return;
                }
            }
        }
    }
}
