/*
 * Checks TafParser on TAF bulletins whose "{d}" marks become today's UTC day. The tests parse one
 * good bulletin and check its decoded values, and they show that variants once rejected now pass.
 * For each kind of fault, a single group or header part is changed and the tests look for the
 * reported error. Most tests share one static parser, so results must not depend on earlier
 * parses. AssertError finds where the expected text lies in the filled message and accepts the
 * result if any reported error has that code, index and text, so other errors may appear alongside
 * it.
 */
using System;
using System.Linq;
using AbstractParser;
using AbstractParser.Enums;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Taf;
using Taf.Entity;

namespace Meteo.Tests.Taf
{
    /// <summary>
    /// TAF bulletins dated today (UTC): a short forecast (ФЦ) issued at 05:00 for 06 to 15 h.
    /// "{d}" stands for today's day of the month.
    /// </summary>
    [TestClass]
    public class TafParserTests
    {
        /// <summary>
        /// Bulletin time 05:00. The TAF below is issued at 04:50Z and valid from 06 to 15 h the
        /// same day; the validity, change and FM rows are measured against these hours.
        /// </summary>
        private const string Header = "ФЦРА11 КРЕМ {d}0500\n";
        private const string Main = "TAF UNKL {d}0450Z {d}06/{d}15 24005MPS 9999 SCT020";

        private static readonly string Day = DateTime.UtcNow.ToString("dd");

        /// <summary>
        /// One parser for all messages, as the program keeps it.
        /// </summary>
        private static readonly TafParser Parser = new TafParser();

        /// <summary>
        /// "{d}" is three characters and the day two, so indexes differ between filled and unfilled
        /// text. AssertError therefore computes them on the filled text.
        /// </summary>
        private static string Fill(string text) => text.Replace("{d}", Day);

        /// <summary>
        /// Every call goes through the shared static parser, the same instance across all tests in
        /// the class.
        /// </summary>
        private static TafParserResult Parse(string text) => (TafParserResult)Parser.Parse(Fill(text));

        private static string Describe(ParserResult result) =>
            string.Join("; ", result.Errors.Select(e => $"{e.Code} @{e.StartIndex} '{e.Text}'"));

        /// <summary>
        /// The error must be reported with this code at the place of its text in the message (its
        /// first place after the anchor, when one is given).
        /// </summary>
        private static void AssertError(string message, ErrorCode code, string text, string anchor = null)
        {
            var result = Parse(message);
            var raw = Fill(message);
            // The search for the text starts at the anchor's first place, or at the text itself
            // when there is no anchor. Example: for the wind "24000MPS" the text "00" would
            // otherwise be found first in the header time "{d}0500". The anchor " 24000MPS" moves
            // the search to the wind group.
            var expectedIndex = raw.IndexOf(Fill(text), raw.IndexOf(Fill(anchor ?? text), StringComparison.Ordinal), StringComparison.Ordinal);
            // Fails here when the text does not occur from the anchor onward.
            Assert.IsTrue(expectedIndex >= 0, "test text not in message");
            // Any matching error passes the test: unlike the SIGMET tests, other errors may be
            // reported alongside it.
            Assert.IsTrue(result.Errors.Any(e => e.Code == code && e.StartIndex == expectedIndex && e.Text == Fill(text)),
                $"expected {code} @{expectedIndex} '{Fill(text)}', got {Describe(result)}");
        }

