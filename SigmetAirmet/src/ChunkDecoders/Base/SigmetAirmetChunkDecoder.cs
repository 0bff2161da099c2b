using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using SigmetAirmet.ParserResult;
using SigmetAirmet.Utils;
using LastErrorInfo = AbstractParser.LastErrorInfo;

namespace SigmetAirmet.ChunkDecoders.Base
{
    /// <summary>
    /// General class for implementation all SIGMET/AIRMET decoders.
    /// </summary>
    public abstract class SigmetAirmetChunkDecoder : IChunkDecoder<SigmetAirmetResultParser>
    {
        /// <summary>
        /// Separator between groups: a space, a line break, or spaces before a line break. It has
        /// exactly one capture group, which the group indexes of the decoders count.
        /// </summary>
        protected const string Delimiter = "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)";

        /// <summary>
        /// Error code when group has not found.
        /// </summary>
        private readonly ErrorCode _notFoundGroupErrorCode;

        /// <summary>
        /// Rules for validation of decoded values.
        /// </summary>
        protected readonly ICollection<Action> Rules;

        /// <summary>
        /// Decoded message as group.
        /// </summary>
        protected IList<Group> Groups;

        /// <summary>
        /// Parser result for setting error if is null.
        /// </summary>
        [ThreadStatic]
        protected static SigmetAirmetResultParser Result;

        /// <summary>
        /// Flag for continuing decoding process.
        /// </summary>
        public bool IsRequired { get; }

        /// <summary>
        /// Next chunk decoder.
        /// </summary>
        public IChunkDecoder<SigmetAirmetResultParser> NextChunk { get; protected set; }

        /// <summary>
        /// Message without decoded chunk.
        /// </summary>
        protected string RemainMessage { get; set; }

        /// <summary>
        /// Group message for decode validation or validity period.
        /// </summary>
        protected string GroupMessage { get; set; }

