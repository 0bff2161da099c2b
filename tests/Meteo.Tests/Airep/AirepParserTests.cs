/*
 * Checks the AIREP parser. Each test puts today's day and line breaks into a template, parses it
 * with a new AirepParser, and compares either the result's fields or the error codes with their
 * start positions. The clock is fixed to one instant per test, so the day in the text and
 * TimeProvider agree, and it is reset afterwards.
 */
using System;
using System.Linq;
using AbstractParser;
using AbstractParser.Services;
using Airep;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Meteo.Tests.Airep
{
    /// <summary>
    /// AIREP through AirepParser.Parse as the program calls it. "DD" in a message is today's day,
    /// "|" a line break; errors are compared as "Code@StartIndex" in order.
    /// </summary>
    [TestClass]
    public class AirepParserTests
    {
        /// <summary>
        /// After substitution this is 19 characters, so "ARS" starts at 19, the aircraft id at 23
        /// and the phenomenon at 30.
        /// </summary>
        private const string Header = "UARA61 RUKR DD1200|";

        private DateTime _now;

        [TestInitialize]
        public void SetClock()
        {
            _now = DateTime.UtcNow;
            TimeProvider.SetProvider(() => _now);
        }

        [TestCleanup]
        public void ResetClock() => TimeProvider.ResetToDefaultProvider();

        /// <summary>
        /// A new parser on every call; "DD" becomes two digits, so positions stay the same on any
        /// day.
        /// </summary>
        private AirepParserResult Parse(string text) =>
            (AirepParserResult)new AirepParser().Parse(text.Replace("DD", _now.ToString("dd")).Replace("|", "\n"));

        private static string Errors(ParserResult result) =>
            string.Join(",", result.Errors.Select(e => $"{e.Code}@{e.StartIndex}"));

        [TestMethod]
        public void GoodMessageGivesNoErrorAndTheFieldsTheProgramReads()
        {
            var result = Parse(Header + "ARS SU1234 SEV TURB OBS AT 1150Z N5530E09200 FL350/370");

            Assert.AreEqual("", Errors(result));
            Assert.AreEqual("61", result.HeaderModel.Number);
            Assert.AreEqual("RUKR", result.IndexIcao);
            Assert.AreEqual("SU1234", result.Id);
            Assert.AreEqual("SEV TURB", result.WatchingPhenomenon);
            Assert.AreEqual("1150", result.TimeWatchingModel.Time);
            Assert.AreEqual("5530", result.LocationModel.Latitude);
            Assert.AreEqual("09200", result.LocationModel.Longitude);
            Assert.AreEqual("350", result.EchelonFlightModel.LowBoundary);
            Assert.AreEqual("370", result.EchelonFlightModel.TopBoundary);
        }

        /// <summary>
        /// The number field starts at 4 and the index at 7. Number 60 passes after a ZCZC line and
        /// 79 passes with VA CLD, while 80, and 71 with SEV TURB, are each reported with their own
        /// code.
        /// </summary>
        [DataTestMethod]
        [DataRow("ZCZC 001|UARA60 RUKR DD1200|ARS SU1234 MOD ICE OBS AT 1150Z 3000M", "")]
        [DataRow("UARA79 RUKR DD1200|ARS SU1234 VA CLD OBS AT 1150Z", "")]
        [DataRow("UARB61 RUKR DD1200|ARS SU1234 SEV TURB OBS AT 1150Z", "AirepTypeOrCountryInvalid@0")]
        [DataRow("UARA80 RUKR DD1200|ARS SU1234 SEV TURB OBS AT 1150Z", "AirepMsgNumberInvalid@4")]
        [DataRow("UARA61 RUKX DD1200|ARS SU1234 SEV TURB OBS AT 1150Z", "AirepInvalidIcaoIndex@7")]
        [DataRow("UARA71 RUKR DD1200|ARS SU1234 SEV TURB OBS AT 1150Z", "AirepMsgNumberVolcanoInvalid@4")]
        public void HeaderNumberAndVolcanicAshRange(string text, string expected)
        {
            Assert.AreEqual(expected, Errors(Parse(text)));
        }

        /// <summary>
        /// From the body at 19: "OBS" is at 39, the time group "1150Z" at 46 with its Z at 50, and
        /// a trailing group at 52; groups absent from the text, including an empty body, are
        /// reported at -1.
        /// </summary>
        [DataTestMethod]
        [DataRow("", "AirepArsNotFound@-1")]
        [DataRow("ARX SU1234 SEV TURB OBS AT 1150Z", "AirepInvalidArs@19")]
        [DataRow("ARS", "AirepAircraftIdNotFound@-1")]
        [DataRow("ARS SU1234 ", "AirepPhenomenonNotFound@-1")]
        [DataRow("ARS SU1234 MOD MTW OBS AT 1150Z", "AirepPhenomenonInvalidBody@30")]
        [DataRow("ARS SU1234 SEV TURB", "AirepTimeWatchingNotFound@-1")]
        [DataRow("ARS SU1234 SEV TURB OBS AT 1150", "AirepTimeWatchingInvalidBody@39")]
        [DataRow("ARS SU1234 SEV TURB OBX AT 1150Z", "AirepTimeWatchingInvalidObs@39")]
        [DataRow("ARS SU1234 SEV TURB OBS AT 2560Z", "InvalidTime@46")]
        [DataRow("ARS SU1234 SEV TURB OBS AT 1150X", "AirepTimeWatchingInvalidZ@50")]
        [DataRow("ARS SU1234 SEV TURB OBS AT 1150Z XX", "RemainMessageAfter@52")]
        public void RequiredGroupsAndObservationTime(string body, string expected)
        {
            Assert.AreEqual(expected, Errors(Parse(Header + body)));
        }

        /// <summary>
        /// The group starts at 52, after "1150Z ". In N5530E09200 the latitude digits are at 53,
        /// the E at 57 and the longitude at 58. In FL350/370 the low level is at 54 and the top at
        /// 58. A height's unit follows its four digits at 56.
        /// </summary>
        [DataTestMethod]
        [DataRow("N4500E09200", "AirepLatitudeKrskFirInvalid@53")]
        [DataRow("N9930E09200", "AirepLatitudeInvalid@53")]
        [DataRow("N5530W09200", "AirepTimeWatchingInvalidE@57")]
        [DataRow("N5530E0920", "AirepLongitudeInvalid@58")]
        [DataRow("N5530E12000", "AirepLongitudeKrskFirInvalid@58")]
        [DataRow("FL370/350", "AirepInvalidEchelonRange@54")]
        [DataRow("FL35", "AirepInvalidLowEchelonLength@54")]
        [DataRow("FL350/37", "AirepInvalidTopEchelonLength@58")]
        [DataRow("300M", "AirepInvalidHeightEchelonLength@52")]
        [DataRow("3000", "MissingUnitOfMeasurement@52")]
        [DataRow("3000FT", "InvalidUnitOfMeasurement@56")]
        public void LocationAndFlightLevelOrHeight(string group, string expected)
        {
            // Each group follows a complete observation time, so the single expected error comes
            // from that group.
            Assert.AreEqual(expected, Errors(Parse(Header + "ARS SU1234 SEV TURB OBS AT 1150Z " + group)));
        }

        /// <summary>
        /// The program parses the editor text on every change with one kept parser: no prefix of
        /// a good message, as typed, may throw.
        /// </summary>
        [DataTestMethod]
        [DataRow(Header + "ARS SU1234 SEV TURB OBS AT 1150Z N5530E09200 FL350/370")]
        [DataRow("ZCZC 001|UARA60 RUKR DD1200|ARS SU1234 MOD ICE OBS AT 1150Z 3000M")]
        public void EveryPrefixOfAGoodMessageParsesWithoutException(string message)
        {
            var parser = new AirepParser();
            var text = message.Replace("DD", _now.ToString("dd")).Replace("|", "\n");
            // Every length from 1 to the whole text is tried with one parser; an exception fails
            // the test and names the prefix that caused it.
            for (var length = 1; length <= text.Length; length++)
            {
                try { parser.Parse(text.Substring(0, length)); }
                catch (Exception e) { Assert.Fail($"'{text.Substring(0, length)}': {e}"); }
            }
        }
    }
}