        [TestMethod]
        public void GoodTafHasNoErrorAndGivesItsPeriods()
        {
            var today = DateTime.UtcNow.Date;
            // Main part plus maximum and minimum temperature groups, a TEMPO from 08 to 12 h and a
            // BECMG from 12 to 14 h, each with weather and cumulonimbus cloud.
            var result = Parse(Header + Main + " TX20/{d}14Z TN10/{d}06Z TEMPO {d}08/{d}12 -SHRA BKN015CB" +
                               " BECMG {d}12/{d}14 VCSH BKN020CB=");

            Assert.AreEqual(0, result.Errors.Count, Describe(result));
            // The validity is decoded to full date-times on today's date: 06/15 gives midnight
            // plus 6 and 15 hours.
            Assert.AreEqual(today.AddHours(6), result.ValidityDatetime.From);
            Assert.AreEqual(today.AddHours(15), result.ValidityDatetime.To);
            Assert.AreEqual("UNKL", result.IndexIcao);
            Assert.AreEqual("24005MPS", result.SurfaceWind.FullGroup);
            Assert.AreEqual("SCT020", result.Clouds.Single().FullGroup);
            Assert.AreEqual("TX", result.MaximumTemperature.Type);
            Assert.AreEqual("20", result.MaximumTemperature.TemperatureValue);
            Assert.AreEqual("14", result.MaximumTemperature.Hour);
            Assert.AreEqual("10", result.MinimumTemperature.TemperatureValue);

            var changes = result.ExpectedChangesInfo.ToList();
            Assert.AreEqual(2, changes.Count);
            Assert.AreEqual(ChangesType.Tempo, changes[0].ChangesType);
            Assert.AreEqual(today.AddHours(8), changes[0].PeriodOfChangesDatetime.From);
            Assert.AreEqual(today.AddHours(12), changes[0].PeriodOfChangesDatetime.To);
            Assert.AreEqual("-SHRA", changes[0].WeatherPhenomenons.Single().FullGroup);
            Assert.AreEqual(ChangesType.Becmg, changes[1].ChangesType);
            Assert.AreEqual(today.AddHours(14), changes[1].PeriodOfChangesDatetime.To);
            // "VCSH" is split into its proximity part "VC" and its descriptor "SH".
            var vcsh = changes[1].WeatherPhenomenons.Single();
            Assert.AreEqual("VC", vcsh.IntensityProximity);
            Assert.AreEqual("SH", vcsh.Descriptor);
            Assert.AreEqual("BKN020CB", changes[1].CloudsFullGroup);
        }

        [TestMethod]
        public void NoStateIsKeptBetweenParses()
        {
            // The same wrong wind in two change groups once left a queued rule behind, which then
            // ran again on the next message.
            Parse(Header + Main + " TEMPO {d}08/{d}10 24505MPS TEMPO {d}11/{d}13 24505MPS=");
            // The result of the first parse is ignored; this second, good message must get no
            // error and exactly one change group.
            var result = Parse(Header + Main + " TEMPO {d}08/{d}12 -SHRA BKN015CB=");

            Assert.AreEqual(0, result.Errors.Count, Describe(result));
            Assert.AreEqual(1, result.ExpectedChangesInfo.Count);
        }

        [TestMethod]
        public void UnknownValuesOfWindAndCloudHeightAreAccepted()
        {
            // "///" once reached Convert.ToInt32 and the parse ended in a FormatException.
            var result = Parse(Header + "TAF UNKL {d}0450Z {d}06/{d}15 /////MPS 9999 BKN/// TEMPO {d}08/{d}12 0400 FG VV///=");

            Assert.AreEqual(0, result.Errors.Count, Describe(result));
            Assert.AreEqual("/////MPS", result.SurfaceWind.FullGroup);
        }

        /// <summary>
        /// Valid bulletins that once got an error: a line break after the final "=", a lowest layer
        /// at 000, and a BECMG with wind after a TEMPO that is not the first change group.
        /// </summary>
        [DataTestMethod]
        [DataRow(Header + Main + "=\n")]
        [DataRow(Header + "TAF UNKL {d}0450Z {d}06/{d}15 24005MPS 0400 FG BKN000=")]
        [DataRow(Header + Main + " TEMPO {d}06/{d}08 27015G20MPS TEMPO {d}08/{d}12 BKN010 BECMG {d}09/{d}11 30010MPS=")]
        public void ValidVariantsHaveNoError(string message)
        {
            // Each variant must parse with no error at all; here, unlike in AssertError, a single
            // extra error fails.
            var result = Parse(message);

            Assert.AreEqual(0, result.Errors.Count, Describe(result));
        }