        /// <summary>
        /// Decoder type.
        /// </summary>
        private string DecoderType => GetType().Name;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="isRequired">Flag for continuing decoding process.</param>
        /// <param name="notFoundGroupErrorCode">Error code when group has not found.</param>
        /// <param name="nextChunk">Next chunk decoder.</param>
        protected SigmetAirmetChunkDecoder(
            bool isRequired, ErrorCode notFoundGroupErrorCode, IChunkDecoder<SigmetAirmetResultParser> nextChunk)
        {
            IsRequired = isRequired;
            _notFoundGroupErrorCode = notFoundGroupErrorCode;
            NextChunk = nextChunk;
            Rules = new List<Action>();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="isRequired">Flag for continuing decoding process.</param>
        /// <param name="nextChunk">Next chunk decoder.</param>
        protected SigmetAirmetChunkDecoder(bool isRequired, IChunkDecoder<SigmetAirmetResultParser> nextChunk)
        {
            IsRequired = isRequired;
            NextChunk = nextChunk;
            Rules = new List<Action>();
        }

        /// <summary>
        /// Regular expression for decoder.
        /// </summary>
        private Lazy<Regex> Regex => new Lazy<Regex>(() => new Regex(GetBodyRegexString(), RegexOptions.Compiled));

        /// <summary>
        /// Parse current chunk.
        /// </summary>
        /// <param name="parserResult">SIGMET/AIRMET parser result.</param>
        /// <param name="message">Current message for decode.</param>
        /// <returns>Remain message.</returns>
        public string Parse(SigmetAirmetResultParser parserResult, string message)
        {
            // Result is thread-static, so it is shared by every decoder instance on the same thread
            // and each Parse on that thread overwrites it; decoders in the chain all write to the
            // last result passed in on their thread.
            Result = parserResult;

            // A parser keeps its first decoders, so rules left by a stop in an earlier message
            // must not run again on this one.
            Rules.Clear();

            // When this decoder does not apply to the message type, the chain is redirected and
            // the message is passed on unchanged.
            if (!DecoderHelper.CheckNextDecoderByDecoderType(DecoderType, parserResult.MsgType))
            {
                NextChunk = DecoderHelper.GetNextChunk(DecoderType);
                return message;
            }

            ProcessErrorsOfCancelAndTestMsg();

            SetGroups(message);

            if (CheckRequireAndCountOfGroups())
            {
                SetRemainMessage(message).SetGroupMessage();
            }
            else
            {
                return message;
            }

            if (!CheckGroupsCount())
            {
                return RemainMessage;
            }

            return CheckRemainMsgBeforeGroup().SetValues().Validate().RemainMessage;
        }

        /// <summary>
        /// Get regular expression for decoder.
        /// </summary>
        /// <returns>Regular expression.</returns>
        protected abstract string GetBodyRegexString();

        /// <summary>
        /// Set values to result.
        /// </summary>
        /// <returns>Current decoder.</returns>
        protected abstract SigmetAirmetChunkDecoder SetValues();

        /// <summary>
        /// Set group message.
        /// </summary>
        private void SetGroupMessage()
        {
            if (Groups.Count == 1)
            {
                GroupMessage = string.Empty;
                return;
            }

            // GroupMessage is the match without the skipped leading text in group 1, so rules see
            // only the chunk itself.
            GroupMessage = Groups[0].Value;
            if (Groups[1].Value.Length > 0)
            {
                GroupMessage = GroupMessage.Replace(Groups[1].Value, string.Empty);
            }
        }

        /// <summary>
        /// Set decoded groups.
        /// </summary>
        /// <param name="message">Current message for decode.</param>
        private void SetGroups(string message)
        {
            // A failed match still yields a single group, group 0, with an empty value, so a count
            // of one means "not found".
            Groups = Regex.Value.Match(message).Groups.Cast<Group>().ToList();
        }

        /// <summary>
        /// Set error for required decoder and empty message.
        /// </summary>
        /// <returns>Check 1 element in groups count.</returns>
        private bool CheckRequireAndCountOfGroups()
        {
            // Optional decoders and successful matches pass; only a required decoder with no match
            // reports an error.
            if (Groups.Count != 1 || !IsRequired) return true;
            // An earlier error is kept; only the first failure is recorded.
            if (Result.LastErrorInfo == null)
                Result.LastErrorInfo = new LastErrorInfo(_notFoundGroupErrorCode, true);
            return false;
        }

        /// <summary>
        /// Check 1 element in groups count.
        /// </summary>
        /// <returns>Flag of groups count checking.</returns>
        private bool CheckGroupsCount()
        {
            // With no match, only decoders listed as not using groups go on to set values; others
            // return the remaining text as is.
            return Groups.Count != 1 || DecoderHelper.IsDecoderWithoutUsingOfGroups(DecoderType);
        }

        /// <summary>
        /// Set remain message after extracting.
        /// </summary>
        /// <param name="message">Current message for decode.</param>
        /// <returns>Current decoder.</returns>
        private SigmetAirmetChunkDecoder SetRemainMessage(string message)
        {
            // Removes the matched chunk together with all text before it.
            RemainMessage = Regex.Value.Replace(message, string.Empty);
            // If the replace leaves nothing while the match was not empty, the message is rebuilt
            // by cutting only the matched text.
            if (RemainMessage == string.Empty && Groups[0].Value != string.Empty)
            {
                RemainMessage = message.Replace(Groups[0].Value, string.Empty);
            }

            Result.DecodedInfo.RemainMsg = RemainMessage;
            return this;
        }

        /// <summary>
        /// Handling validation.
        /// </summary>
        /// <returns>Current decoder.</returns>
        private SigmetAirmetChunkDecoder Validate()
        {
            // Rules run once and are then cleared, so deferred checks do not repeat on a later
            // Parse of the same instance.
            foreach (var rule in Rules) rule.Invoke();
            Rules.Clear();
            return this;
        }

        /// <summary>
        /// Check that the remain message is not empty.
        /// </summary>
        /// <returns>Current decoder.</returns>
        private SigmetAirmetChunkDecoder CheckRemainMsgBeforeGroup()
        {
            // With an error already present, it is attached to the groups instead of judging the
            // text before the match.
            if (Result.LastErrorInfo != null)
            {
                DecoderHelper.InsertLastError(Groups, Result);
                return this;
            }

            DecoderHelper.ProcessingMsgBeforeGroup(Groups, Result, DecoderType, _notFoundGroupErrorCode, IsRequired);
            return this;
        }

        /// <summary>
        /// Handling errors of cancel or test SIGMET/AIRMET msg.
        /// </summary>
        private void ProcessErrorsOfCancelAndTestMsg()
        {
            // Only the phenomenon description decoders look for cancel or test markers in the text
            // left so far.
            if (DecoderType != "SigmetDescriptionPhenomenonChunkDecoder"
                && DecoderType != "AirmetDescriptionPhenomenonChunkDecoder") return;
            var remainMsg = Result.DecodedInfo.RemainMsg;
            // Empty or whitespace-only leftovers are skipped.
            if (remainMsg.Trim().Length <= 0) return;
            if (DecoderHelper.HasCancelDescriptors(remainMsg))
            {
                // This overwrites any earlier error.
                Result.LastErrorInfo = new LastErrorInfo(ErrorCode.SigmetAirmetCancelMsgInvalidFormat, true);
            }
        }
    }
}
