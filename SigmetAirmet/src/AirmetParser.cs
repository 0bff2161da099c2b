/*
 * Parses an AIRMET message. It strips one trailing '=' and creates an AirmetResultParser. It then
 * walks a linked chain of chunk decoders that starts at the type/country/bulletin decoder, where
 * each decoder consumes its part of the text and hands the rest to the next. Finally it runs the
 * combination rules. A ParserStopException from any decoder or rule ends the run, and its error is
 * appended to the result. ParseWithCustomDecoders runs a caller-given decoder sequence instead of
 * the chain. Both paths share the _result and _message fields, so concurrent calls on one instance
 * would overwrite each other's state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using AbstractParser.Enums;
using AbstractParser.Extensions;
using AbstractParser.Interfaces;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.ChunkDecoders.Header.AirmetDecoders;
using SigmetAirmet.ParserResult;
using SigmetAirmet.Rules;

namespace SigmetAirmet
{
    public class AirmetParser : IParse
    {
        private SigmetAirmetResultParser _result;
        private string _message;
        private readonly Action _rule;
        private readonly SigmetAirmetChunkDecoder _firstChunkDecoder = new AirmetTypeCountryBulletinChunkDecoder();

        public AirmetParser()
        {
            // The lambda reads _result and _message when it is invoked, not when it is built, so
            // it always checks the message of the current call.
            _rule = () => ParserCombinationRules.AllCombinationRules(_result, _message);
        }

        public AbstractParser.ParserResult Parse(string rawMessage)
        {
            _message = PrepareMessageToParse(rawMessage);
            _result = new AirmetResultParser(_message);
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
            // Empty input is returned as is, because the index below would otherwise be -1.
            if (rawMessage.Length == 0)
            {
                return rawMessage;
            }

            var index = rawMessage.Length - 1;
            // Only the last character is tested, so "ABC==" becomes "ABC=" and "ABC= " is left
            // unchanged.
            return rawMessage[index] != '=' ? rawMessage : rawMessage.Substring(0, index);
        }

        private void ExecuteParsing()
        {
            IterateChunkChain(_firstChunkDecoder, _message);
        }

        private AirmetParser IterateChunkChain(
            IChunkDecoder<SigmetAirmetResultParser> decoder,
            string message)
        {
            // Parse returns the text this decoder did not consume, and that remainder becomes the
            // input of the next decoder.
            var msg = decoder.Parse(_result, message);
            // Recursion stops at the first decoder whose NextChunk is null, so stack depth grows
            // with the length of the chain.
            if (decoder.NextChunk != null)
            {
                IterateChunkChain(decoder.NextChunk, msg);
            }

            return this;
        }

        public AbstractParser.ParserResult ParseWithCustomDecoders(
            string rawMessage,
            IEnumerable<SigmetAirmetChunkDecoder> decoders)
        {
            // Unlike Parse, this path keeps a trailing '=' in the raw message.
            _result = new AirmetResultParser(rawMessage);
            _message = rawMessage;
            try
            {
                // Decoders run in enumeration order, and each one receives the text left by the
                // one before it.
                _message = decoders.Aggregate(
                    _message,
                    (current, decoder) => decoder.Parse(_result, current));

                Validate();
            }
            catch (ParserStopException e)
            {
                _result.Errors.Add(e.ErrorInfo);
            }

            // If a decoder threw, the assignment above never completed, so RemainMsg holds the
            // whole raw message. If only Validate threw, RemainMsg holds what the decoders left.
            _result.DecodedInfo.RemainMsg = _message;

            return _result;
        }

        private void Validate()
        {
            _rule();
        }
    }
}