        [TestMethod]
        public void MissingHeaderIsReportedOnTheWholeText()
        {
            // The text to find is the whole message, so the expected index is 0.
            AssertError(Main + "=", ErrorCode.TafHeaderPointerNotFound, Main + "=");
        }

        [DataTestMethod]
        [DataRow("ФЦРА111 КРЕМ {d}0500\n" + Main + "=", ErrorCode.TafHeaderPointerInvalidFormat, "ФЦРА111")]
        [DataRow("ФЦРА11 КРЕ {d}0500\n" + Main + "=", ErrorCode.TafHeaderCommunicationCenterNotFound, " КРЕ")]
        [DataRow("ФЦРА11 КРЕМ {d}0599\n" + Main + "=", ErrorCode.TafHeaderDateTimeInvalidFormat, "{d}0599")]
        [DataRow("ФЦРА11 КРЕМ {d}0500 ЖЖЖ\n" + Main + "=", ErrorCode.TafCorrectionMarkInvalidFormat, " ЖЖЖ")]
        [DataRow(Header + "TAF AMD UNKL {d}0450Z {d}06/{d}15 24005MPS 9999 SCT020=", ErrorCode.TafCorrectionMarkNotFound, "TAF AMD")]
        [DataRow(Header + "TAF UXXX {d}0450Z {d}06/{d}15 24005MPS 9999 SCT020=", ErrorCode.IcaoIndexInvalidValue, "UXXX")]
        [DataRow(Header + "TAF UNAA {d}0450Z {d}06/{d}15 24005MPS 9999 SCT020=", ErrorCode.InvalidCombinationDpcAndIcao, "UNAA")]
        [DataRow(Header + "TAF UNKLA {d}0450Z {d}06/{d}15 24005MPS 9999 SCT020=", ErrorCode.IcaoIndexLengthInvalid, "UNKLA")]
        [DataRow(Header + "TAF UNKL {d}0499Z {d}06/{d}15 24005MPS 9999 SCT020=", ErrorCode.TafDateTimeInvalidFormat, "{d}0499")]
        public void HeaderTypeAndIcaoErrors(string message, ErrorCode code, string text)
        {
            // Each row alters one part of the header or of the TAF's first words. The text to find
            // is the part the error must point at, including a leading space where the row gives
            // one.
            AssertError(message, code, text);
        }

        [DataTestMethod]
        [DataRow(Header + "TAF UNKL {d}0450Z {d}06/{d}06 24005MPS 9999 SCT020=", ErrorCode.TafEqualStartAndEndOfForecastPeriod, " {d}06/{d}06")]
        [DataRow(Header + "TAF UNKL {d}0450Z {d}15/{d}06 24005MPS 9999 SCT020=", ErrorCode.TafLateStartOfForecastPeriod, " {d}15/{d}06")]
        [DataRow(Header + "TAF UNKL {d}0450Z {d}06/{d}18 24005MPS 9999 SCT020=", ErrorCode.TafIncorrectForecastPeriodWithTypeFc, " {d}06/{d}18")]
        [DataRow("ФТРА11 КРЕМ {d}0500\n" + Main + "=", ErrorCode.TafIncorrectForecastPeriodWithTypeFt, " {d}06/{d}15")]
        [DataRow(Header + "TAF UNKL {d}0450Z {d}07/{d}16 24005MPS 9999 SCT020=", ErrorCode.TafForecastPeriodInvalidTimeOfStartPeriod, "{d}07")]
        [DataRow("ФЦРА11 КРЕМ {d}0700\n" + Main + "=", ErrorCode.TafCreationDateTimeInvalid, "{d}0700")]
        [DataRow(Header + "TAF UNKL {d}0550Z {d}06/{d}15 24005MPS 9999 SCT020=", ErrorCode.TafDatetimeReleaseEarlyThanDatetimeCreation, "{d}0550Z")]
        public void ValidityScheduleErrors(string message, ErrorCode code, string text)
        {
            // Against the schedule above: an equal or reversed period, a period too long for the
            // short type, the same period under an ФТ header, and a start at 07. The last two rows
            // move the bulletin time to 07:00 and the issue time to 05:50 after a 05:00 bulletin.
            AssertError(message, code, text);
        }

