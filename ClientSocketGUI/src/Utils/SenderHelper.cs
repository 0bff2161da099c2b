/*
 * Prepares outgoing meteorological message text and checks it against messages that are already
 * active. GetZczcString builds a ZCZC or ЗЦЗЦ header line for text that has none, with a suffix
 * chosen from keywords in the body. ChangeDatetimeToCurrent rewrites the issue time group to the
 * current UTC day, hour and minute for the types it handles. GetDuplicate runs the text through
 * outgoing-message processing and validation, then searches the active list for an unremoved
 * message of the same type whose key fields and parsed header agree. All members are static and
 * keep no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AbstractParser.Enums;
using AbstractParser.Utils;
using ClientSocketGUI.MainForm.Presenter;
using Meteo.Common.UnimasClient.Logic;
using Meteo.Domain.Model;

namespace ClientSocketGUI.Utils
{
    public static class SenderHelper
    {
        /// <summary>
        /// Returns an empty string when the text already carries a header, otherwise one header
        /// line ending in a newline. The script of the first character picks the prefix, the first
        /// matching keyword branch adds a type suffix, and an unmatched prefix gets the default
        /// suffix. Example: "METAR UUWW ..." starts with a Latin letter and no Latin branch
        /// mentions METAR, so the result is "ZCZC 345/\n".
        /// </summary>
        public static string GetZczcString(string text)
        {
            var zczcStringValue = GetZczcStringValue(text);

            // Both prefixes are checked, so text already headed in either script is never given a
            // second header.
            if (text.Contains(zczcStringValue) || text.Contains("ЗЦЗЦ"))
                return string.Empty;

            // Branch order matters because the first keyword found wins: a Cyrillic-led text
            // containing both METAR and SIGMET gets " 012 12345/". Matching is by substring, so a
            // keyword anywhere in the body counts.
            if (zczcStringValue == "ЗЦЗЦ" && text.Contains("METAR"))
                zczcStringValue += " 012 12345/";
            else if (zczcStringValue == "ЗЦЗЦ" && text.Contains("SPECI"))
                zczcStringValue += " 022 12345/";
            else if (zczcStringValue == "ЗЦЗЦ" && text.Contains("TAF"))
                zczcStringValue += " 020 12345/";
            else if ((zczcStringValue == "ZCZC" && (text.Contains("SIGMET") || text.Contains("AIRMET"))))
                zczcStringValue += " 391/";
            else if ((zczcStringValue == "ZCZC" && (text.Contains("GAMET") || text.Contains("AIREP"))))
                zczcStringValue += " 333/";
            else if ((zczcStringValue == "ЗЦЗЦ" && (text.Contains("GAMET") || text.Contains("AIREP") || text.Contains("SIGMET") || text.Contains("AIRMET"))))
                zczcStringValue += " 010 12345/";
            else if (zczcStringValue == "ЗЦЗЦ" && text.Contains("ШТОРМ ОЯ"))
                zczcStringValue += " 391 123456/";

            // These defaults apply only when no branch above matched, because any appended suffix
            // makes the value differ from the bare prefix. An empty text has first character '\0',
            // so it falls to ЗЦЗЦ and ends as "ЗЦЗЦ 010 12345/\n".
            if (zczcStringValue == "ZCZC")
                zczcStringValue += " 345/";
            else if (zczcStringValue == "ЗЦЗЦ")
                zczcStringValue += " 010 12345/"; //sequential number is obligatory for cyrillic paths

            zczcStringValue += "\n";

            return zczcStringValue;
        }

        /// <summary>
        /// Only unaccented ASCII letters count as Latin. A digit, punctuation, a Cyrillic letter or
        /// the '\0' returned for empty text all select the Cyrillic prefix.
        /// </summary>
        private static string GetZczcStringValue(string text)
        {
            var firstChar = text.FirstOrDefault();
            if ((firstChar >= 'a' && firstChar <= 'z')
                    || (firstChar >= 'A' && firstChar <= 'Z'))
                return "ZCZC";

            return "ЗЦЗЦ";
        }

        /// <summary>
        /// Leaves the text unchanged for correction messages and for types other than TAF and the
        /// six types listed in the switch. For those types, one token is taken by position from the
        /// body after any header line is cut off. That token is treated as the time group, and
        /// every occurrence of it in the full original text, header included, is replaced.
        /// </summary>
        public static string ChangeDatetimeToCurrent(string text)
        {
            var meteoType = MeteoTypeFabricMethods.GetMeteoTypeByTemplate(text);

            var textProcessed = text;
            var retTemp = text;
            var now = DateTime.UtcNow;
            // Six digits giving day, hour and minute in UTC: on the 3rd at 07:05 UTC this is
            // "030705".
            var currentDayHourMinute = $"{now.Day:d2}{now.Hour:d2}{now.Minute:d2}";

            if (textProcessed.Contains("ZCZC") || textProcessed.Contains("ЗЦЗЦ"))
            {
                // Keeps everything from the first newline on, so header tokens do not shift the
                // field positions used below. The kept part starts with that newline, which the
                // replacement below turns into a space.
                var index = textProcessed.IndexOf("\n", StringComparison.Ordinal);
                textProcessed = textProcessed.Substring(index, text.Length - index);
            }

            // Line breaks become spaces and empty fields are dropped so that the split yields
            // fields at fixed positions.
            textProcessed = textProcessed.Replace("\r", " ").Replace("\n", " ").Replace("  ", " ");
            var splittedText = textProcessed.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string timeGroup;
            var complexRecord = false;

            // Checked against the original text, so " COR" in the header line also counts.
            if (retTemp.Contains(" COR")) // Do not change time for correction messages
                return text;

            switch (meteoType)
            {
                // For these types the third token of the body is the time group, and it is
                // replaced below by the bare six digits, without a Z.
                case MeteoType.SigmetInternational:
                case MeteoType.AirmetInternational:
                case MeteoType.AerodromeWarningFull:
                case MeteoType.WindShiftWarningFull:
                case MeteoType.Airep:
                case MeteoType.Gamet:
                    timeGroup = splittedText[2];
                    complexRecord = true;

                    break;
                case MeteoType.Taf:

                    // TAF reads the sixth token, or the eighth when "TAF AMD" appears. Its
                    // replacement keeps a trailing Z.
                    var index = 5;
                    if (retTemp.Contains("TAF AMD"))
                        index = 7;

                    timeGroup = splittedText[index];
                    retTemp = text.Replace(timeGroup, currentDayHourMinute + "Z");

                    break;
                // Any other type, METAR included, is returned as given.
                default:
                    return retTemp;
            }

            // The six listed types share this one replacement. TAF has already replaced its group
            // and leaves the flag false, so it is not replaced twice.
            if (complexRecord)
                retTemp = retTemp.Replace(timeGroup, currentDayHourMinute);

            return retTemp;
        }

        /// <summary>
        /// Returns the active message that the outgoing text would repeat, or null. parsedMsg
        /// supplies the fields the candidate search compares. Then the candidate's stored text and
        /// the new text are both parsed with the type's parser, and their headers are compared.
        /// Only the first candidate that FirstOrDefault finds is examined, so a failed header check
        /// does not move on to a later candidate. A missing parser, a parse that yields another
        /// result type, or a type not in the switch all give null.
        /// </summary>
        public static Msg GetDuplicate(string originalProcessedText, MeteoType MeteoType, List<Msg> activeMessages)
        {
            var outMessageResult = MessageProcessor.ProcessOutcomingMsg(originalProcessedText, null);
            // Item3 of the processing result goes to validation, which yields the object whose
            // address, type and time fields drive the searches below.
            var parsedMsg = MessageParsingHelper.ParseValidation(originalProcessedText, outMessageResult.Item3);

            Msg duplicate = null;
            var parser = MainWindowPresenter.GetParserByMeteoType(MeteoType);

            switch (MeteoType)
            {
                case MeteoType.Gamet:
                    #region Gamet
                    // Removed messages are skipped, and IsRemoved being null counts as not
                    // removed, here and in every case below. GAMET matches on its own address
                    // field and the validity period strings, and the parsed headers must agree on
                    // the correction mark.
                    var gametDuplicate = activeMessages.FirstOrDefault(x => x.AddressGamet == parsedMsg.AddressGamet && x.Type == parsedMsg.Type &&
                                                                            x.ValidFromStr == parsedMsg.ValidFromStr && x.ValidToStr == parsedMsg.ValidToStr &&
                                                                            (x.IsRemoved == false || x.IsRemoved == null));

                    if (gametDuplicate != null)
                    {
                        var gamet = parser?.Parse(gametDuplicate.Text) as Gamet.GametParserResult;
                        var parsedGamet = parser?.Parse(parsedMsg.Text) as Gamet.GametParserResult;
                        if (gamet != null && parsedGamet != null
                                          && gamet.HeaderCorrectionMark == parsedGamet.HeaderCorrectionMark)
                            duplicate = gametDuplicate;
                    }
                    #endregion Gamet
                    break;
                case MeteoType.Metar:
                    #region Metar
                    // METAR matches on address, type and ForecastTimeStamp, then requires
                    // identical full headers.
                    var metarDuplicate = activeMessages.FirstOrDefault(x => x.Address == parsedMsg.Address && x.Type == parsedMsg.Type
                            && x.ForecastTimeStamp == parsedMsg.ForecastTimeStamp
                                && (x.IsRemoved == false || x.IsRemoved == null));

                    if (metarDuplicate != null)
                    {
                        var metar = parser?.Parse(metarDuplicate.Text) as Metar.Entity.MetarParserResult;
                        var parsedMetar = parser?.Parse(parsedMsg.Text) as Metar.Entity.MetarParserResult;
                        if (metar != null && parsedMetar != null
                                          && metar.FullHeader == parsedMetar.FullHeader)
                            duplicate = metarDuplicate;
                    }
                    #endregion Metar
                    break;
                case MeteoType.Taf:
                    #region Taf
                    // TAF matches on the validity period and also requires identical full headers.
                    var tafDuplicate = activeMessages.FirstOrDefault(x => x.Address == parsedMsg.Address && x.Type == parsedMsg.Type
                                                                          && x.ValidFrom == parsedMsg.ValidFrom && x.ValidTo == parsedMsg.ValidTo
                                                                          && (x.IsRemoved == false || x.IsRemoved == null));

                    if (tafDuplicate != null)
                    {
                        var taf = parser?.Parse(tafDuplicate.Text) as Taf.Entity.TafParserResult;
                        var parsedTaf = parser?.Parse(parsedMsg.Text) as Taf.Entity.TafParserResult;

                        if (taf != null && parsedTaf != null
                                        && taf.FullHeader == parsedTaf.FullHeader)
                            duplicate = tafDuplicate;
                    }
                    #endregion Taf
                    break;
                case MeteoType.AerodromeWarningFull:
                    #region AerodromeWarning
                    // Aerodrome warnings match on address and type only. The parsed messages must
                    // then share message number, correction mark and the first two characters of
                    // DateCreationForecast.
                    var aerodromeWarningsDuplicate = activeMessages.FirstOrDefault(x => x.Address == parsedMsg.Address
                                                                                        && x.Type == parsedMsg.Type
                                                                                        && (x.IsRemoved == false || x.IsRemoved == null));

                    if (aerodromeWarningsDuplicate != null)
                    {
                        var aerodromeWarnings = parser?.Parse(aerodromeWarningsDuplicate.Text) as AerodromeWarnings.AerodromeWarningsParserResult;
                        var parsedAerodromeWarnings = parser?.Parse(parsedMsg.Text) as AerodromeWarnings.AerodromeWarningsParserResult;

                        if (aerodromeWarnings != null
                            && parsedAerodromeWarnings != null
                            && aerodromeWarnings.MessageNumber == parsedAerodromeWarnings.MessageNumber
                            && aerodromeWarnings.HeaderCorrectionMark == parsedAerodromeWarnings.HeaderCorrectionMark
                            && aerodromeWarnings.DateCreationForecast.Substring(0, 2) == parsedAerodromeWarnings.DateCreationForecast.Substring(0, 2))
                            duplicate = aerodromeWarningsDuplicate;
                    }
                    #endregion AerodromeWarning
                    break;
                case MeteoType.WindShiftWarningFull:
                    #region WindShiftWarning
                    // Same rule as for aerodrome warnings, applied to the wind shift parser
                    // result.
                    var windShiftWarningsDuplicate = activeMessages.FirstOrDefault(x => x.Address == parsedMsg.Address
                                                                                        && x.Type == parsedMsg.Type
                                                                                        && (x.IsRemoved == false || x.IsRemoved == null));

                    if (windShiftWarningsDuplicate != null)
                    {
                        var windShiftWarnings = parser?.Parse(windShiftWarningsDuplicate.Text) as WindShiftWarnings.WindShiftWarningParserResult;
                        var parsedWindShiftWarnings = parser?.Parse(parsedMsg.Text) as WindShiftWarnings.WindShiftWarningParserResult;

                        if (windShiftWarnings != null
                            && parsedWindShiftWarnings != null
                            && windShiftWarnings.MessageNumber == parsedWindShiftWarnings.MessageNumber
                            && windShiftWarnings.HeaderCorrectionMark == parsedWindShiftWarnings.HeaderCorrectionMark
                            && windShiftWarnings.DateCreationForecast.Substring(0, 2) == parsedWindShiftWarnings.DateCreationForecast.Substring(0, 2))
                            duplicate = windShiftWarningsDuplicate;
                    }
                    #endregion WindShiftWarning
                    break;
                case MeteoType.Airep:
                    #region Airep
                    // AIREP requires the same header creation date and the same Id.
                    var airepDuplicate = activeMessages.FirstOrDefault(x => x.Address == parsedMsg.Address && x.Type == parsedMsg.Type
                                                                    && (x.IsRemoved == false || x.IsRemoved == null));
                    if (airepDuplicate != null)
                    {
                        var airep = parser?.Parse(airepDuplicate.Text) as Airep.AirepParserResult;
                        var parsedAirep = parser?.Parse(parsedMsg.Text) as Airep.AirepParserResult;

                        if (airep != null && parsedAirep != null
                                          && airep.HeaderModel.DateCreated == parsedAirep.HeaderModel.DateCreated
                                          && airep.Id == parsedAirep.Id)
                            duplicate = airepDuplicate;
                    }
                    #endregion Airep
                    break;
                case MeteoType.AirmetInternational:
                    #region AirmetInternational
                    // AIRMET here and SIGMET below require the same message number and the same
                    // day of month in the decoded date. Month and time of day are not compared.
                    var airmetInternationalDuplicate = activeMessages.FirstOrDefault(x => x.Address == parsedMsg.Address && x.Type == parsedMsg.Type
                                && (x.IsRemoved == false || x.IsRemoved == null));

                    if (airmetInternationalDuplicate != null)
                    {
                        var airmetInternational = parser?.Parse(airmetInternationalDuplicate.Text) as SigmetAirmet.ParserResult.AirmetResultParser;
                        var parsedAirmetInternational = parser?.Parse(parsedMsg.Text) as SigmetAirmet.ParserResult.AirmetResultParser;

                        if (airmetInternational != null && parsedAirmetInternational != null)
                            if (airmetInternational.MessageNumber == parsedAirmetInternational.MessageNumber
                                    && airmetInternational.DecodedInfo.DateTime.Value.Day == parsedAirmetInternational.DecodedInfo.DateTime.Value.Day)
                                duplicate = airmetInternationalDuplicate;
                    }

                    #endregion AirmetInternational
                    break;
                case MeteoType.SigmetInternational:
                    #region SigmetInternational
                    var sigmetInternationalDuplicate = activeMessages.FirstOrDefault(x =>
                        x.Address == parsedMsg.Address && x.Type == parsedMsg.Type &&
                        (x.IsRemoved == false || x.IsRemoved == null));

                    if (sigmetInternationalDuplicate != null)
                    {
                        var sigmetInternational = parser?.Parse(sigmetInternationalDuplicate.Text) as SigmetAirmet.ParserResult.SigmetResultParser;
                        var parsedSigmetInternational = parser?.Parse(parsedMsg.Text) as SigmetAirmet.ParserResult.SigmetResultParser;

                        if (sigmetInternational != null && parsedSigmetInternational != null)
                            if (sigmetInternational.MessageNumber == parsedSigmetInternational.MessageNumber
                                && sigmetInternational.DecodedInfo.DateTime.Value.Day == parsedSigmetInternational.DecodedInfo.DateTime.Value.Day)
                                duplicate = sigmetInternationalDuplicate;
                    }

                    #endregion SigmetInternational
                    break;
            }

            // The returned Msg is the object held in activeMessages, so this cleanup changes the
            // list entry itself: doubled carriage returns become a single CRLF.
            if (duplicate != null)
                duplicate.Text = duplicate.Text.Replace("\r\r\n", "\r\n");
            return duplicate;
        }
    }
}
