/*
 * Parses a wind shift warning by passing the message through a linked chain of chunk decoders that
 * starts at the header decoder, with each decoder taking the text the previous one left. When the
 * chain ends normally, the parser-level rules run. A cancel line stops the chain early, and its
 * remainder goes to the finish decoder instead. Afterwards, errors whose text is only whitespace
 * get their "not found" codes.
 */
using AbstractParser;
using AbstractParser.ChunkDecoder;
using AbstractParser.Interfaces;
using AbstractParser.Utils;
using System.Text.RegularExpressions;
using WindShiftWarnings.Base;
using WindShiftWarnings.ChunkDecoders;
using WindShiftWarnings.Utils;

namespace WindShiftWarnings
{
    public class WindShiftWarningParser : IParse
    {
        private readonly WindShiftWarningsDecoderBase _firstDecoder = new HeaderChunkDecoder();
        /// <summary>
        /// These fields are replaced at the start of every Parse call, so one instance handles one
        /// message at a time.
        /// </summary>
        private WindShiftWarningParserResult _result;
        private string _remainMessage;

        /// <summary>
        /// Метод для запуска разбора Сводки об изменении направления ветра
        /// </summary>
        /// <param name="rawMessage">Необработанная строка с информацией о прогнозе ЛШ.</param>
        /// <returns>Возвращает результат разбора Сводки об изменении напралвения ветра.</returns>
        public ParserResult Parse(string rawMessage)
        {
            _result = new WindShiftWarningParserResult(rawMessage);
            _remainMessage = rawMessage;

            try
            {
                IterateChunkChain(_firstDecoder, _remainMessage);
            }
            catch (ParserStopException exception)
            {
                // UserCode stops rethrown by HandleParsing arrive here, with the unparsed
                // remainder as the error's text.
                _remainMessage = new FinishChunkDecoder().Parse(_result, exception.ErrorInfo.Text);
            }

            ParserUtils.DeleteUnrecognizedZczcErrorIfExist(_result);

            PrepareGroupMessage();

            return _result;
        }

        private WindShiftWarningParser IterateChunkChain(IChunkDecoder<WindShiftWarningParserResult> decoder,
            string message)
        {
            if (decoder != null)
            {
                // The recursion goes one level deeper for each decoder, and each step passes on
                // the text left by the current decoder.
                return IterateChunkChain(decoder.NextChunk, HandleParsing(decoder, message));
            }

            return ValidateParserRules();
        }

        private WindShiftWarningParser ValidateParserRules()
        {
            Rules.ParserRules.AllRules(_result);

            return this;
        }

        private string HandleParsing(IChunkDecoder<WindShiftWarningParserResult> decoder,
            string message)
        {
            try
            {
                return decoder.Parse(_result, message);
            }
            catch (ParserStopException exception) when (exception.ErrorInfo.Code == ErrorCode.UserCode)
            {
                throw;
            }
            catch (ParserStopException)
            {
                // ignored
            }

            return message;
        }

        private void PrepareGroupMessage()
        {
            foreach (ErrorInfo error in _result.Errors)
            {
                if (Regex.Replace(error.Text, @"(\n|\r| )+", string.Empty, RegexOptions.Compiled).Length == 0
                && Utils.Utils.GroupsErrorsPossibleReplacement.TryGetValue(error.Code, out ErrorCode newErrorCode))
                {
                    error.ModifyErrorCode(newErrorCode);
                }
            }
        }
    }
}