        [DataTestMethod]
        [DataRow("24505MPS", ErrorCode.SurfaceWindIncorrectDirectionMultiplicity, " 245")]
        [DataRow("37005MPS", ErrorCode.SurfaceWindIncorrectDirectionInterval, " 370")]
        [DataRow("24000MPS", ErrorCode.TafSfcWindIncorrectSpeedValueDirectionInNotNull, "00")]
        [DataRow("24010G12MPS", ErrorCode.SurfaceWindIncorrectSpeedVariationsFormat, "G12")]
        [DataRow("240P45MPS", ErrorCode.SurfaceWindIncorrectSpeedValueWithHighSpeedDescriptor, "P45")]
        [DataRow("VRB05MPS", ErrorCode.TafSfcWindIncorrectVariableSpeedWithoutSq, "VRB05")]
        [DataRow("2405MPS", ErrorCode.TafSfcWindNotFound, " 2405MPS")]
        public void WindErrors(string wind, ErrorCode code, string text)
        {
            // The wind is the only part that changes. Its own text, with a leading space, is the
            // anchor, so short texts such as "00" are found inside the wind group and not earlier
            // in the message.
            AssertError(Header + "TAF UNKL {d}0450Z {d}06/{d}15 " + wind + " 9999 SCT020=", code, text, " " + wind);
        }

        [DataTestMethod]
        [DataRow("UNKL", "4050 BR SCT020", ErrorCode.VisibilityIncorrectMultiplicity, " 4050")]
        [DataRow("UNKL", "800 FG SCT020", ErrorCode.VisibilityInvalidWordLength, "800")]
        [DataRow("UNKL", "4000 SCT020", ErrorCode.CombinationEmptyWeatherGroup, "4000")]
        [DataRow("UNIB", "CAVOK", ErrorCode.TafVisibilityIncorrectCavokWithMountainAirfields, "CAVOK")]
        public void VisibilityErrors(string icao, string rest, ErrorCode code, string text)
        {
            // The ICAO index is a parameter so that CAVOK can be tried at UNIB, whose row expects
            // the mountain aerodrome error.
            AssertError(Header + "TAF " + icao + " {d}0450Z {d}06/{d}15 24005MPS " + rest + "=", code, text);
        }

        [DataTestMethod]
        [DataRow("3000 +BR", ErrorCode.PresentWeatherIncorrectUsingOfIntensity, "+BR")]
        [DataRow("3000 FZSN", ErrorCode.PresentWeatherIncorrectUsingOfFz, "FZSN")]
        [DataRow("3000 MIRA", ErrorCode.PresentWeatherIncorrectUsingOfFg, "MI")]
        [DataRow("3000 VCRA", ErrorCode.PresentWeatherIncorrectUsingOfVc, "VCRA")]
        [DataRow("3000 BR RA", ErrorCode.PresentWeatherIncorrectSequenceGroup, "BR RA")]
        [DataRow("9999 BR", ErrorCode.CombinationIncorrectBrWithVisibility, "BR")]
        [DataRow("9999 -SHSN", ErrorCode.MetarIncorrectCombinationCloudWithWeatherSh, "SH")]
        public void WeatherErrors(string visibilityAndWeather, ErrorCode code, string text)
        {
            // The weather follows the visibility, and SCT020 is appended as the cloud group so
            // that only the weather part is at fault.
            AssertError(Header + "TAF UNKL {d}0450Z {d}06/{d}15 24005MPS " + visibilityAndWeather + " SCT020=", code, text);
        }

