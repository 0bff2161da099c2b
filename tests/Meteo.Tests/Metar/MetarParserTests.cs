/*
 * Tests the METAR and SPECI parser by decoding one complete bulletin, Good, and many variants of
 * it. Today replaces DD with the current UTC day, so the message date matches today.
 * AssertFirstError replaces one fragment of Good, parses the result and checks the code, text and
 * start index of the first error. Those indexes count from the start of the whole bulletin, header
 * line included: the 19-character header puts "METAR" at 19 and "UNKL" at 25. Other tests cover
 * normalisation of the input, reuse of one parser across messages, parsing every typed prefix
 * without exceptions, and conversion of Cyrillic lookalike letters.
 */
using System;
using System.Linq;
using AbstractParser;
using Metar.Entity;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Meteo.Tests.Metar
{
    // The part also declares the namespace MetarParser (for the client program), which would
    // otherwise hide the parser class here.
    using MetarParser = global::Metar.MetarParser;

    [TestClass]
    public class MetarParserTests
    {
        /// <summary>
        /// A bulletin with every group the parser reads; DD stands for today's UTC day. The header
        /// line is 19 characters long, so the METAR starts at index 19.
        /// </summary>
        private const string Good =
            "САРА31 КРЕМ DD1100\n" +
            "METAR UNKL DD1100Z 24005G12MPS 200V280 6000 R29/P2000 -SHRA BKN015CB 15/10 Q1013 " +
            "RESHRA R29/290050 TEMPO 4000 SHRA RMK QBB200 QFE750=";

        /// <summary>
        /// Replaces every "DD" in the text. In Good, that is only the day in the header and the day
        /// in the observation time.
        /// </summary>
        private static string Today(string text) => text.Replace("DD", DateTime.UtcNow.ToString("dd"));

        /// <summary>
        /// Parse returns the base ParserResult, and the METAR-specific groups are only reachable
        /// after this cast.
        /// </summary>
        private static MetarParserResult Parse(string text) =>
            (MetarParserResult)new MetarParser().Parse(Today(text));

        private static string Errors(ParserResult result) =>
            string.Join(", ", result.Errors.Select(e => $"{e.Code} @{e.StartIndex} '{e.Text}'"));

        /// <summary>
        /// Replaces one fragment of the good bulletin and checks the first error reported.
        /// </summary>
        private static void AssertFirstError(string fragment, string replacement, ErrorCode code, string text, int index)
        {
            // Guards against a fragment that is not in Good. Replace would then change nothing,
            // and the test would silently check the good bulletin.
            Assert.IsTrue(Good.Contains(fragment), fragment);
            // Replace substitutes every occurrence. Each fragment used occurs once in Good, so
            // exactly one spot changes.
            var result = Parse(Good.Replace(fragment, replacement));
            Assert.IsTrue(result.Errors.Count > 0, "no error");
            var error = result.Errors[0];
            Assert.AreEqual(code, error.Code, Errors(result));
            Assert.AreEqual(text, error.Text, Errors(result));
            Assert.AreEqual(index, error.StartIndex, Errors(result));
        }

        [TestMethod]
        public void GoodMetarDecodesEveryGroup()
        {
            var result = Parse(Good);

            Assert.AreEqual(0, result.Errors.Count, Errors(result));
            // FullHeader keeps the header line with today's day substituted and no line end.
            Assert.AreEqual(Today("САРА31 КРЕМ DD1100"), result.FullHeader);
            Assert.AreEqual(MetarParserResult.MetarType.METAR, result.Type);
            Assert.AreEqual("UNKL", result.ICAO);
            // Of the date and time, just the day and the hour are compared here.
            Assert.AreEqual(DateTime.UtcNow.Day, result.DateTime.Value.Day);
            Assert.AreEqual(11, result.DateTime.Value.Hour);
            Assert.AreEqual("240", result.SurfaceWind.MeanDirection);
            Assert.AreEqual("05", result.SurfaceWind.MeanSpeed);
            // The gust after "G" is exposed as SpeedVariations, and the "200V280" group as the two
            // DirectionVariations.
            Assert.AreEqual("12", result.SurfaceWind.SpeedVariations);
            CollectionAssert.AreEqual(new[] { "200", "280" }, result.SurfaceWind.DirectionVariations);
            Assert.AreEqual(6000, result.Visibility.PrevailingVisibility.ActualValue);
            Assert.IsNull(result.Visibility.MinimumVisibility);
            Assert.AreEqual("29", result.RunwaysVisualRange.Single().Runway);
            Assert.AreEqual("P", result.RunwaysVisualRange.Single().VisualRangeLimitDescriptor);
            var weather = result.PresentWeather.Single();
            Assert.AreEqual("-SHRA", weather.FullGroup);
            Assert.AreEqual("-", weather.IntensityProximity);
            Assert.AreEqual("SH", weather.Descriptor);
            CollectionAssert.AreEqual(new[] { "RA" }, weather.Phenomena);
            var cloud = result.Clouds.Single();
            Assert.AreEqual(CloudLayer.CloudAmount.BKN, cloud.Amount);
            // ActualValueStr keeps the leading zero of "015", while numeric values such as the
            // visibility use ActualValue.
            Assert.AreEqual("015", cloud.BaseHeight.ActualValueStr);
            Assert.AreEqual(CloudLayer.CloudType.CB, cloud.Type);
            Assert.AreEqual(15, result.AirTemperature.ActualValue);
            Assert.AreEqual(10, result.DewPointTemperature.ActualValue);
            Assert.AreEqual("1013", result.Pressure);
            Assert.AreEqual("SH", result.RecentWeather.Descriptor);
            Assert.AreEqual("29", result.RunwayState.Runway);
            // Adhesion is read from the last two digits of "290050".
            Assert.AreEqual("50", result.RunwayState.Adhesion);
            Assert.AreEqual(Trend.ChangesType.Tempo, result.Trend.Type);
            Assert.AreEqual("TEMPO 4000 SHRA", result.Trend.FullGroup);
            Assert.AreEqual(4000, result.Trend.Visibility.PrevailingVisibility.ActualValue);
            Assert.AreEqual("SHRA", result.Trend.WeatherPhenomenons.Single().FullGroup);
            Assert.AreEqual("200", result.Rmk.HeightOfClouds);
            Assert.AreEqual("750", result.Rmk.PressureOnRunway);
        }

        /// <summary>
        /// Also covers the correction mark written after the header time and a trend with a
        /// period, which keeps its type.
        /// </summary>
        [TestMethod]
        public void GoodSpeciDecodesEveryGroup()
        {
            // The header carries the correction mark "РРА" after its time, and "SPECI COR" gives
            // the combined type SPECI_COR.
            var result = Parse("СПРА31 КРЕМ DD1117 РРА\n" +
                               "SPECI COR UNKL DD1117Z VRB01MPS 0800 FZFG VV002 M05/M05 Q0995 BECMG FM1200 TL1300 CAVOK=");

            Assert.AreEqual(0, result.Errors.Count, Errors(result));
            Assert.AreEqual(Today("СПРА31 КРЕМ DD1117 РРА"), result.FullHeader);
            Assert.AreEqual(MetarParserResult.MetarType.SPECI_COR, result.Type);
            Assert.AreEqual(17, result.DateTime.Value.Minute);
            Assert.IsTrue(result.SurfaceWind.VariableDirection);
            Assert.AreEqual(800, result.Visibility.PrevailingVisibility.ActualValue);
            Assert.AreEqual("FZ", result.PresentWeather.Single().Descriptor);
            Assert.AreEqual(CloudLayer.CloudAmount.VV, result.Clouds.Single().Amount);
            Assert.AreEqual(-5, result.AirTemperature.ActualValue);
            // "M05" decodes to -5 as ActualValue and to "-05" as ActualValueStr.
            Assert.AreEqual("-05", result.DewPointTemperature.ActualValueStr);
            Assert.AreEqual("0995", result.Pressure);
            Assert.AreEqual(Trend.ChangesType.Becmg, result.Trend.Type);
            Assert.AreEqual("1200", result.Trend.PeriodOfTrend.From);
            Assert.AreEqual("1300", result.Trend.PeriodOfTrend.To);
            // The bulletin ends at CAVOK inside the trend and has no RMK group, so Rmk stays null.
            Assert.IsNull(result.Rmk);
        }

        /// <summary>
        /// Lower case, doubled spaces and a line break after "=" are normalised before decoding.
        /// </summary>
        [TestMethod]
        public void InputIsNormalisedBeforeDecoding()
        {
            // Lower case, a doubled space and "\r\n" after "=" must still give zero errors and
            // upper-case groups such as "SCT020".
            var result = Parse("metar unkl DD1100z 24005mps  9999 sct020 15/10 q1013 nosig=\r\n");

            Assert.AreEqual(0, result.Errors.Count, Errors(result));
            Assert.AreEqual("SCT020", result.Clouds.Single().FullLayer);
            Assert.AreEqual(Trend.ChangesType.Nosig, result.Trend.Type);
        }

        /// <summary>
        /// The program keeps one parser and calls Parse again: a stopped rule must not run again.
        /// </summary>
        [TestMethod]
        public void SameParserKeepsNoStateBetweenMessages()
        {
            var parser = new MetarParser();
            var bad = (MetarParserResult)parser.Parse(Today(Good.Replace("QFE750", "QFE800")));
            // The second message drops the RMK group entirely. Any rule state kept from the first
            // call would surface here as an error.
            var good = (MetarParserResult)parser.Parse(Today(Good.Replace(" RMK QBB200 QFE750", string.Empty)));

            Assert.AreEqual(ErrorCode.MetarRmkQfeBigValue, bad.Errors.Single().Code);
            Assert.AreEqual(0, good.Errors.Count, Errors(good));
        }

        /// <summary>
        /// Variants of single groups that are correct: "///" (not measured) values, a bare
        /// thunderstorm, wind shear.
        /// </summary>
        [DataTestMethod]
        [DataRow("24005G12MPS 200V280", "///05MPS")]
        [DataRow("Q1013", "Q////")]
        [DataRow("-SHRA", "TS")]
        [DataRow("RESHRA", "RESHRA WS R29")]
        [DataRow("BKN015CB", "BKN000 BKN015CB")]
        public void CorrectVariantsGiveNoError(string fragment, string replacement)
        {
            // Same guard as in AssertFirstError: the fragment must exist, or the variant would
            // never be tested.
            Assert.IsTrue(Good.Contains(fragment), fragment);
            var result = Parse(Good.Replace(fragment, replacement));

            Assert.AreEqual(0, result.Errors.Count, Errors(result));
        }

        /// <summary>
        /// Worked indexes: "UNKL" is at 19 + 6 = 25, and the time digits "15Z" at 34 follow "DD11"
        /// at 30. Rows for a missing group report empty text at index 0, as every NotFound row in
        /// these tests does.
        /// </summary>
        [DataTestMethod]
        [DataRow("КРЕМ", "КРАБ", ErrorCode.InvalidCombinationDpcAndIcao, "UNKL", 25)]
        [DataRow("КРЕМ", "КРЕ", ErrorCode.MetarHeaderCommunicationCenterInvalid, "КРЕ", 7)]
        [DataRow("DD1100\n", "DD1100 ЦЦХ\n", ErrorCode.TafCorrectionMarkInvalidFormat, "ЦЦХ", 19)]
        [DataRow("METAR ", "", ErrorCode.MetarTypeNotFound, "", 0)]
        [DataRow("UNKL", "UNXX", ErrorCode.IcaoIndexInvalidValue, "UNXX", 25)]
        [DataRow("DD1100Z", "DD1115Z", ErrorCode.MetarIncorrectTimeCombination, "15Z", 34)]
        [DataRow("METAR", "SPECI", ErrorCode.SpeciIncorrectTimeCombination, "00Z", 34)]
        public void HeaderTypeAndTimeErrors(string fragment, string replacement, ErrorCode code, string text, int index)
        {
            AssertFirstError(fragment, replacement, code, text, index);
        }

        /// <summary>
        /// "24005G12MPS" starts at 38, so "G07" is at 43 and "200V280" at 50. Texts such as " XYZ"
        /// at 37 include the preceding space.
        /// </summary>
        [DataTestMethod]
        [DataRow("24005G12MPS 200V280 ", "", ErrorCode.SurfaceWindNotFound, "", 0)]
        [DataRow("24005G12MPS 200V280", "XYZ", ErrorCode.SurfaceWindNotFound, " XYZ", 37)]
        [DataRow("Z 24005G12MPS", "Z XYZ 24005G12MPS", ErrorCode.MetarDateTimeInvalid, " XYZ", 37)]
        [DataRow("24005G12MPS", "24505G12MPS", ErrorCode.SurfaceWindIncorrectDirectionMultiplicity, " 245", 37)]
        [DataRow("24005G12MPS", "24005G07MPS", ErrorCode.SurfaceWindIncorrectSpeedVariationsValue, "G07", 43)]
        [DataRow("200V280", "200V230", ErrorCode.SurfaceWindDirectionIsNotInInterval, "200V230", 50)]
        [DataRow("200V280", "300V020", ErrorCode.SurfaceMeanWindDirectionIsNotInInterval, "300V020", 50)]
        public void WindErrors(string fragment, string replacement, ErrorCode code, string text, int index)
        {
            AssertFirstError(fragment, replacement, code, text, index);
        }

        /// <summary>
        /// In the third row the inserted " 1200NE" shifts "-SHRA" by 7 characters, from 73 to 80,
        /// which is where its error is reported.
        /// </summary>
        [DataTestMethod]
        [DataRow("6000 ", "", ErrorCode.VisibilityNotFound, "", 0)]
        [DataRow("200V280 6000", "200V280 X 6000", ErrorCode.VisibilityInvalidFormat, " X", 57)]
        [DataRow("6000", "6000 1200NE", ErrorCode.PresentWeatherIncorrectIntensity, "-SHRA", 80)]
        [DataRow("6000 R29/P2000 -SHRA", "4000 R29/P2000", ErrorCode.CombinationEmptyWeatherGroup, "4000", 58)]
        public void VisibilityErrors(string fragment, string replacement, ErrorCode code, string text, int index)
        {
            AssertFirstError(fragment, replacement, code, text, index);
        }

        /// <summary>
        /// "R29/P2000" starts at 63, so the value after "P" is at 68 and a value without "P" at 67.
        /// The duplicate "R29" starts at 63 + 10 = 73.
        /// </summary>
        [DataTestMethod]
        [DataRow("R29/P2000", "R29/P1500", ErrorCode.RunWayVisibilityIncorrectValueWithP, "1500", 68)]
        [DataRow("R29/P2000", "R29/0460", ErrorCode.RunWayVisibilityIncorrectMultiplicity, "0460", 67)]
        [DataRow("R29/P2000", "R29/P2000 R29/1000", ErrorCode.RunWayVisibilityDuplicate, "R29", 73)]
        [DataRow("R29/P2000", "R24/P2000", ErrorCode.RunWayIncorrectCombinationIcaoAndRunwayNumber, "R24/", 63)]
        public void RunwayVisualRangeErrors(string fragment, string replacement, ErrorCode code, string text, int index)
        {
            AssertFirstError(fragment, replacement, code, text, index);
        }

        /// <summary>
        /// "-SHRA" starts at 73. Repeat and extra-item errors cover the whole run of weather
        /// groups, taken from the space before it at 72.
        /// </summary>
        [DataTestMethod]
        [DataRow("-SHRA", "SHFG", ErrorCode.PresentWeatherIncorrectUsingOfSh, "SHFG", 73)]
        [DataRow("-SHRA", "VCRA", ErrorCode.PresentWeatherIncorrectUsingOfVc, "VCRA", 73)]
        [DataRow("-SHRA", "-SHRA -SHRA", ErrorCode.PresentWeatherRepeatOfWeatherTypes, " -SHRA -SHRA", 72)]
        [DataRow("-SHRA", "-SHRA BR FG DZ", ErrorCode.PresentWeatherExtraItems, " -SHRA BR FG DZ", 72)]
        [DataRow("6000 R29/P2000 -SHRA BKN015CB 15/10", "0800 R29/P2000 FG VV002 M01/M01", ErrorCode.MetarIncorrectCombinationWeatherWithTemperatureNoFz, "FG", 73)]
        public void PresentWeatherErrors(string fragment, string replacement, ErrorCode code, string text, int index)
        {
            AssertFirstError(fragment, replacement, code, text, index);
        }

        /// <summary>
        /// "BKN015CB" starts at 79, and errors covering the whole set of layers start at the space
        /// before it, 78.
        /// </summary>
        [DataTestMethod]
        [DataRow("BKN015CB ", "", ErrorCode.CloudNotFound, "", 0)]
        [DataRow("BKN015CB", "BKN015CB BKN010", ErrorCode.CloudIncorrectBaseHeight, " BKN015CB BKN010", 78)]
        [DataRow("BKN015CB", "BKN015CB NSC", ErrorCode.CloudIncorrectSetValues, " BKN015CB NSC", 78)]
        [DataRow("BKN015CB", "SCT010 SCT020 BKN030 OVC040 BKN050CB", ErrorCode.CloudMissingCbTcu, "SCT010 SCT020 BKN030 OVC040 BKN050CB", 79)]
        [DataRow("BKN015CB", "BKN015", ErrorCode.MetarIncorrectCombinationCloudWithWeatherSh, "SH", 74)]
        [DataRow("6000 R29/P2000 -SHRA BKN015CB", "9999 R29/P2000 -SHRA VV///", ErrorCode.CombinationVisibilityWithVerticalVisIncorrect, "VV", 79)]
        public void CloudErrors(string fragment, string replacement, ErrorCode code, string text, int index)
        {
            AssertFirstError(fragment, replacement, code, text, index);
        }

        /// <summary>
        /// "15/10" starts at 88, so the dew point value after the slash is at 91.
        /// </summary>
        [DataTestMethod]
        [DataRow("15/10", "10/12", ErrorCode.TemperatureBigDewPointTemperature, "12", 91)]
        [DataRow("15/10 ", "", ErrorCode.TemperatureNotFound, "", 0)]
        public void TemperatureErrors(string fragment, string replacement, ErrorCode code, string text, int index)
        {
            AssertFirstError(fragment, replacement, code, text, index);
        }

        /// <summary>
        /// "Q" is at 94, so the pressure value is reported from 95 and "Q999" is flagged at 95 as a
        /// bad format.
        /// </summary>
        [DataTestMethod]
        [DataRow("Q1013", "Q0840", ErrorCode.PressureOutOfIntervalDown, "0840", 95)]
        [DataRow("Q1013", "Q1200", ErrorCode.PressureOutOfIntervalUp, "1200", 95)]
        [DataRow("Q1013", "Q999", ErrorCode.PressureInvalidValueFormat, "999", 95)]
        [DataRow("Q1013 ", "", ErrorCode.PressureNotFound, "", 0)]
        public void PressureErrors(string fragment, string replacement, ErrorCode code, string text, int index)
        {
            AssertFirstError(fragment, replacement, code, text, index);
        }

        /// <summary>
        /// "R29/290050" starts at 107. The digit replaced by "3" is at 112, the two-digit "91" at
        /// 113, and the adhesion "96" at 115.
        /// </summary>
        [DataTestMethod]
        [DataRow("R29/290050", "R29/230050", ErrorCode.RunWayStateIncorrectPollutionLevel, "3", 112)]
        [DataRow("R29/290050", "R29/299150", ErrorCode.RunWayStateIncorrectHeightScurf, "91", 113)]
        [DataRow("R29/290050", "R29/290096", ErrorCode.RunWayStateIncorrectAdhesion, "96", 115)]
        [DataRow("R29/290050", "R24/290050", ErrorCode.RunWayIncorrectCombinationIcaoAndRunwayNumber, "R24/", 107)]
        public void RunwayStateErrors(string fragment, string replacement, ErrorCode code, string text, int index)
        {
            AssertFirstError(fragment, replacement, code, text, index);
        }

        /// <summary>
        /// "TEMPO" starts at 118, so in "BECMG FM2560" the time "2560" is at 126. "TEMPO 6000"
        /// repeats the main visibility 6000.
        /// </summary>
        [DataTestMethod]
        [DataRow("TEMPO 4000 SHRA", "BECMG FM2560 4000 SHRA", ErrorCode.MetarTrendIncorrectFormat, "2560", 126)]
        [DataRow("TEMPO 4000 SHRA", "TEMPO 6000", ErrorCode.MetarTrendIdenticalGroup, "TEMPO 6000", 118)]
        [DataRow("R29/290050 TEMPO", "R29/290050 XXX TEMPO", ErrorCode.TrendPeriodNotAllowedPressure, " XXX", 117)]
        public void TrendErrors(string fragment, string replacement, ErrorCode code, string text, int index)
        {
            AssertFirstError(fragment, replacement, code, text, index);
        }

        /// <summary>
        /// "QBB200" starts at 138 and "QFE750" at 145, so their values are at 141 and 148. A bare
        /// "RMK" is reported at 134.
        /// </summary>
        [DataTestMethod]
        [DataRow("QFE750", "QFE800", ErrorCode.MetarRmkQfeBigValue, "800", 148)]
        [DataRow("QBB200", "QBB005", ErrorCode.MetarRmkQbbSmallValue, "005", 141)]
        [DataRow("RMK QBB200 QFE750", "RMK", ErrorCode.MetarRmkNotFoundOrInvalidValues, "RMK", 134)]
        public void RmkErrors(string fragment, string replacement, ErrorCode code, string text, int index)
        {
            AssertFirstError(fragment, replacement, code, text, index);
        }

        /// <summary>
        /// Unparsed leftovers are reported with their leading space. " XYZ" before "=" sits at 151,
        /// after NOSIG at 123, in place of the trend at 117, and after Q1013 at 99.
        /// </summary>
        [DataTestMethod]
        [DataRow("QFE750=", "QFE750 XYZ=", ErrorCode.MetarRmkIncorrectFormat, " XYZ", 151)]
        [DataRow("TEMPO 4000 SHRA RMK QBB200 QFE750=", "NOSIG ABC=", ErrorCode.MetarTrendIncorrectFormat, " ABC", 123)]
        [DataRow("TEMPO 4000 SHRA RMK QBB200 QFE750=", "XYZ=", ErrorCode.RemainMessageAfter, " XYZ", 117)]
        [DataRow("Q1013 RESHRA", "Q1013 XXX RESHRA", ErrorCode.MetarAdditionalInfoIncorrectFormat, " XXX", 99)]
        public void RemainingTextErrors(string fragment, string replacement, ErrorCode code, string text, int index)
        {
            AssertFirstError(fragment, replacement, code, text, index);
        }

        /// <summary>
        /// The program parses the editor text on every change with one kept parser: no prefix of
        /// a good bulletin, as typed, may throw.
        /// </summary>
        [DataTestMethod]
        [DataRow(Good)]
        [DataRow("СПРА31 КРЕМ DD1117 РРА\nSPECI COR UNKL DD1117Z VRB01MPS 0800 FZFG VV002 M05/M05 Q0995 BECMG FM1200 TL1300 CAVOK=")]
        public void EveryPrefixOfAGoodBulletinParsesWithoutException(string message)
        {
            // One parser is reused for all prefixes, as the program reuses it while the text is
            // being typed. Lengths run from 1 to the full text.
            var parser = new MetarParser();
            var text = Today(message);
            for (var length = 1; length <= text.Length; length++)
            {
                try { parser.Parse(text.Substring(0, length)); }
                catch (Exception e) { Assert.Fail($"'{text.Substring(0, length)}': {e}"); }
            }
        }

        [TestMethod]
        public void ConverterReplacesCyrillicLookalikes()
        {
            // The input spells the trend word with Cyrillic letters that look like Latin ones.
            // Only those letters change, while the space and the digits pass through.
            Assert.AreEqual("TEMPO 4000", global::Metar.Converter.ConvertToLatin("ТЕМРО 4000"));
        }
    }
}
