/*
 * Decodes one group of a multi-line message into a shared GametParserResult by finding the group
 * id, consuming the body lines after it, and then running deferred rules. Parse chains RetrieveId,
 * RetrieveBody and Validate, passing the unconsumed text along in RemainMessage. Subclasses supply
 * the id pattern and the per-line parsing. When no id is found, StopDecoder records the failure in
 * LastErrorInfo and throws, and Parse returns the text left for the next decoder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using Gamet.Rules.Common;

namespace Gamet.Base
{
    public abstract class MultilineGametChunkDecoder : IChunkDecoder<GametParserResult>
    {
        /// <summary>
        /// Checks are queued here while parsing and run by Validate only after the whole body has
        /// been read.
        /// </summary>
        protected readonly List<Action> Rules = new List<Action>();
        protected string GroupMessage { get; set; } = string.Empty;
        protected GametParserResult Result;
        protected readonly bool _isSecn1;
        /// <summary>
        /// Text not yet consumed, which Parse returns for the next decoder.
        /// </summary>
        private string RemainMessage { get; set; }
        public IChunkDecoder<GametParserResult> NextChunk { get; }
        public bool IsRequired { get; }
        private readonly ErrorCode _notFoundGroupIdErrorCode;


        protected MultilineGametChunkDecoder(ErrorCode code, bool isRequired, IChunkDecoder<GametParserResult> nextChunk, bool isSecn1 = false)
        {
            _notFoundGroupIdErrorCode = code;
            IsRequired = isRequired;
            NextChunk = nextChunk;
            _isSecn1 = isSecn1;
        }

        public string Parse(GametParserResult gametParserResult, string message)
        {
            Result = gametParserResult;
            try
            {
                return RetrieveId(message)
                    .RetrieveBody()
                    .Validate()
                    .RemainMessage;
            }
            catch (ParserStopException)
            {
                return RemainMessage;
            }
        }

        #region Rule-Methods

        private MultilineGametChunkDecoder RetrieveId(string message)
        {
            // The pattern is not anchored, so the id may follow other text, and a trailing space
            // is consumed with it.
            var regex = new Regex($"({GetIdRegexString()} ?)", RegexOptions.Compiled);
            var match = regex.Match(message);
            // This is right only when the id starts the message, and SetUnrecognizedPart
            // recomputes it when text comes before the id.
            RemainMessage = message.Substring(match.Length);
            return match.Groups.Count <= 1
                ? StopDecoder()
                : SetUnrecognizedPart(message);
        }

        private MultilineGametChunkDecoder SetUnrecognizedPart(string message)
        {
            // Group 1 lazily captures any text before the first id, newlines included, and group 3
            // is the id itself.
            var regex = new Regex($"^((.|\\n)*?)({GetIdRegexString()} ?)", RegexOptions.Compiled);
            var matchRemainIdPart = regex.Match(message);

            if (matchRemainIdPart.Groups[1].Value.Length > 0)
            {
                var remainIdPart = matchRemainIdPart.Groups[1].Value;
                // For a SECN 1 decoder, a SECN II marker before the id keeps the whole message for
                // the next decoder, and StopDecoder throws, so the lines below are not reached.
                if (_isSecn1 && remainIdPart.Contains("SECN II"))
                {
                    RemainMessage = message;
                    StopDecoder();
                }
                // The skipped text is located by its last occurrence in the raw message to give
                // the error position.
                var startIndex = Result.RawMessage.LastIndexOf(remainIdPart, StringComparison.Ordinal);
                // A pending required error from an earlier decoder lends its code to this skipped
                // text, and otherwise the text is reported as an incorrect part.
                Result.Errors.Add(new ErrorInfo(remainIdPart, startIndex,
                    Result.LastErrorInfo?.IsRequired == true ? Result.LastErrorInfo.Code : ErrorCode.IncorrectPartOfMessage));
                RemainMessage = message.Substring(matchRemainIdPart.Length);
                Result.LastErrorInfo = null;
            }
            else if (matchRemainIdPart.Groups[1].Value.Length == 0
                     && Result.LastErrorInfoIsRequired)
            {
                Result.Errors.Add(new ErrorInfo(string.Empty, code: Result.LastErrorInfo.Code));
                Result.LastErrorInfo = null;
            }

            // The id check is queued rather than run now, so it takes place in Validate after the
            // body is parsed.
            Rules.Add(() => IdRules.Rule(Result, matchRemainIdPart.Groups[3].Value));
            return this;
        }

        private MultilineGametChunkDecoder StopDecoder()
        {
            // The miss is reported right away only when a required error is already pending and
            // this group is required too. Otherwise it is just remembered in LastErrorInfo.
            if (Result.LastErrorInfoIsRequired && IsRequired)
                Result.Errors.Add(new ErrorInfo(code: _notFoundGroupIdErrorCode));
            if (Result.LastErrorInfo is null || !Result.LastErrorInfo.IsRequired)
                Result.LastErrorInfo = new LastErrorInfo(_notFoundGroupIdErrorCode, IsRequired);
            // This method never returns normally, and its return type only lets the ternary in
            // RetrieveId compile.
            throw new ParserStopException();
        }

        private MultilineGametChunkDecoder RetrieveBody()
        {
            var lines = RetrieveLinesBeforeNextGroup().ToArray();
            for (var i = 0; i < lines.Length; i++)
                ParseLine(lines[i], i);
            return this;
        }

        private IEnumerable<string> RetrieveLinesBeforeNextGroup()
        {
            var lines = new List<string>();
            // Only a newline-terminated first line matches, so a last line without a newline is
            // never consumed.
            var regex = new Regex("^(.*\\r?\\n)", RegexOptions.Compiled);
            var line = regex.Match(RemainMessage).Value;

            // A line stays in this body while it has no colon and no SECN, and either one ends the
            // body.
            bool IsLastLine() => !line.Contains(':') && line.IndexOf("SECN", StringComparison.Ordinal) == -1;

            if (line.Length == 0)
            {
                Result.Errors.Add(new ErrorInfo(ErrorCode.GametGroupBodyNotFound));
                return lines;
            }

            // The local function reads the current line, so each pass tests the newly matched
            // line.
            while (IsLastLine() && line.Length > 0)
            {
                GroupMessage += line;
                lines.Add(line);
                RemainMessage = RemainMessage.Substring(line.Length);
                line = regex.Match(RemainMessage).Value;
            }

            return lines;
        }

        private MultilineGametChunkDecoder Validate()
        {
            Rules.ForEach(rule => rule());
            return this;
        }

        #endregion

        #region Abstract-Methods

        /// <summary>
        /// Called once per body line with its zero-based position.
        /// </summary>
        protected abstract void ParseLine(string line, int index);
        protected abstract string GetIdRegexString();

        #endregion
    }
}
