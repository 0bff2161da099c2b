/*
 * Parses a raw message by walking a chain of chunk decoders that starts at HeaderChunkDecoder.
 * Each decoder takes its group from the front of the text and passes the rest to its NextChunk.
 * All decoders share one AirepParserResult, which is created anew on each Parse call. After the
 * chain finishes, error codes whose text is blank are swapped for their "not found" codes.
 */
using System.Collections.Generic;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using AbstractParser.Interfaces;
using Airep.Base;
using Airep.ChunkDecoders;

namespace Airep
{
    public class AirepParser : IParse
    {
        private AirepParserResult _result;
        private string _remainMessage;
        private readonly AirepChunkDecoderBase _firstDecoder = new HeaderChunkDecoder();
        /// <summary>
        /// A stop with one of these codes does not end parsing: HandleParsing gives the next
        /// decoder the same unconsumed text, and that error is not added to the result.
        /// </summary>
        private readonly List<ErrorCode> _notRequiredGroups = new List<ErrorCode>
        {
           ErrorCode.AirepAircraftLocationInvalidBody,
           ErrorCode.AirepFlightLevelOrHeightInvalid
        };

        public ParserResult Parse(string rawMessage)
        {
            _result = new AirepParserResult(rawMessage);

            _remainMessage = rawMessage;

            try
            {
                // Any other stop unwinds the whole recursion to here, so decoders after the
                // failing one never run.
                IterateChunkChain(_firstDecoder, _remainMessage);
            }
            catch (ParserStopException parserStopException)
            {
                _result.Errors.Add(parserStopException.ErrorInfo);
            }

            PrepareGroupMessage();

            return _result;
        }

        /// <summary>
        /// Recurses along NextChunk and feeds each decoder the text the previous one left. A null
        /// decoder ends the walk and stores the leftover text.
        /// </summary>
        private AirepParser IterateChunkChain(IChunkDecoder<AirepParserResult> decoder, string message)
        {
            return decoder != null 
                ? IterateChunkChain(decoder.NextChunk, HandleParsing(decoder, message))
                : SetRemainMessage(message);
        }

        private AirepParser SetRemainMessage(string remainMessage)
        {
            _remainMessage = remainMessage;
            return this;
        }

        private string HandleParsing(IChunkDecoder<AirepParserResult> decoder, string message)
        {
            try
            {
                return decoder.Parse(_result, message);
            }
            catch (ParserStopException parserStopException)
            {
                if (_notRequiredGroups.Contains(parserStopException.ErrorInfo.Code))
                {
                    return message;
                }

                throw;
            }
        }

        private void PrepareGroupMessage()
        {
            foreach (var error in _result.Errors)
            {
                // Text made only of spaces and line breaks counts as blank, such as the empty text
                // StopParsing reports when nothing is left.
                if (System.Text.RegularExpressions.Regex.Replace(error.Text, @"(\n|\r| )+", string.Empty).Length == 0
                    && Utils.Utils.GroupsErrorsPossibleReplacement.TryGetValue(error.Code, out var replacement))
                {
                    error.ModifyErrorCode(replacement);
                }
            }
        }}
}
