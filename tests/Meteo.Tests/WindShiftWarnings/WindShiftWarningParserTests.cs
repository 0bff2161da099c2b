/*
 * Exercises WindShiftWarningParser on WS WRNG messages under a pinned clock. The test's own date
 * fills every "DD" and is what the parser sees as now. Errors are flattened to "Code@StartIndex"
 * in order, so each expectation fixes both the rule that fired and where. Cases cover good
 * observed, forecast and cancel messages, header and correction-mark checks, errors in single
 * groups, validity-period rules, a period crossing into the next month, and every prefix of a good
 * message.
 */
using System;
using System.Linq;
using AbstractParser;
using AbstractParser.Services;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using WindShiftWarnings;

namespace Meteo.Tests.WindShiftWarnings
{
    /// <summary>
    /// WS WRNG through WindShiftWarningParser.Parse as the program calls it. "DD" in a message is
    /// today's day, "|" a line break; errors are compared as "Code@StartIndex" in order.
    /// </summary>
    [TestClass]
    public class WindShiftWarningParserTests
    {
        private const string Header = "ВГРА20 КРЕМ DD1200|";
        private const string Observed = Header + "UNKL WS WRNG 1 DD1200 VALID TL DD1230|MOD WS IN APCH|OBS AT 1155Z|SFC WIND: 320/10MPS";
        private const string Forecast = Header + "UNKL WS WRNG 2 DD1200 VALID DD1200/DD1500|WS APCH RWY06|FCST";

        private DateTime _now;

        [TestInitialize]
        public void SetClock()
        {
            _now = DateTime.UtcNow;
            // The provider reads the field on each call, so reassigning _now later moves the
            // parser's clock too.
            TimeProvider.SetProvider(() => _now);
        }

        [TestCleanup]
        public void ResetClock() => TimeProvider.ResetToDefaultProvider();

        /// <summary>
        /// "DD" becomes the two-digit day, so every offset in the expectations holds for any date.
        /// </summary>
        private string Message(string text) => text.Replace("DD", _now.ToString("dd")).Replace("|", "\n");

        private WindShiftWarningParserResult Parse(WindShiftWarningParser parser, string text) =>
            (WindShiftWarningParserResult)parser.Parse(Message(text));

        /// <summary>
        /// NotFound errors carry StartIndex -1, having no text to point at.
        /// </summary>
        private static string Errors(ParserResult result) =>
            string.Join(",", result.Errors.Select(e => $"{e.Code}@{e.StartIndex}"));

        [TestMethod]
        public void GoodMessagesGiveNoErrorAndTheFieldsTheProgramReads()
        {
            var parser = new WindShiftWarningParser();

            var observed = Parse(parser, Observed);
            Assert.AreEqual("", Errors(observed));
            Assert.AreEqual("1", observed.MessageNumber);
            Assert.AreEqual("UNKL", observed.IndexIcao);
            Assert.AreEqual(Message("DD1200"), observed.Validity.From);
            Assert.AreEqual(Message("DD1230"), observed.Validity.To);
            Assert.AreEqual("MOD WS IN APCH", observed.Phenomenon);
            Assert.AreEqual("1155", observed.WatchingOrForecastPhenomenonTime);
            Assert.AreEqual("SFC WIND: 320/10MPS", observed.Information);
            // The index of "1" in "WS WRNG 1", per the header arithmetic above.
            Assert.AreEqual(32, observed.Returns.IdPosition);

            var forecast = Parse(parser, Forecast);
            Assert.AreEqual("", Errors(forecast));
            Assert.AreEqual("2", forecast.MessageNumber);
            Assert.AreEqual(Message("DD1500"), forecast.Validity.To);
            Assert.AreEqual("FCST", forecast.WatchingOrForecastPhenomenon);
        }

        [TestMethod]
        public void CancelMessageRunsItsRulesOncePerParse()
        {
            var parser = new WindShiftWarningParser();
            // This prefix is 73 characters long, so the cancelled number starts at 73.
            const string cancel = "ВГРА20 КРЕМ DD1300|UNKL WS WRNG 3 DD1300 VALID DD1300/DD1500|CNL WS WRNG ";

            var good = Parse(parser, cancel + "2 DD1200/DD1500");
            Assert.AreEqual("", Errors(good));
            Assert.AreEqual("2", good.CancelMessageNumber);
            Assert.AreEqual(Message("DD1200"), good.CancelValidity.From);

            // Repeated on the same parser: the second parse must give the same single error, not
            // one carried over or doubled.
            Assert.AreEqual("InvalidAerodromeNumber@73", Errors(Parse(parser, cancel + "123 DD1200/DD1500")));
            Assert.AreEqual("InvalidAerodromeNumber@73", Errors(Parse(parser, cancel + "123 DD1200/DD1500")));
        }