        [DataTestMethod]
        [DataRow("9999 BKN020 SCT030", ErrorCode.CloudIncorrectLayerOrder, "SCT030")]
        [DataRow("9999 SCT020 SCT020", ErrorCode.CloudIncorrectBaseHeight, "SCT020")]
        [DataRow("9999 NSC SCT020", ErrorCode.CloudIncorrectSetValues, "NSC SCT020")]
        [DataRow("9999 SCT020CB BKN030CB", ErrorCode.CloudIncorrectCbCount, "CB")]
        [DataRow("0400 FG VV030", ErrorCode.VerticalVisibleIncorrectValue, "030", "VV")]
        [DataRow("9999 FEW010 SCT020 BKN030 OVC040", ErrorCode.CloudIncorrectLayerOrder, "OVC040")]
        public void CloudErrors(string visibilityAndCloud, ErrorCode code, string text, string anchor = null)
        {
            // Only the vertical visibility row gives an anchor, so "030" is looked for from "VV"
            // onward.
            AssertError(Header + "TAF UNKL {d}0450Z {d}06/{d}15 24005MPS " + visibilityAndCloud + "=", code, text, anchor);
        }

        [TestMethod]
        public void SecondTxGroupIsReported()
        {
            // The first TX group is accepted; the error must point at the second.
            AssertError(Header + Main + " TX20/{d}14Z TX21/{d}15Z=", ErrorCode.TafTemperatureGroupsCountLimit, "TX21/{d}15Z");
        }

        [DataTestMethod]
        [DataRow(" TEMP {d}08/{d}10 BKN010", ErrorCode.TafExpectedChangesInvalidFirstWordFormat, "TEMP {d}08/{d}10 BKN010=")]
        [DataRow(" PROB20 TEMPO {d}08/{d}10 BKN010", ErrorCode.TafExpectedChangesInvalidProbValue, "PROB20")]
        [DataRow(" BECMG {d}07/{d}13 BKN010", ErrorCode.TafBecmgIncorrectPeriodDuration, "{d}07/{d}13")]
        [DataRow(" TEMPO {d}05/{d}08 BKN010", ErrorCode.TafEarlyPeriodOfChanges, "{d}05/")]
        [DataRow(" TEMPO {d}12/{d}17 BKN010", ErrorCode.TafLatePeriodOfChanges, "/{d}17")]
        [DataRow(" TEMPO {d}10/{d}08 BKN010", ErrorCode.TafIncorrectValueOfStartPeriodOfChanges, "{d}10/{d}08")]
        [DataRow(" TEMPO {d}08/{d}12 BKN010 TEMPO {d}10/{d}13 OVC008", ErrorCode.TafIntersectionOfPeriods, "{d}10/{d}13")]
        [DataRow(" BECMG {d}07/{d}09 27010MPS 5000 BR BKN010", ErrorCode.TafManyElementsInBecmg, "BECMG {d}07/{d}09 27010MPS 5000 BR BKN010=")]
        [DataRow(" TEMPO {d}08/{d}12 XYZ", ErrorCode.TafWrongElementsCountInTempoBecmg, "TEMPO {d}08/{d}12 XYZ=")]
        [DataRow(" FM{d}1000 9999 BKN020", ErrorCode.TafNullScfWindOfFmGroup, "FM{d}1000 9999 BKN020=")]
        [DataRow(" FM{d}1100 27005MPS 9999 BKN020 FM{d}0900 24005MPS 9999 SCT020", ErrorCode.TafIncorrectFmGroupOrderDatetimeOfChanges, "FM{d}0900")]
        [DataRow(" FM{d}1600 27005MPS 9999 BKN020", ErrorCode.TafIncorrectFmGroupDatetimeOfChanges, "FM{d}1600")]
        [DataRow(" FM{d}9900 27005MPS 9999 BKN020", ErrorCode.InvalidDate, "{d}9900")]
        public void ChangeGroupErrors(string changes, ErrorCode code, string text)
        {
            // The changes come after the main part, and "=" closes the bulletin. Errors about a
            // whole change group expect its text through that "=", while others point at a period,
            // its start or end, or the FM time.
            AssertError(Header + Main + changes + "=", code, text);
        }

