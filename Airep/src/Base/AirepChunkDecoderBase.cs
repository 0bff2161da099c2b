/*
 * One link of the decoder chain. Parse binds the shared result, matches the derived class's
 * anchored regex at the front of the text, and stops parsing if nothing matched. It then lets the
 * derived class copy groups into the result, runs the rules added by its constructor, and returns
 * the unmatched tail. Failing rules only add errors, and only a missing body throws.
 */
using AbstractParser;
using AbstractParser.ChunkDecoder;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Airep.Base
{
    public abstract class AirepChunkDecoderBase : IChunkDecoder<AirepParserResult>
    {
        /// <summary>
        /// The code thrown, together with the whole unconsumed text, when the body regex finds no
        /// match.
        /// </summary>
        private readonly ErrorCode _badBodyGroupErrorCode;

        /// <summary>
        /// Rebound on every Parse call; derived SetValues and the rules read and write through it.
        /// </summary>
        protected AirepParserResult Result;
        protected readonly List<Action> Rules = new List<Action>();

        protected AirepChunkDecoderBase(IChunkDecoder<AirepParserResult> nextChunk, bool isRequired, ErrorCode badBodyGroupErrorCode)
        {
            _badBodyGroupErrorCode = badBodyGroupErrorCode;
            NextChunk = nextChunk;
            IsRequired = isRequired;
        }

        #region Private properties

        private string RemainMessage { get; set; }
        protected string GroupMessage { get; private set; }
        private Lazy<Regex> Regex => new Lazy<Regex>(() => new Regex(GetBodyRegexString(), RegexOptions.Compiled));

        #endregion

        #region IChunkDecoder implementation

        public IChunkDecoder<AirepParserResult> NextChunk { get; }
        public bool IsRequired { get; }

        public string Parse(AirepParserResult parserAirepParserResult, string message)
        {
            return SetParserResult(parserAirepParserResult)
                .RetrieveBody(message)
                .Validate()
                .RemainMessage;
        }

        #endregion

        protected abstract string GetBodyRegexString();

        protected abstract AirepChunkDecoderBase SetValues(IList<Group> groups);

        private AirepChunkDecoderBase SetParserResult(AirepParserResult parserAirepParserResult)
        {
            Result = parserAirepParserResult;

            return this;
        }

        private AirepChunkDecoderBase RetrieveBody(string message)
        {
            return RetrieveGroups(message, out var groups)
                .CheckGroups(groups.Count, RemainMessage)
                .SetValues(groups);
        }

        private AirepChunkDecoderBase RetrieveGroups(string message, out IList<Group> groups)
        {
            var match = Regex.Value.Match(message);
            GroupMessage = match.Value;
            RemainMessage = message.Substring(match.Length);
            groups = match.Groups.Cast<Group>().ToList();

            return this;
        }

        private AirepChunkDecoderBase CheckGroups(int groupsCount, string remainMessage)
        {
            // The code treats a count of 1, only group 0, as no match. In that case match.Length
            // is 0, so RemainMessage is the whole input and becomes the error text.
            if (groupsCount != 1)
            {
                return this;
            }

            return StopParsing(remainMessage, _badBodyGroupErrorCode);
        }

        private AirepChunkDecoderBase StopParsing(string message, ErrorCode code)
        {
            // Empty leftover text gets index -1; otherwise the error points at the last place the
            // leftover text occurs in the raw message.
            var textIndex = string.IsNullOrEmpty(message)
                ? -1
                : Result.RawMessage.LastIndexOf(message, StringComparison.Ordinal);

            throw new ParserStopException(new ErrorInfo(message, textIndex, code));
        }

        private AirepChunkDecoderBase Validate()
        {
            // Rules run in the order they were added and after SetValues, so they can read the
            // model that was just set.
            Rules.ForEach(rule =>
            {
                rule.Invoke();
            });

            return this;
        }
    }
}
