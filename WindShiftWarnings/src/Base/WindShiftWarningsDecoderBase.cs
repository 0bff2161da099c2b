/*
 * Runs the shared flow for one chunk of a wind shift warning: Parse stores the shared result,
 * matches the chunk's body regex at the start of the message, and records any skipped text as an
 * error. It then hands the captured groups to the subclass's SetValues, runs its rules, and
 * returns the rest of the message for the next decoder. A missing body stops parsing by exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.Utils;
using AbstractParser.ChunkDecoder;

namespace WindShiftWarnings.Base
{
    public abstract class WindShiftWarningsDecoderBase : IChunkDecoder<WindShiftWarningParserResult>
    {
        private readonly ErrorCode _badBodyGroupErrorCode;
        /// <summary>
        /// Subclass checks, run by Validate in insertion order after SetValues, so they can read
        /// values already stored in Result.
        /// </summary>
        protected readonly List<Action> Rules = new List<Action>();
        protected WindShiftWarningParserResult Result;

        protected WindShiftWarningsDecoderBase(IChunkDecoder<WindShiftWarningParserResult> nextChunk, bool isRequired,
            ErrorCode badBodyGroupErrorCode)
        {
            _badBodyGroupErrorCode = badBodyGroupErrorCode;
            NextChunk = nextChunk;
            IsRequired = isRequired;
        }

        protected string RemainMessage { get; set; }

        protected string GroupMessage { get; private set; }

        protected abstract string GetBodyRegexString();

        protected abstract WindShiftWarningsDecoderBase SetValues(IList<Group> groups);

        public IChunkDecoder<WindShiftWarningParserResult> NextChunk { get; }

        public bool IsRequired { get; }


        public string Parse(WindShiftWarningParserResult aerodromeWarningsParserResult, string message)
        {
            Result = aerodromeWarningsParserResult;

            RetrieveBody(message);

            Validate();

            return RemainMessage;
        }

        private void RetrieveBody(string message)
        {
            // The receiver call runs before its arguments are read, so RemainMessage is already
            // the text after the match.
            RetrieveGroups(message, out IList<Group> groups).CheckGroups(groups.Count, RemainMessage).SetValues(groups);
        }

        private WindShiftWarningsDecoderBase RetrieveGroups(string message, out IList<Group> groups)
        {
            // The lazy leading group captures any text before the body, which is why subclass
            // group indices start at 3. A failed match has an empty value and zero length, so the
            // whole message stays as the remainder.
            Match match =
                new Regex(@"^((.|\n)*?)" + GetBodyRegexString(),
                    RegexOptions.Compiled).Match(message);
            SetLastError(match.Groups[1].Value, message);
            GroupMessage = match.Value;
            RemainMessage = message.Substring(match.Length);
            groups = match.Groups.Cast<Group>().ToList();
            return this;
        }

        private void SetLastError(string unrecognizedPart, string message)
        {
            if (unrecognizedPart.Length == 0)
            {
                return;
            }

            // Skipped text reuses an earlier stored error code, or else is marked as an incorrect
            // part. Example: raw length 40 and message length 25 give index 15.
            ErrorCode code = Result.LastErrorInfo?.Code ?? ErrorCode.IncorrectPartOfMessage;

            // The message handed on is always the end of the raw message, so the skipped text
            // starts where the message does.
            int index = Result.RawMessage.Length - message.Length;

            Result.Errors.Add(new ErrorInfo(unrecognizedPart, index, code));
        }

        private WindShiftWarningsDecoderBase CheckGroups(int groupsCount, string remainMessage)
        {
            // A count of one means only the whole-match group exists, which the code treats as no
            // body found.
            if (groupsCount != 1)
            {
                return this;
            }

            return StopParsing(remainMessage, _badBodyGroupErrorCode);
        }

        private WindShiftWarningsDecoderBase StopParsing(string message, ErrorCode code)
        {
            // Only a required chunk records its code: the first one as LastErrorInfo, later ones
            // in Errors without a position. The exception is thrown either way.
            if (IsRequired)
            {
                if (Result.LastErrorInfo == null)
                {
                    Result.LastErrorInfo = new LastErrorInfo(code, IsRequired);
                }
                else
                {
                    Result.Errors.Add(new ErrorInfo(string.Empty, Constants.WithoutIndex, code));
                }
            }

            throw new ParserStopException(new ErrorInfo(message, Constants.WithoutIndex, code));
        }

        protected void Validate()
        {
            Rules.ForEach(rule => rule.Invoke());
        }
    }
}