        [DataTestMethod]
        [DataRow("9999 SCT020 TEMPO {d}08/{d}12 24005MPS", ErrorCode.TafRepeatOfSurfaceWindOfMainMsg, "24005MPS", "TEMPO")]
        [DataRow("CAVOK TEMPO {d}08/{d}12 TSRA BKN015CB", ErrorCode.TafCavokWithTs, "TS")]
        [DataRow("9999 SCT020 FM{d}1000 24005MPS 9999 NSW SCT020", ErrorCode.CombinationIncorrectNswInFm, "NSW")]
        [DataRow("9999 SCT020 TEMPO {d}08/{d}12 -SHRA BKN015", ErrorCode.CombinationCbInExpectedGroupNotFound, "-SHRA")]
        public void ChangeGroupCombinationErrors(string rest, ErrorCode code, string text, string anchor = null)
        {
            // In the first row, "24005MPS" occurs in the main part before the TEMPO. The anchor
            // "TEMPO" makes the search find the copy inside the change group.
            AssertError(Header + "TAF UNKL {d}0450Z {d}06/{d}15 24005MPS " + rest + "=", code, text, anchor);
        }

        /// <summary>
        /// The program parses the editor text on every change with one kept parser: no prefix of
        /// a good bulletin, as typed, may throw.
        /// </summary>
        [DataTestMethod]
        [DataRow(Header + Main + " TX20/{d}14Z TN10/{d}06Z TEMPO {d}08/{d}12 -SHRA BKN015CB BECMG {d}12/{d}14 VCSH BKN020CB=")]
        [DataRow(Header + "TAF UNKL {d}0450Z {d}06/{d}15 /////MPS 9999 BKN/// TEMPO {d}08/{d}12 0400 FG VV///=")]
        public void EveryPrefixOfAGoodBulletinParsesWithoutException(string message)
        {
            // A parser of its own, reused for every prefix of the message.
            var parser = new TafParser();
            var text = Fill(message);
            // Lengths run from one character to the whole text. Only an exception fails the test;
            // errors on incomplete text are expected.
            for (var length = 1; length <= text.Length; length++)
            {
                try { parser.Parse(text.Substring(0, length)); }
                catch (Exception e) { Assert.Fail($"'{text.Substring(0, length)}': {e}"); }
            }
        }

        /// <summary>
        /// A mean speed that is not a number (unknown, or a slash typed for a digit) once threw in
        /// the wind checks of the main part once it had any weather group.
        /// </summary>
        [DataTestMethod]
        [DataRow("/////MPS")]
        [DataRow("2400/MPS")]
        public void NonNumericMeanSpeedWithWeatherIsChecked(string wind)
        {
            // The expected error is the BR-with-9999 combination. It can only be reported if the
            // wind checks ran to the end on the non-numeric speed.
            AssertError(Header + "TAF UNKL {d}0450Z {d}06/{d}15 " + wind + " 9999 BR SCT020=",
                ErrorCode.CombinationIncorrectBrWithVisibility, "BR");
        }

        [TestMethod]
        public void TextLeftAtTheEndIsReported()
        {
            // The left-over word is reported with its leading space, before the closing "=".
            AssertError(Header + Main + " XYZ=", ErrorCode.RemainMessageAfter, " XYZ");
        }
    }
}