        [DataTestMethod]
        [DataRow("ВГРБ20 КРЕМ DD1200|UNKL", "InvalidTypeHeaderWindShift@0")]
        [DataRow("ВГРА30 КРЕМ DD1200|UNKL", "InvalidNumberHeaderAerodrome@4,InvalidCombinationNumberAndIcao@19")]
        [DataRow("ВГРА20 КРЕМ DD1200 ЦЦ1|UNKL COR", "InvalidAerodromeIdCorrection@19")]
        [DataRow("ВГРА20 КРЕМ DD1200 ЦЦА|UNKL", "InvalidIdCorrectionCombinationAerodrome@19")]
        [DataRow("ВГРА20 КРЕМ DD1200 ЦЦА|UNKL COR", "")]
        [DataRow("junk ВГРА20 КРЕМ DD1200|UNKL", "ExtraSymbolsInStartOfMessage@0")]
        public void HeaderPointerAndCorrectionMark(string start, string expected)
        {
            var result = Parse(new WindShiftWarningParser(), start + " WS WRNG 2 DD1200 VALID DD1200/DD1500|WS APCH RWY06|FCST");

            Assert.AreEqual(expected, Errors(result));
        }

        [DataTestMethod]
        [DataRow("WS WRNG 123 DD1200 VALID DD1200/DD1500|WS APCH RWY06|FCST", "InvalidAerodromeNumber@32")]
        [DataRow("WS WR 1 DD1200 VALID TL DD1230|MOD WS IN APCH|OBS", "WindShiftMsgTypeAndOrderInvalid@24")]
        [DataRow("WS WRNG 1 X DD1200 VALID TL DD1230|MOD WS IN APCH|OBS", "IncorrectPartOfMessage@34")]
        [DataRow("WS WRNG 1 DD120 VALID DD1200/DD1500|WS APCH RWY06|FCST", "InvalidDate@34")]
        [DataRow("WS WRNG 1 DD1200 VALID TL DD1230|XX OBS AT 1155Z", "WindShiftPhenomenonInvalid@57")]
        [DataRow("WS WRNG 1 DD1200 VALID TL DD1230|OBS AT 1155Z", "WindShiftPhenomenonNotFound@-1")]
        [DataRow("WS WRNG 1 DD1200 VALID TL DD1230|MOD WS IN APCH|", "WindShiftForecastTypeNotFound@-1")]
        [DataRow("WS WRNG 1 DD1200 VALID TL DD1230|MOD WS IN APCH|OBS AT 2555Z", "InvalidTime@79")]
        [DataRow("WS WRNG 2 DD1200 VALID DD1200/DD1500|WS APCH RWY06|FCST|SFC WIND: 370/10MPS", "InvalidDestinationWind@90")]
        public void Groups(string body, string expected)
        {
            var result = Parse(new WindShiftWarningParser(), Header + "UNKL " + body);

            Assert.AreEqual(expected, Errors(result));
        }

        [DataTestMethod]
        [DataRow(Header + "UNKL WS WRNG 1 DD1200 VALID TL DD1300|MOD WS IN APCH|OBS AT 1155Z", "WindShiftInvalidDateTimeRange@34")]
        [DataRow(Header + "UNKL WS WRNG 2 DD1200 VALID DD1200/DD1600|WS APCH RWY06|FCST", "WindShiftInvalidDateTimeRange@47")]
        [DataRow(Header + "UNKL WS WRNG 1 DD1200 VALID TL DD1230|MOD WS IN APCH|FCST", "IncorrectCombinationOfFcstWithoutPeriod@72")]
        [DataRow(Header + "UNKL WS WRNG 1 DD1200 VALID DD1200/DD1230|MOD WS IN APCH|OBS", "IncorrectCombinationOfPeriodWithoutFcst@47")]
        [DataRow("ВГРА20 КРЕМ DD1300|UNKL WS WRNG 2 DD1300 VALID DD1200/DD1500|WS APCH RWY06|FCST", "DateCreationMoreThanForecastAerodrome@34")]
        public void PeriodRules(string text, string expected)
        {
            Assert.AreEqual(expected, Errors(Parse(new WindShiftWarningParser(), text)));
        }

        [TestMethod]
        public void ForecastIssuedOnTheLastDayOfAMonthMayStartOnTheFirst()
        {
            // At least 28, so always two digits, like the "dd" the other messages use.
            var last = DateTime.DaysInMonth(_now.Year, _now.Month);
            // Moving _now also moves the parser's clock. A period on day 01 must then read as the
            // next month, not as a date in the past.
            _now = new DateTime(_now.Year, _now.Month, last, 23, 45, 0);
            var result = Parse(new WindShiftWarningParser(),
                $"ВГРА20 КРЕМ {last}2340|UNKL WS WRNG 1 {last}2340 VALID 010000/010200|WS APCH RWY06|FCST");

            Assert.AreEqual("", Errors(result));
        }

        /// <summary>
        /// The program parses the editor text on every change with one kept parser: no prefix of
        /// a good message, as typed, may throw.
        /// </summary>
        [DataTestMethod]
        [DataRow(Observed)]
        [DataRow(Forecast)]
        [DataRow("ВГРА20 КРЕМ DD1300|UNKL WS WRNG 3 DD1300 VALID DD1300/DD1500|CNL WS WRNG 2 DD1200/DD1500")]
        public void EveryPrefixOfAGoodMessageParsesWithoutException(string message)
        {
            // One parser is reused across prefixes, as in the editor. Any exception fails the test
            // with the prefix that caused it.
            var parser = new WindShiftWarningParser();
            var text = Message(message);
            for (var length = 1; length <= text.Length; length++)
            {
                try { parser.Parse(text.Substring(0, length)); }
                catch (Exception e) { Assert.Fail($"'{text.Substring(0, length)}': {e}"); }
            }
        }
    }
}
