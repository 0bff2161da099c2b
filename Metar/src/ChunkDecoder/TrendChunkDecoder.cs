/*
 * Decodes a trend section: either NOSIG, or TEMPO or BECMG with an optional FM, TL, AT or FM…TL
 * period. A NOSIG trend stores only its type. Otherwise the text after the match runs through a
 * shared static list of wind, visibility, weather and cloud decoders. These write into a separate
 * result, and their thrown and collected errors are merged into the main result without duplicates
 * by code and text. Their values are copied into the trend, the trend's own text is cut from the
 * input, and trend rules are queued.
 */
namespace Metar.ChunkDecoder
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using AbstractParser;
    using AbstractParser.Extensions;
    using Abstract;
    using Entity;

    public class TrendChunkDecoder : MetarChunkDecoder
    {
        private const string NullRegexPattern = "(NOSIG)";
        private const string ChangesTypeRegexPattern = "(TEMPO|BECMG)";
        private const string TimeOfChangesRegexPattern = "([0-9]{4})";
        /// <summary>
        /// Group indexes in the full pattern: 11 and 13 are the FM and TL times of an FM…TL period,
        /// 14 is a lone FM, TL or AT, and 15 is its time.
        /// </summary>
        private const int IndexOfPeriodFromValue = 11;
        private const int IndexOfPeriodToValue = 13;
        private const int IndexOfChangesTypeValue = 14;
        private const int IndexDatetimeOfChangesToValue = 15;
        private readonly string _changesPeriodRegexPattern = "(( |\\n|\\r)((FM([0-9]{4})( |\\n|\\r)TL([0-9]{4}))|(FM|TL|AT)([0-9]{4})))";

        private const string DateFormat = "HHmm";

        private static void SetGroupValues(IReadOnlyList<Group> found, Trend trend)
        {
            trend.TypeOfTime = found[IndexOfChangesTypeValue].Value;
            // An empty group 14 means the period was FM…TL or absent, so the default case copies
            // groups 11 and 13. Both are empty when no period was given.
            switch (trend.TypeOfTime)
            {
                case "FM":
                    trend.PeriodOfTrend.From = SetPeriodOfChanges(found, trend);
                    break;
                case "TL":
                    trend.PeriodOfTrend.To = SetPeriodOfChanges(found, trend);
                    break;
                case "AT":
                    trend.DatetimeOfChanges = SetPeriodOfChanges(found, trend);
                    break;
                default:
                    trend.PeriodOfTrend.From = found[IndexOfPeriodFromValue].Value;
                    trend.PeriodOfTrend.To = found[IndexOfPeriodToValue].Value;
                    break;
            }
        }

        private static string SetPeriodOfChanges(IReadOnlyList<Group> found, Trend trends)
        {
            // Returns the time in group 15, or null when it is empty.
            if (found[IndexDatetimeOfChangesToValue].Value.Length <= 0)
            {
                return null;
            }
            else
            {
                return found[IndexDatetimeOfChangesToValue].Value;
            }
        }

        private static void SetDataFromDecoders(Trend trends, MetarParserResult parserResult)
        {
            trends.SurfaceWind = parserResult.SurfaceWind;
            trends.Visibility = parserResult.Visibility;
            trends.WeatherPhenomenons = parserResult.PresentWeather;
            trends.Clouds = parserResult.Clouds;
        }

        private static void CheckDecoderRules(MetarChunkDecoder decoder)
        {
            decoder.Rules.ForEach(condition => condition());
        }

        /// <summary>
        /// This list is static and shared by every instance and call. Each run overwrites the
        /// decoders' Type and Result, and their Rules are cleared after each run.
        /// </summary>
        private static readonly List<MetarChunkDecoder> DecodersForTrend = new List<MetarChunkDecoder>
        {
            new SurfaceWindChunkDecoder(),
            new VisibilityChunkDecoder(),
            new PresentWeatherChunkDecoder(),
            new CloudChunkDecoder()
        };

        public override string GetRegex()
        {
            return "^" +
                   "([\\s\\S]*?)?" +
                   "( |\\n|\\r)" +
                   "(" + NullRegexPattern +
                   "|(" +
                   ChangesTypeRegexPattern +
                   _changesPeriodRegexPattern + "?" +
                   "))";
        }

        public override void Parse(string remainingMetar)
        {
            string TrendRawMessage = remainingMetar;

            var groupTokens = Consume(remainingMetar);

            if (groupTokens.Count <= 1)
            {
                return;
            }

            ErrorCode errorCode = ErrorCode.MetarTrendIncorrectFormat;
            // A non-empty Pressure selects a different code for stray text found before the trend
            // group.
            if (Result.Pressure != string.Empty)
            {
                errorCode = ErrorCode.TrendPeriodNotAllowedPressure;
            }

            CheckRemainMsgBeforeGroup(groupTokens, errorCode);
            var trend = new Trend();

            // Group 4 holds NOSIG and group 6 TEMPO or BECMG; only one of them is set.
            switch (groupTokens[4].Value + groupTokens[6].Value)
            {
                case "TEMPO":
                    trend.Type = Trend.ChangesType.Tempo;
                    break;
                case "BECMG":
                    trend.Type = Trend.ChangesType.Becmg;
                    break;
                case "NOSIG":
                    trend.Type = Trend.ChangesType.Nosig;
                    Result.Trend = trend;
                    return;
            }

            SetGroupValues(groupTokens, trend);

            // A fresh result keeps the trend's values apart from the main report's. It shares the
            // raw message so error positions are computed against the full report.
            var decoderResult = new MetarParserResult(String.Empty)
            {
                RemainingMetar = Result.RemainingMetar,
                RawMessage = Result.RawMessage
            };

            // The predicate is re-checked before each decoder, so the chain stops once the
            // remaining text is blank. For example, the later decoders are skipped after wind
            // consumes the last group.
            foreach (var decoder in DecodersForTrend.TakeWhile(chunkDecoder => decoderResult.RemainingMetar.Trim() != String.Empty))
            {
                decoder.Type = InfoType.Trend;
                decoder.Result = decoderResult;
                try
                {
                    decoder.Parse(decoderResult.RemainingMetar);
                    CheckDecoderRules(decoder);
                }
                catch (ParserStopException exception)
                {
                    // A stop exception ends only the current decoder. The loop continues with the
                    // next decoder on whatever text is left so far.
                    if (!Result.Errors.Any(e => e.Code == exception.ErrorInfo.Code && e.Text == exception.ErrorInfo.Text))
                    {
                        Result.Errors.Add(exception.ErrorInfo);
                    }
                }
                // decoder.Result is decoderResult, so errors from earlier decoders show up again
                // here. The code-and-text check adds each one only once.
                foreach (var er in decoder.Result.Errors)
                {
                    if (!Result.Errors.Any(e => e.Code == er.Code && e.Text == er.Text))
                    {
                        Result.Errors.Add(er);
                    }
                }

                decoder.Rules.Clear();
                Result.RemainingMetar = decoderResult.RemainingMetar;
            }

            SetDataFromDecoders(trend, decoderResult);

            // Removing the unparsed tail leaves only the trend's own text. If nothing is left
            // over, the whole input is kept.
            if (Result.RemainingMetar.Length > 0)
            {
                TrendRawMessage = TrendRawMessage.Replace(Result.RemainingMetar, string.Empty);
            }

            trend.FullGroup = TrendRawMessage.Trim();
            Result.Trend = trend;

            Rules.Add(() => Metar.Rules.TrendRules.AllTrendRules(Result, trend.FullGroup));
        }
    }
}
