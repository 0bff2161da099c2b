using AbstractParser.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using AbstractParser;
using Taf.ChunkDecoder;
using Taf.ChunkDecoder.Base;
using Taf.Entity;
using Taf.Rules;
using Taf.Utils;

namespace Taf
{
    /// <summary>
    /// Parses a raw TAF message into a TafParserResult. It first runs a fixed chain of chunk
    /// decoders over the text not yet consumed, then decodes the expected-change groups, then runs
    /// the end-of-message and combination checks. Every decoder shares the one Result object and
    /// reads its RemainingTaf. The Rules each decoder queues are run right after that decoder
    /// parses. A ParserStopException from any step becomes an entry in Result.Errors, and parsing
    /// continues with the next step. Result is replaced on every call, so an instance holds only
    /// the latest parse.
    /// </summary>
    public class TafParser : IParse
    {
        public TafParserResult Result;

        /// <summary>
        /// Decoders run in this list order, each on the text left by the ones before it; the list
        /// is reused for every parse by this instance.
        /// </summary>
        private readonly List<TafChunkDecoder> _decoderChain = new List<TafChunkDecoder>
        {
            new HeaderTypeChunkDecoder(),
            new HeaderCommunicationCenterChunkDecoder(),
            new HeaderDateTimeChunkDecoder(),
            new HeaderCorrectionMarkChunkDecoder(),
            new ReportTypeChunkDecoder(),
            new IcaoChunkDecoder(),
            new DatetimeChunkDecoder(),
            new ForecastPeriodChunkDecoder(),
            new SurfaceWindChunkDecoder(),
            new VisibilityChunkDecoder(),
            new WeatherChunkDecoder(),
            new CloudChunkDecoder(),
            new TemperatureChunkDecoder()
        };

        /// <summary>
        /// Always runs the end-of-message check and the combination rules, even when decoding
        /// produced errors, and removes duplicate errors last.
        /// </summary>
        public ParserResult Parse(string rawString)
        {
            Result = new TafParserResult(rawString);
            Decode(_decoderChain);
            SetExpectedChanges();
            ParserHelper.CheckEndOfTheMsg(Result);
            Result = CheckCombinationRules();
            ParserHelper.DeleteDoubleErrors(Result);
            return Result;
        }

        /// <summary>
        /// Returns before the combination rules when decoding already produced errors. Unlike
        /// Parse, it does neither the end-of-message check nor the duplicate removal.
        /// </summary>
        public TafParserResult ParseWithCustomDecoders(string rawString,
            List<TafChunkDecoder> decoders)
        {
            Result = new TafParserResult(rawString);
            Decode(decoders);
            SetExpectedChanges();
            if (Result.Errors.Count != 0)
            {
                return Result;
            }
            return CheckCombinationRules();
        }

        private void Decode(IEnumerable<TafChunkDecoder> decoders)
        {
            foreach (TafChunkDecoder decoder in decoders)
            {
                try
                {
                    // Once the message is marked as cancelled, the remaining decoders are not run.
                    if (Result.IsCancelMsg)
                    {
                        break;
                    }
                    decoder.Result = Result;
                    decoder.Parse(Result.RemainingTaf);
                    CheckDecoderRules(decoder);
                }
                catch (ParserStopException ex)
                {
                    // A stop raised by the decoder or by one of its rules is recorded, and the
                    // loop moves on to the next decoder.
                    Result.Errors.Add(ex.ErrorInfo);
                }
                finally
                {
                    // Cleared even after an exception, so rules queued during this parse do not
                    // run again on the next message with the reused decoders.
                    decoder.Rules.Clear();
                }
            }
        }

        private static void CheckDecoderRules(TafChunkDecoder decoder)
        {
            foreach (Action rule in decoder.Rules)
            {
                rule();
            }
        }

        private TafParserResult CheckCombinationRules()
        {
            try
            {
                // Both rule sets share one try, so a stop thrown by the first set skips the
                // second.
                ParserCombinationRules.AllCombinationRules(Result);
                ExpectedChangesCombinationRules.AllCombinationRules(Result);
            }
            catch (ParserStopException ex)
            {
                Result.Errors.Add(ex.ErrorInfo);
            }
            return Result;
        }

        private void SetExpectedChanges()
        {
            string remainingTaf = Result.RemainingTaf;
            if (Result.RemainingTaf == string.Empty)
            {
                return;
            }
            if (Result.IsCancelMsg)
            {
                return;
            }
            try
            {
                ExpectedChangesChunkDecoder decoder = new ExpectedChangesChunkDecoder
                {
                    Result = Result
                };
                // Captures the expected-change text before it is consumed; the rules queued below
                // check this captured text.
                remainingTaf = Result.RemainingTaf;
                string remainingTaf2;
                // Calls the decoder repeatedly until a call leaves RemainingTaf unchanged, so it
                // keeps consuming groups as long as it makes progress.
                do
                {
                    remainingTaf2 = Result.RemainingTaf;
                    decoder.Parse(Result.RemainingTaf);
                } while (Result.RemainingTaf != remainingTaf2);
                // Unconsumed text is appended to the last change group's FullGroup, so it stays
                // with that group.
                if (Result.RemainingTaf != string.Empty && Result.ExpectedChangesInfo.Count > 0)
                {
                    Result.ExpectedChangesInfo.Last().FullGroup += Result.RemainingTaf;
                }
                decoder.Rules.Add(delegate
                {
                    ExpectedChangesRules.AllExpectedChangesRules(Result, remainingTaf);
                });
                CheckDecoderRules(decoder);
            }
            catch (ParserStopException ex)
            {
                Result.Errors.Add(ex.ErrorInfo);
            }
        }
    }
}
