/*
 * Decodes one group of a message as a step in a chain of decoders that share a GametParserResult
 * and pass on the text they leave unconsumed. Parse runs a fixed sequence: find the group's
 * identifier, strip an optional period with the time decoder, match the body pattern and hand its
 * groups to the subclass, parse a location, then run the rules collected in Rules. Each step cuts
 * what it consumed from the front of RemainMessage, so later steps see only the text after it. A
 * missing identifier or body goes through StopDecoder, which records the error state on the result
 * and throws ParserStopException; Parse catches it and returns the text not yet consumed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.Utils;
using AbstractParser.ChunkDecoder;
using AbstractParser.Extensions;
using Gamet.ChunkDecoders.Common;
using Gamet.ChunkDecoders.Secn2;
using Gamet.Rules;
using Gamet.Rules.Common;

namespace Gamet.Base
{
    public abstract class GametChunkDecoder : IChunkDecoder<GametParserResult>
    {
        /// <summary>
        /// Index of the capture holding the text before the identifier, in the pattern
        /// SetUnrecognizedPart builds.
        /// </summary>
        private const int NotRecognizedPartBeforeIdIndex = 1;
        /// <summary>
        /// Index of the capture holding the line before the body, in the pattern RetrieveGroups
        /// uses for decoders without an identifier.
        /// </summary>
        private const int NotRecognizedPartBeforeBodyIndex = 1;
        /// <summary>
        /// Run by Validate in the order added. Subclasses add theirs in the constructor and
        /// SetUnrecognizedPart adds the identifier rule, so all of them run after SetValues has
        /// filled the model.
        /// </summary>
        protected readonly List<Action> Rules;
        /// <summary>
        /// Set at the start of Parse; every step reads and writes this shared result.
        /// </summary>
        protected GametParserResult Result;
        private readonly ErrorCode _badBodyGroupErrorCode;
        private readonly ErrorCode _notFoundGroupIdErrorCode;

        protected GametChunkDecoder(ErrorCode notFoundGroupIdErrorCode, ErrorCode badBodyGroupErrorCode, bool isRequired, IChunkDecoder<GametParserResult> nextChunk)
        {
            IsRequired = isRequired;
            _badBodyGroupErrorCode = badBodyGroupErrorCode;
            _notFoundGroupIdErrorCode = notFoundGroupIdErrorCode;
            NextChunk = nextChunk;
            Rules = new List<Action>();
        }

        /// <summary>
        /// Text the body pattern matched. Rules read it at Validate time, and the location step
        /// reads it too.
        /// </summary>
        protected string GroupMessage { get; set; }
        /// <summary>
        /// Text still to decode. Each step removes what it consumed from the front, and Parse
        /// returns it.
        /// </summary>
        protected string RemainMessage { get; set; }

        protected abstract string GetIdRegexString();

        protected abstract string GetBodyRegexString();

        protected abstract GametChunkDecoder SetValues(IList<Group> groups);

        protected abstract IHaveLocation ModelWithLocation { get; }

        protected abstract IHaveTime ModelWithTime { get; }


        protected virtual bool HasId
        {
            get { return true; }
        }

        /// <summary>
        /// Built anew on every access; a subclass returns null to skip the time step.
        /// </summary>
        protected virtual IChunkDecoder<GametParserResult> TimeDecoder
        {
            get { return new TimeChunkDecoder(ModelWithTime); }
        }

        protected virtual IChunkDecoder<GametParserResult> LocationDecoder
        {
            get
            {
                // Location rules see the matched body plus the first line of what remains as their
                // group text.
                return new LocationChunkDecoder(ModelWithLocation,GroupMessage + new StringReader(RemainMessage).ReadLine());
            }
        }

        /// <summary>
        /// Each access wraps a new Lazy, so the body pattern is compiled again whenever it is read.
        /// </summary>
        private Lazy<Regex> Regex
        {
            get { return new Lazy<Regex>(() => new Regex(GetBodyRegexString(), RegexOptions.Compiled)); }
        }

        public IChunkDecoder<GametParserResult> NextChunk { get; }
        public bool IsRequired { get; }

        public string Parse(GametParserResult gametParserResult, string message)
        {
            try
            {
                return
                    SetParserResult(gametParserResult)
                        .RetrieveId(message)
                        .RetrieveTime()
                        .RetrieveBody()
                        .RetrieveLocation()
                        .Validate()
                        .RemainMessage;
            }
            catch (ParserStopException)
            {
                // After a stop, RemainMessage holds the text the failing step started with,
                // because a failed match has length zero and cuts nothing.
                return RemainMessage;
            }
        }

        private GametChunkDecoder RetrieveId(string message)
        {
            // One space after the identifier is consumed with it; for an identifier "MTW:", the
            // text "MTW: 06/09 ..." leaves "06/09 ...".
            Match match = new Regex("(" + GetIdRegexString() + " ?)", RegexOptions.Compiled)
                .Match(message);
            // The cut is by match length from the front. When text precedes the identifier,
            // SetUnrecognizedPart replaces this with the text after the identifier.
            RemainMessage = message.Substring(match.Length);
            // A failed match has only group 0, so a count of one means the id is missing.
            if (match.Groups.Count <= 1)
            {
                return StopDecoder(_notFoundGroupIdErrorCode, IsRequired);
            }
            return SetUnrecognizedPart(message);
        }

        private GametChunkDecoder SetUnrecognizedPart(string message)
        {
            // Lazily captures everything before the first identifier, line breaks included; group
            // 3 is the identifier with its optional trailing space.
            Match result = new Regex("^((.|\\n)*?)(" + GetIdRegexString() + " ?)", RegexOptions.Compiled)
                .Match(message);
            // Leading text is reported as an error at its last position in the raw message. A
            // pending required error from an earlier decoder lends its code, otherwise the generic
            // code is used, and the pending error is then cleared.
            if (result.Groups[NotRecognizedPartBeforeIdIndex].Value.Length > 0 && HasId)
            {
                var errorString = result.Groups[NotRecognizedPartBeforeIdIndex].Value;
                int index = Result.RawMessage.LastIndexOf(errorString, StringComparison.Ordinal);
                ErrorCode code = Result.LastErrorInfoIsRequired ? Result.LastErrorInfo.Code : ErrorCode.IncorrectPartOfMessage;
                Result.Errors.Add(new ErrorInfo(errorString, index, code));
                RemainMessage = message.Substring(result.Length);
                Result.LastErrorInfo = null;
            }
            else if (result.Groups[NotRecognizedPartBeforeIdIndex].Value.Length == 0 && Result.LastErrorInfoIsRequired && HasId)
            {
                Result.Errors.Add(new ErrorInfo(string.Empty, Constants.WithoutIndex, Result.LastErrorInfo.Code));
                Result.LastErrorInfo = null;
            }
            if (HasId)
            {
                // The closure keeps the match, so the identifier rule sees it when Validate runs.
                Rules.Add(() => IdRules.Rule(Result, result.Groups[3].Value));
            }

            return this;
        }

        /// <summary>
        /// Adds an error only when the result reports a pending required error and this decoder is
        /// required. Otherwise it records this code as pending, unless a required error is already
        /// pending, so an optional one never overwrites it. It always ends by throwing.
        /// </summary>
        private GametChunkDecoder StopDecoder(ErrorCode code, bool isRequired)
        {
            if (Result.LastErrorInfoIsRequired & isRequired)
            {
                Result.Errors.Add(new ErrorInfo(string.Empty, Constants.WithoutIndex, code));
            }

            if (Result.LastErrorInfo == null || !Result.LastErrorInfo.IsRequired)
            {
                Result.LastErrorInfo = new LastErrorInfo(code, isRequired);
            }
            throw new ParserStopException();
        }

        private GametChunkDecoder RetrieveTime()
        {
            // The period is removed before the body is matched, so body patterns anchored with ^
            // see the text after it.
            if (TimeDecoder != null)
            {
                RemainMessage = TimeDecoder.Parse(Result, RemainMessage);
            }
            return this;
        }

        private GametChunkDecoder RetrieveBody()
        {
            IList<Group> groups;
            return RetrieveGroups(RemainMessage, out groups)
                .CheckGroups(groups.Count)
                .SetValues(groups);
        }

        private GametChunkDecoder CheckGroups(int groupsCount)
        {
            // A single group means the body pattern failed and only group 0 is left. That stops
            // the decoder with the bad-body code, marked as required.
            if (groupsCount != 1)
            {
                return this;
            }
            return StopDecoder(_badBodyGroupErrorCode, true);
        }

        private GametChunkDecoder RetrieveLocation()
        {
            // A body containing AREA has its location parsed from that word on, and the text
            // returned is not kept. The remaining text is then offered to the location decoder as
            // well.
            if(ModelWithLocation != null && GroupMessage.Contains("AREA"))
            {
                string locationMessage = GroupMessage.Substring(GroupMessage.IndexOf("AREA"));
                LocationDecoder.Parse(Result, locationMessage);
            }
            if (LocationDecoder != null)
            {
                RemainMessage = LocationDecoder.Parse(Result, RemainMessage);
            }

            return this;
        }

        private GametChunkDecoder SetParserResult(GametParserResult gametParserResult)
        {
            Result = gametParserResult;
            return this;
        }

        private GametChunkDecoder RetrieveGroups(string message, out IList<Group> groups)
        {
            RemainMessage = message;
            // A decoder without an identifier reports the one line directly before the body (.
            // stops at a line break) at its first position in the raw message. It then removes
            // that line so the body can be matched at the front.
            if (!HasId)
            {
                string notRecognized = new Regex(
                    @"^(.+\r?\n)(" + GetBodyRegexString() + ")",
                    RegexOptions.Compiled)
                    .Match(message)
                    .Groups[NotRecognizedPartBeforeBodyIndex].Value;
                if (notRecognized.Length > 0)
                {
                    int index = Result.RawMessage.IndexOf(notRecognized, StringComparison.Ordinal);
                    ErrorCode code = Result.LastErrorInfoIsRequired ? Result.LastErrorInfo.Code : ErrorCode.IncorrectPartOfMessage;
                    Result.Errors.Add(new ErrorInfo(notRecognized, index, code));
                    RemainMessage = RemainMessage.ReplaceFirst(notRecognized, string.Empty);
                    Result.LastErrorInfo = null;
                }
            }
            // The match is not anchored, but RemainMessage is cut by the match length from its
            // front.
            Match match = Regex.Value.Match(RemainMessage);
            // For the freezing-level decoder only, the identifier pattern and a space are prefixed
            // to GroupMessage.
            GroupMessage = this.GetType() == typeof(FreezingLevelChunkDecoder) ?
                GetIdRegexString() + " " + match.Value 
            : match.Value;
            RemainMessage = RemainMessage.Substring(match.Length);
            groups = match.Groups.Cast<Group>().ToList();
            return this;
        }

        private GametChunkDecoder Validate()
        {
            // Reached only if no earlier step threw, so a stop skips every rule.
            Rules.ForEach(rule => rule.Invoke());
            return this;
        }
    }
}
