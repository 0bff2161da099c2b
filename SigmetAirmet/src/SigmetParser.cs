/*
 * Parses a SIGMET message. It strips one trailing '=', builds a SigmetResultParser, runs the
 * decoder chain that begins at the SIGMET type/country/bulletin decoder and passes each decoder's
 * leftover text to the next, and then applies the combination rules. A ParserStopException ends
 * the run, and its error is appended to the result. ParseWithCustomDecoders replaces the chain
 * with a caller-given decoder sequence and records the unconsumed text. Shared _result and
 * _message fields make each call overwrite the previous call's state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using AbstractParser.Extensions;
using AbstractParser.Interfaces;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.ChunkDecoders.Header.SigmetDecoders;
using SigmetAirmet.ParserResult;
using SigmetAirmet.Rules;

namespace SigmetAirmet
{
    public class SigmetParser : IParse
    {
        private SigmetAirmetResultParser _result;
        private string _message;
        private readonly Action _rule;
        private readonly SigmetAirmetChunkDecoder _firstChunkDecoder = new SigmetTypeCountryBulletinChunkDecoder();

        public SigmetParser()
        {
            // The rule is a closure over the fields, so Validate always sees the result and
            // message of the latest call.
            _rule = () => ParserCombinationRules.AllCombinationRules(_result, _message);
        }

        public AbstractParser.ParserResult Parse(string rawMessage)
        {
            // The message that is stored, and given to the result as its raw message, no longer
            // ends in '='.
            _message = PrepareMessageToParse(rawMessage);
            _result = new SigmetResultParser(_message);
            try
            {
                ExecuteParsing();
                Validate();
            }
            catch (ParserStopException e)
            {
                _result.Errors.Add(e.ErrorInfo);
            }

            return _result;
        }

        private static string PrepareMessageToParse(string rawMessage)
        {
            // Empty input is returned before indexing, because Length - 1 would be -1.
            if (rawMessage.Length == 0)
            {
                return rawMessage;
            }

            var index = rawMessage.Length - 1;
            // Only one terminating '=' is dropped, and only when it is the very last character.
            return rawMessage[index] != '=' ? rawMessage : rawMessage.Substring(0, index);
        }

        private void ExecuteParsing()
        {
            IterateChunkChain(_firstChunkDecoder, _message);
        }

        private void IterateChunkChain(
            IChunkDecoder<SigmetAirmetResultParser> decoder,
            string message)
        {
            // The text returned by this decoder is the input of the next one.
            var msg = decoder.Parse(_result, message);
            if (decoder.NextChunk != null)
            {
                // The chain ends at the first decoder without a NextChunk.
                IterateChunkChain(decoder.NextChunk, msg);
            }
        }

        public AbstractParser.ParserResult ParseWithCustomDecoders(
            string rawMessage,
            IEnumerable<SigmetAirmetChunkDecoder> decoders)
        {
            // This path does not remove a trailing '=' from the raw message.
            _result = new SigmetResultParser(rawMessage);
            _message = rawMessage;
            try
            {
                // Order matters: each decoder parses what the previous one left.
                _message = decoders.Aggregate(
                    _message,
                    (current, decoder) => decoder.Parse(_result, current));

                Validate();
            }
            catch (ParserStopException e)
            {
                _result.Errors.Add(e.ErrorInfo);
            }

            // If a decoder threw, _message was never reassigned and still holds the full raw
            // message. If only Validate threw, it holds the decoders' leftover text.
            _result.DecodedInfo.RemainMsg = _message;

            return _result;
        }

        private void Validate()
        {
            _rule();
        }
    }
}
