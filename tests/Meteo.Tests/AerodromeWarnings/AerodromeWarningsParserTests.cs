/*
 * Checks the aerodrome warning parser end to end. Each test builds a message from a template,
 * fixes the clock, parses the message, and then compares either the error codes and positions or
 * the fields of the result. Message turns a template into the text the parser sees. Because a
 * two-digit day replaces "DD", the asserted positions never depend on the date. Parse and Errors
 * are shared by all tests. Each test makes a new parser, except where one parser takes several
 * messages in turn, as the editor does.
 */
using System;
using System.Linq;
using AbstractParser;
using AbstractParser.Services;
using AerodromeWarnings;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Meteo.Tests.AerodromeWarnings
{
    /// <summary>
    /// AD WRNG through AerodromeWarningsParser.Parse as the program calls it. "DD" in a message is
    /// today's day, "|" a line break; errors are compared as "Code@StartIndex" in order.
    /// </summary>
    [TestClass]
    public class AerodromeWarningsParserTests
    {
        /// <summary>
        /// After substitution this header is 19 characters long, including the line break, so the
        /// body starts at index 19 and every position asserted below counts from there.
        /// </summary>
        private const string Header = "ВБРА20 КРЕМ DD1200|";
        private const string Good = Header + "UNKL AD WRNG 1 DD1205 VALID DD1230/DD1530 SFC WSPD 15MPS MAX20 FCST";
        private const string Cancel = "ВБРА20 КРЕМ DD1300|UNKL AD WRNG 2 DD1300 VALID DD1300/DD1530 CNL AD WRNG 1 DD1230/DD1530";

        /// <summary>
        /// Read once per test so that every "DD" in a message and the clock given to TimeProvider
        /// come from the same instant, even if the test runs across midnight.
        /// </summary>
        private DateTime _now;

        [TestInitialize]
        public void SetClock()
        {
            _now = DateTime.UtcNow;
            // ResetClock puts the default provider back after each test, so no later test is left
            // on this fixed clock.
            TimeProvider.SetProvider(() => _now);
        }

        [TestCleanup]
        public void ResetClock() => TimeProvider.ResetToDefaultProvider();

        /// <summary>
        /// For example, on the 15th "DD1205" becomes "151205" and "|" becomes "\n"; both
        /// replacements keep the text length for "DD", so positions are stable.
        /// </summary>
        private string Message(string text) => text.Replace("DD", _now.ToString("dd")).Replace("|", "\n");

        private AerodromeWarningsParserResult Parse(AerodromeWarningsParser parser, string text) =>
            (AerodromeWarningsParserResult)parser.Parse(Message(text));

        /// <summary>
        /// Gives an empty string when there are no errors, and for instance
        /// "InvalidAerodromeNumber@32" for one error, keeping the parser's order.
        /// </summary>
        private static string Errors(ParserResult result) =>
            string.Join(",", result.Errors.Select(e => $"{e.Code}@{e.StartIndex}"));

        [TestMethod]
        public void GoodMessageGivesNoErrorAndTheFieldsTheProgramReads()
        {
            var result = Parse(new AerodromeWarningsParser(), Good);

            Assert.AreEqual("", Errors(result));
            Assert.AreEqual("1", result.MessageNumber);
            Assert.AreEqual("UNKL", result.IndexIcao);
            Assert.AreEqual(Message("DD1205"), result.DateCreationForecast);
            Assert.AreEqual(Message("DD1230"), result.Validity.From);
            Assert.AreEqual(Message("DD1530"), result.Validity.To);
            Assert.IsNull(result.CancelMessageNumber);
            // The body starts at 19, so "UNKL " takes 19–23, "AD " 24–26, "WRNG " 27–31, and the
            // message number sits at 32.
            Assert.AreEqual(32, result.Returns.IdPosition);
            Assert.AreEqual("15", result.PhenomenonModel.WindSpeed);
        }

        [TestMethod]
        public void TrailingIntensityIsReadNotLeftOver()
        {
            var result = Parse(new AerodromeWarningsParser(), Header + "UNKL AD WRNG 1 DD1205 VALID DD1230/DD1530 TS OBS AT 1220Z NC");

            Assert.AreEqual("", Errors(result));
            Assert.AreEqual("NC", result.Intensity);
            Assert.AreEqual("1220", result.WatchingPhenomenonTime);
        }

        [TestMethod]
        public void CancelMessageKeepsOwnNumberPositionAndDoesNotAffectTheNextMessage()
        {
            var parser = new AerodromeWarningsParser();

            // The same parser then parses the good message, which must still give no errors, so
            // nothing from the cancellation carries over to it.
            var cancel = Parse(parser, Cancel);
            Assert.AreEqual("", Errors(cancel));
            Assert.AreEqual("2", cancel.MessageNumber);
            Assert.AreEqual("1", cancel.CancelMessageNumber);
            Assert.AreEqual(Message("DD1230"), cancel.CancelValidity.From);
            Assert.AreEqual(Message("DD1530"), cancel.CancelValidity.To);
            Assert.AreEqual(32, cancel.Returns.IdPosition);

            Assert.AreEqual("", Errors(Parse(parser, Good)));
        }

        [TestMethod]
        public void CancelledPeriodMayHaveStartedYesterday()
        {
            // Day 15 at 00:40 exists in every month; this template uses literal days instead of
            // DD, and its cancelled period starts at 2200 on the 14th.
            _now = new DateTime(_now.Year, _now.Month, 15, 0, 40, 0);
            var result = Parse(new AerodromeWarningsParser(),
                "ВБРА20 КРЕМ 150030|UNKL AD WRNG 2 150030 VALID 150030/150200 CNL AD WRNG 1 142200/150200");

            Assert.AreEqual("", Errors(result));
        }

        [DataTestMethod]
        [DataRow("CNL AD WRNG 3 DD1230/DD1530", "InvalidCancelNumberCombination@73")]
        [DataRow("CNL AD WRNG 1 DD1230/DD1230", "CancelPeriodHasExpired@75")]
        public void CancelRulesReportTheCancelGroup(string cancelGroup, string expected)
        {
            // The cancel group starts at 61, so after "CNL AD WRNG " the cancelled number is at 73
            // and its period at 75, where the two errors are expected.
            var result = Parse(new AerodromeWarningsParser(),
                "ВБРА20 КРЕМ DD1300|UNKL AD WRNG 2 DD1300 VALID DD1300/DD1530 " + cancelGroup);

            Assert.AreEqual(expected, Errors(result));
        }

        [TestMethod]
        public void CancelWithoutCreationGroupReportsTheMissingGroup()
        {
            // With no creation time and validity, the missing group is reported at -1 instead of a
            // text position; Contains is used because other errors may be reported with it.
            var result = Parse(new AerodromeWarningsParser(), "ВБРА20 КРЕМ DD1300|UNKL AD WRNG 2 CNL AD WRNG 1 DD1230/DD1530");

            StringAssert.Contains(Errors(result), "MissingDateCreationAndPeriodAerodromeBody@-1");
        }

        /// <summary>
        /// The first line is 19 characters before a correction mark, so the mark and UNKL on the
        /// next line are both at 19; "ВБРА09" gives two errors, at the number (4) and at UNKL (19).
        /// </summary>
        [DataTestMethod]
        [DataRow("ВБРБ20 КРЕМ DD1200|UNKL", "InvalidTypeHeaderAerodrome@0")]
        [DataRow("ВБРА09 КРЕМ DD1200|UNKL", "InvalidNumberHeaderAerodrome@4,InvalidCombinationNumberAndIcao@19")]
        [DataRow("ВБРА20 КРАС DD1200|UNKL", "InvalidCenterCommunicationIndex@7")]
        [DataRow("ВБРА20 КРЕМ DD1200 ЦЦ1|UNKL COR", "InvalidAerodromeIdCorrection@19")]
        [DataRow("ВБРА20 КРЕМ DD1200 ЦЦА|UNKL", "InvalidIdCorrectionCombinationAerodrome@19")]
        [DataRow("ВБРА20 КРЕМ DD1200 ЦЦА|UNKL COR", "")]
        [DataRow("junk ВБРА20 КРЕМ DD1200|UNKL", "ExtraSymbolsInStartOfMessage@0")]
        [DataRow("ZCZC 001|ВБРА20 КРЕМ DD1200|UNKL", "")]
        public void HeaderPointerAndCorrectionMark(string start, string expected)
        {
            // Every header variant gets the same valid body, so any error comes from the start of
            // the message.
            var result = Parse(new AerodromeWarningsParser(), start + " AD WRNG 1 DD1205 VALID DD1230/DD1530 TS FCST");

            Assert.AreEqual(expected, Errors(result));
        }

        /// <summary>
        /// Positions from the body at 19: the number at 32, "AD" at 24, the doubled space at 34,
        /// the phenomenon at 61, the trailing group at 69; a period starting at 1200 precedes the
        /// 1205 creation time and is reported at 34.
        /// </summary>
        [DataTestMethod]
        [DataRow("UNKL AD WRNG 123 DD1205 VALID DD1230/DD1530 TS FCST", "InvalidAerodromeNumber@32")]
        [DataRow("UNKL AD WRN 1 DD1205 VALID DD1230/DD1530 TS FCST", "InvalidIdAerodromeBody@24")]
        [DataRow("UNKL AD WRNG 1  DD1205 VALID DD1230/DD1530 TS FCST", "IncorrectPartOfMessage@34")]
        [DataRow("UNKL AD WRNG 1 DD1205 VALID DD1230/DD1530 XX FCST", "InvalidAerodromePhenomenon@61")]
        [DataRow("UNKL AD WRNG 1 DD1205 VALID DD1230/DD1530 TS", "MissingAerodromeWatchingPhenomenon@-1")]
        [DataRow("UNKL AD WRNG 1 DD1205 VALID DD1230/DD1530 TS FCST XX", "RemainMessageAfter@69")]
        [DataRow("UNKL AD WRNG 1 DD1205 VALID DD1200/DD1530 TS FCST", "DateCreationMoreThanForecastAerodrome@34")]
        public void GroupsAndPeriod(string body, string expected)
        {
            var result = Parse(new AerodromeWarningsParser(), Header + body);

            Assert.AreEqual(expected, Errors(result));
        }

        [TestMethod]
        public void ValidityLongerThan24HoursIsReported()
        {
            // The validity runs from 12:30 today to 13:00 tomorrow, 24 h 30 min, and the error
            // lands on the period at 47; tomorrow may be the 1st of the next month.
            var tomorrow = _now.AddDays(1).ToString("dd");
            var result = Parse(new AerodromeWarningsParser(), Header + $"UNKL AD WRNG 1 DD1205 VALID DD1230/{tomorrow}1300 TS FCST");

            Assert.AreEqual("InvalidRangeForecastAerodrome@47", Errors(result));
        }

        /// <summary>
        /// The phenomenon starts at 61: the speed after "SFC WSPD " is at 70, the direction after
        /// "SFC WIND: " at 71, the value after "T " at 63, and the time after "TS OBS AT " at 71.
        /// </summary>
        [DataTestMethod]
        [DataRow("SFC WSPD 15MPS MAX18", "InvalidWindAndRush@70")]
        [DataRow("SFC WSPD 20MPS MAX15", "WindSpeedMoreThanMaxWindSpeedPhenomenonValue@70")]
        [DataRow("SFC WSPD 08MPS MAX14", "SurfaceWindSpeedAndRushWindLessThan15@70")]
        [DataRow("SFC WIND: 370/15MPS MAX25", "InvalidDestinationWind@71")]
        [DataRow("T MS30 DEG MNM25", "MsMoreThanMnmPhenomenonValue@63")]
        [DataRow("T PS35 DEG MAX30", "PsMoreThanMaxPhenomenonValue@63")]
        [DataRow("TS OBS AT 2560Z", "InvalidTime@71")]
        public void PhenomenonRules(string phenomenon, string expected)
        {
            // An OBS group already has its watching part; the others get FCST so the message is
            // complete and the expected error is the only one.
            var watching = phenomenon.Contains("OBS") ? "" : " FCST";
            var result = Parse(new AerodromeWarningsParser(), Header + "UNKL AD WRNG 1 DD1205 VALID DD1230/DD1530 " + phenomenon + watching);

            Assert.AreEqual(expected, Errors(result));
        }

        /// <summary>
        /// The program parses the editor text on every change with one kept parser: no prefix of
        /// a good message, as typed, may throw.
        /// </summary>
        [DataTestMethod]
        [DataRow(Good)]
        [DataRow(Header + "UNKL AD WRNG 1 DD1205 VALID DD1230/DD1530 TS OBS AT 1220Z NC")]
        [DataRow(Cancel)]
        public void EveryPrefixOfAGoodMessageParsesWithoutException(string message)
        {
            var parser = new AerodromeWarningsParser();
            var text = Message(message);
            // Every length from 1 to the full text is tried, including the complete message; a
            // thrown exception fails the test and names the prefix that caused it.
            for (var length = 1; length <= text.Length; length++)
            {
                try { parser.Parse(text.Substring(0, length)); }
                catch (Exception e) { Assert.Fail($"'{text.Substring(0, length)}': {e}"); }
            }
        }
    }
}
