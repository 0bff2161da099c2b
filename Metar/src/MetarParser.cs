/*
 * Runs a METAR report through a chain of chunk decoders that share one MetarParserResult: each
 * decoder is given Result, parses Result.RemainingMetar, and then has its queued rules invoked and
 * cleared. Parse first normalizes the text (newlines to spaces, a trailing "=", runs of spaces,
 * upper case), then decodes. It then reports leftover text or rewrites the last error through
 * Constants.MetarErrorsAccordance, and finally runs the combination rules. ParseWithCustomDecoders
 * skips the normalization and the leftover check, and runs combination rules only when decoding
 * added no errors. Result is replaced on each call, and the decoder instances are reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Interfaces;
using Metar.ChunkDecoder;
using Metar.ChunkDecoder.Abstract;
using Metar.ChunkDecoder.Header;
using Metar.Entity;
using Metar.Rules;
using Metar.Utils;

namespace Metar
{
    public sealed class MetarParser : IParse
    {
        /// <summary>
        /// Replaced at the start of every parse; each decoder gets this same object before it runs,
        /// so all of them write into one result.
        /// </summary>
        public MetarParserResult Result;
        /// <summary>
        /// Decoders run in list order, each parsing Result.RemainingMetar as it stands after the
        /// previous one, so moving an entry changes what text it sees.
        /// </summary>
        private readonly List<MetarChunkDecoder> _decoderChain = new List<MetarChunkDecoder>(
            new List<MetarChunkDecoder>
            {
                new HeaderChunkDecoder(),
                new HeaderCommunicationCenterChunkDecoder(),
                new HeaderDateTimeChunkDecoder(),
                new HeaderCorrectionMarkChunkDecoder(),
                new ReportTypeChunkDecoder(),
                new IcaoChunkDecoder(),
                new DatetimeChunkDecoder(),
                new ReportStatusChunkDecoder(),
                new SurfaceWindChunkDecoder(),
                new VisibilityChunkDecoder(),
                new RunwayVisualRangeChunkDecoder(),
                new PresentWeatherChunkDecoder(),
                new CloudChunkDecoder(),
                new TemperatureChunkDecoder(),
                new PressureChunkDecoder(),
                new RecentWeatherChunkDecoder(),
                new WindShearChunkDecoder(),
                new RunwayStateChunkDecoder(),
                new TrendChunkDecoder(),
                new RmkChunkDecoder()
            });
        
        //FOR INTERNAL USING
        public MetarParserResult ParseWithCustomDecoders(string rawString,
            List<MetarChunkDecoder> decoders = null)
        {
            // Here the raw text is used as is: no upper-casing and no removal of newlines or "=",
            // unlike Parse.
            Result = new MetarParserResult(rawString) {RemainingMetar = rawString};

            // A null list means the default chain.
            Decode(decoders ?? _decoderChain);

            // Combination rules run only when no decoder recorded an error; otherwise Result is
            // returned as it stands.
            return Result.Errors.Count != 0 ? Result : CheckCombinationRules();
        }

        public ParserResult Parse(string rawString)
        {
            // RemainingMetar is set by the constructor and again by PrepareMsgToParse.
            Result = new MetarParserResult(rawString);
            // Must come before decoding, because it sets both RemainingMetar and RawMessage to the
            // normalized text that decoders and error indexes work on.
            PrepareMsgToParse(rawString);
            
            Decode(_decoderChain);
            // Runs after every decoder, so it can inspect the last recorded error and whatever
            // text is still left.
            CheckEndOfTheMsg();

            // Unlike ParseWithCustomDecoders, combination rules run here even when errors were
            // already recorded.
            return CheckCombinationRules();
        }

        /// <summary>
        /// A ParserStopException from a decoder or its rules records that error, and the loop goes
        /// on with the next decoder. Exceptions of any other type are not caught here.
        /// </summary>
        private void Decode(List<MetarChunkDecoder> decoders)
        {
            decoders.ForEach(chunkDecoder =>
            {
                try
                {
                    // Set before Parse so the decoder writes into the current result rather than
                    // one from an earlier call.
                    chunkDecoder.Result = Result;
                    chunkDecoder.Parse(Result.RemainingMetar);
                    // Reached only if Parse did not throw, so rules queued by a decoder that
                    // stopped are cleared without running.
                    CheckDecoderRules(chunkDecoder);
                }

                catch (ParserStopException e)
                {
                    Result.Errors.Add(e.ErrorInfo);
                }
                finally
                {
                    // Rules are cleared after each run, also after a stop error, so the same
                    // decoder does not repeat old checks on the next parse.
                    chunkDecoder.Rules.Clear();
                }
            });
        }

        private static void CheckDecoderRules(MetarChunkDecoder decoder)
        {
            // Rules run in the order they were added; the first one that throws skips the rest.
            decoder.Rules.ForEach(condition => condition.Invoke());
        }

        private MetarParserResult CheckCombinationRules()
        {
            try
            {
                // Only the first ParserStopException from the combination rules is recorded.
                ParserCombinationRules.AllRules(Result);
            }
            catch (ParserStopException e)
            {
                Result.Errors.Add(e.ErrorInfo);
            }

            return Result;
        }

        //проверка для несобранной сводки
        private void CheckEndOfTheMsg()
        {
            // Runs first so that a final "=" is not counted as leftover text.
            ReplaceControlSymbols();

            ErrorCode errorCode;

            // If any error exists, exactly one more error is added for the leftover text and the
            // trend and remark checks below are skipped.
            if (Result.LastErrorInfo != null)
            {
                errorCode = Result.LastErrorInfo.Code;
                // When text is left over, the last error is changed to its format-level code
                // through MetarErrorsAccordance. If there is no match, the last error's code is
                // kept.
                if (Result.RemainingMetar.Trim().Length > 0 &&
                    Constants.MetarErrorsAccordance.ContainsValue(Result.LastErrorInfo.Code))
                    errorCode = Constants.MetarErrorsAccordance.FirstOrDefault(e =>
                        e.Value == Result.LastErrorInfo.Code).Key;

                SetError(errorCode);
                return;
            }


            // Nothing is added when no error was recorded and only whitespace is left.
            if (Result.RemainingMetar.Trim().Length == 0) return;//все ок
            errorCode = ErrorCode.RemainMessageAfter;

            // Leftover text can match here and also in the remark check below. Because that check
            // comes second, a remark match wins; for example, leftover "RMK QBB200" gives
            // MetarRmkIncorrectFormat.
            if (Result.Trend.Type != Trend.ChangesType.Empty || Constants.TrendValues.Any(str => Result.RemainingMetar.Contains(str)))
            {
                errorCode = ErrorCode.MetarTrendIncorrectFormat;
            }

            if (Result.Rmk != null || Constants.RmkValues.Any(str => Result.RemainingMetar.Contains(str)))
            {
                errorCode = ErrorCode.MetarRmkIncorrectFormat;
            }
            
            SetError(errorCode);
        }

        private void ReplaceControlSymbols()
        {
            // An all-whitespace remainder is left as it is.
            if (Result.RemainingMetar.Trim().Length <= 0) return;
            // Only one trailing "=" is removed, together with any whitespace after it.
            var lastSymbol = Result.RemainingMetar.Trim().Last().ToString();
            // Cuts at the last "=" in the text, which after the trim check is the final non-space
            // character.
            if (lastSymbol == "=")
                Result.RemainingMetar = Result.RemainingMetar.Substring(0, Result.RemainingMetar.LastIndexOf('='));
        }

        private void SetError(ErrorCode errorCode)
        {
            // The position comes from locating RemainingMetar within RawMessage with
            // CalculateLastIndex.
            var errorIndex = Result.RawMessage.CalculateLastIndex(Result.RawMessage, Result.RemainingMetar);
            Result.Errors.Add(new ErrorInfo(Result.RemainingMetar, errorIndex, errorCode));
        }

        private void PrepareMsgToParse(string rawMetar)
        {
            var preparedMetar = rawMetar;

            //удаляем переход на новую строку, знак равно в конце сообщения
            preparedMetar = Regex.Replace(preparedMetar, @"\n+", " ", RegexOptions.Compiled);
            // Newlines are already spaces here, so "...=\n" becomes "...= " and the anchored
            // pattern does not match; ReplaceControlSymbols removes that "=" later.
            preparedMetar = Regex.Replace(preparedMetar, "=$", string.Empty, RegexOptions.Compiled);
            //последовательности из пробела, больше одного
            preparedMetar = Regex.Replace(preparedMetar, @"[ ]{2,}", " ", RegexOptions.Compiled);

            preparedMetar = preparedMetar.ToUpper();

            Result.RemainingMetar = preparedMetar;
            // RawMessage is overwritten with the normalized text, so every error index refers to
            // it and not to the caller's string.
            Result.RawMessage = preparedMetar;
        }
    }
}
