using AbstractParser;
using AbstractParser.ChunkDecoder;
using AbstractParser.Extensions;
using AbstractParser.Interfaces;
using Gamet.Base;
using Gamet.Entities;
using Gamet.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Gamet.ChunkDecoders.Header;

namespace Gamet
{
    /// <summary>
    /// Parses one low-level area forecast bulletin. Instances hold per-call state in fields, so one
    /// instance must not parse two messages at once.
    /// </summary>
    public class GametParser : IParse
    {
        private string _remainMessage = String.Empty;

        private GametParserResult _result;

        public ParserResult Parse(string rawMessage)
        {
            // The whole message is upper-cased first, so every later match against group letters
            // such as "SH", "CB" or "BLSN" assumes upper case.
            _remainMessage = GametParserUtils.PrepareMessageToParse(rawMessage);
            _result = new GametParserResult(_remainMessage);

            try
            {
                // A ParserStopException thrown by any decoder ends the chain; its error is kept,
                // but the cloud check after it is then skipped.
                // A new decoder chain for every call: decoders gather group text and rules while
                // they parse, so a reused chain would repeat them.
                IterateChunkChain(new FirstStringChunkDecoder(), _remainMessage);
                // Runs only after the whole chain, because it needs both visibility and cloud
                // models filled.
                CheckVisibilityShAndCloudinessCb();
            }
            catch (ParserStopException ex)
            {
                _result.Errors.Add(ex.ErrorInfo);
            }
            catch (Exception)
            {
            }

            // These two cleanups run even when parsing stopped early, so they see every error
            // collected so far.
            DeleteUnrecognizedZczcErrorIfExist();
            PrepareGroupMessage();

            return _result;
        }

        #region Check by "sh"

        /// <summary>
        /// Проверяет, если в полях видимости на поверхности Земли
        /// обнаружено явление "sh", "BLSN" или "DRSN",
        /// то идет проверка на отсутствие облачности Cb. 
        /// Если Cb отсутствует или облачность не указана, 
        /// добавляет ошибку.
        /// </summary>
        private void CheckVisibilityShAndCloudinessCb()
        {
            // Only the first visibility group holding SH, BLSN or DRSN is checked, and at most one
            // error is added.
            var visibilities = _result.VisibilitySurfaceEarthModels
                                    .FirstOrDefault(v => v.PhenomenonModels
                                                        .Any(p => p.Descriptor == "SH" ||
                                                          (p.PhenomenonWithDescriptor.Contains("BLSN") ||
                                                         p.PhenomenonWithDescriptor.Contains("DRSN"))));
            if (visibilities != null)
            {
                // With no cloud groups at all, the whole visibility group text is flagged rather
                // than the single phenomenon.
                if(_result.CloudinessModels != null && _result.CloudinessModels.Count > 0)
                {
                    var hasCb = _result.CloudinessModels.Any(c => c.CbOrTsu == "CB");

                    if(!hasCb)
                    {
                        // Picks the same phenomenon the FirstOrDefault filter matched, so First
                        // cannot throw here.
                        var phenomenonWithDescriptor = visibilities.PhenomenonModels
                            .First(p => p.Descriptor == "SH" ||
                                        (p.PhenomenonWithDescriptor.Contains("BLSN") ||
                                         p.PhenomenonWithDescriptor.Contains("DRSN"))).PhenomenonWithDescriptor;
                        var index = _result.RawMessage.CalculateIndex(visibilities.RawMessage, phenomenonWithDescriptor);

                        _result.Errors.Add(new ErrorInfo(
                            phenomenonWithDescriptor,
                            index,
                            ErrorCode.GametIncorrectCombinationCloudWithWeatherSh));

                        return;
                    }
                }
                else
                {
                    var index = _result.RawMessage.CalculateIndex(visibilities.RawMessage, visibilities.RawMessage);

                    _result.Errors.Add(new ErrorInfo(
                        visibilities.RawMessage,
                        index,
                        ErrorCode.GametIncorrectCombinationCloudWithWeatherSh));
                }
            }
        }
        #endregion

        #region Основные методы

        /// <summary>
        /// Проходит по цепочке ChunkDecoder_ов, 
        /// пока не найдет подходящего и не спарсит его
        /// </summary>
        /// <param name="decoder"> декодер цепочки </param>
        /// <param name="message"> Сообщения для парсинга </param>
        private GametParser IterateChunkChain(IChunkDecoder<GametParserResult> decoder, string message)
        {
            return null != decoder
                ? IterateChunkChain(decoder.NextChunk, decoder.Parse(_result, message))
                : SetRemainMessage(message);
        }

        private GametParser SetRemainMessage(string remainMessage)
        {
            _remainMessage = remainMessage;

            return this;
        }

        /// <summary>
        /// Метод удаляет ошибку распознавания ZCZC (они появились из-за специфического декодера, если второго сообщения фактически нет)
        /// </summary>
        private void DeleteUnrecognizedZczcErrorIfExist()
        {
            // Only unknown-sign errors at position 0 are removed; the same code at any other
            // position is kept.
            _result.Errors.RemoveAll(u => u.Code == ErrorCode.IncorrectPartOfMessage && u.StartIndex == 0);
        }

        /// <summary>
        /// Метод расширяет сообщения о пропущенной обязательной группе, если следом идет нераспознанное сообщение
        /// </summary>
        private void PrepareGroupMessage()
        {
            var requiredGroupErrorsToAdd = new List<ErrorInfo>();

            // New errors are gathered in a separate list because the Errors list cannot be changed
            // while it is enumerated.
            foreach (var error in _result.Errors)
            {
                // Strips line breaks and spaces, so an error whose text is only whitespace counts
                // as an empty group.
                var group = Regex.Replace(error.Text, "(\n|\r| )+", String.Empty, RegexOptions.Compiled);

                // An empty group means the required group is absent, so the code is swapped for
                // its mapped one in GroupsErrorsPossibleReplacement.
                if (group.Length == 0 && GametParserUtils.GroupsErrorsPossibleReplacement.TryGetValue(error.Code, out var replacementErrorCode))
                {
                    error.ModifyErrorCode(replacementErrorCode);
                }

                // A non-empty group with one of these codes is split in two: the original error
                // loses its text and a separate "required group not found" error carries the group
                // at the same start index.
                if (group.Length > 0 && GametParserUtils.RequiredGroupsErrorsPossibleReplacement.Contains(error.Code))
                {
                    error.ModifyText(String.Empty);
                    requiredGroupErrorsToAdd.Add(new ErrorInfo(group, error.StartIndex, ErrorCode.GametRequiredGroupNotFound));
                }
            }

            _result.Errors.AddRange(requiredGroupErrorsToAdd);
        }

        #endregion
    }
}
