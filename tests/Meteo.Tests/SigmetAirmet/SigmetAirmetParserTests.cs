/*
 * Checks SigmetParser and AirmetParser against four sample messages: a SIGMET, an AIRMET and a
 * cancellation of each. Their "DD" placeholders become today's UTC day before parsing. The Parse
 * helper picks a sample, swaps in one altered fragment and runs it through a new parser of the
 * matching type. AssertSingleError then requires exactly one error, with the given code, text and
 * start index. The tests cover decoded values, decoding with a custom list of chunk decoders,
 * faults grouped by part of the message, parsing every prefix without an exception, and reusing
 * one parser across messages.
 */
using System;
using System.Linq;
using AbstractParser;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using SigmetAirmet;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.ChunkDecoders.FirstString.General;
using SigmetAirmet.ChunkDecoders.FirstString.Sigmet;
using SigmetAirmet.ChunkDecoders.Header.GeneralDecoders;
using SigmetAirmet.ChunkDecoders.Header.SigmetDecoders;
using SigmetAirmet.ParserResult;

namespace Meteo.Tests.SigmetAirmet
{
    [TestClass]
    public class SigmetAirmetParserTests
    {
        /// <summary>
        /// Today's UTC day; "DD" in the texts below stands for it.
        /// </summary>
        private static readonly string Day = DateTime.UtcNow.ToString("dd");

        /// <summary>
        /// Line one is the bulletin header and line two the first line with number and validity.
        /// Line three holds the phenomenon, its area, top, movement and intensity change. Start
        /// indexes in the fault rows below count from the start of this text: the header plus
        /// "\r\n" is 20 characters, so the second line starts at 20.
        /// </summary>
        private const string Sigmet = "WSRA31 RUKR DD1100\r\nUNKL SIGMET 2 VALID DD1100/DD1500 UNKL-\r\n" +
            "UNKL KRASNOYARSK FIR EMBD TS OBS AT 1100Z WI N5600 E09000 - N5800 E09200 - N5700 E09500 - N5600 E09000 TOP FL350 MOV E 20KMH NC=";

        private const string Airmet = "WARA51 RUKR DD0800\r\nUNKL AIRMET 1 VALID DD0800/DD1200 UNKL-\r\n" +
            "UNKL KRASNOYARSK FIR MOD ICE OBS AT 0800Z N OF N60 FL050/100 STNR NC=";

        private const string SigmetCancel = "WSRA31 RUKR DD1300\r\nUNKL SIGMET 3 VALID DD1300/DD1500 UNKL-\r\n" +
            "UNKL KRASNOYARSK FIR CNL SIGMET 2 DD1100/DD1500=";

        private const string AirmetCancel = "WARA51 RUKR DD1000\r\nUNKL AIRMET 2 VALID DD1000/DD1200 UNKL-\r\n" +
            "UNKL KRASNOYARSK FIR CNL AIRMET 1 DD0800/DD1200=";

        /// <summary>
        /// Every "DD" is replaced. The samples use those two letters only as the placeholder, and
        /// the day is always two digits, so indexes counted on the unfilled text stay valid.
        /// </summary>
        private static string Today(string text) => text.Replace("DD", Day);

        /// <summary>
        /// Parses one of the messages above (S, A, CS, CA) with one part replaced, as the program
        /// does: through a new parser of the message's type.
        /// </summary>
        private static SigmetAirmetResultParser Parse(string kind, string from = "", string to = "")
        {
            // "S", "A" and "CS" pick their own sample; "CA" and any other kind fall through to the
            // AIRMET cancellation.
            var text = kind switch { "S" => Sigmet, "A" => Airmet, "CS" => SigmetCancel, _ => AirmetCancel };
            if (from.Length > 0)
            {
                // Without this check, a row whose fragment is absent would parse the unchanged
                // message. The fragment itself is used as the failure message.
                Assert.IsTrue(text.Contains(from), from);
                // Replace changes every occurrence of the fragment. Rows that must alter one copy
                // of a repeated group therefore include nearby text; for example, "N5600 E09000
                // TOP" picks the closing point of the polygon and not its first point.
                text = text.Replace(from, to);
            }

            // "S" and "CS" end with "S" and get a SigmetParser; "A" and "CA" get an AirmetParser.
            // The global:: prefix roots the name at the global namespace, outside the enclosing
            // Meteo.Tests namespaces.
            var parser = kind.EndsWith("S") ? (global::AbstractParser.Interfaces.IParse)new SigmetParser() : new AirmetParser();
            // The cast expects both parser types to return a SigmetAirmetResultParser; any other
            // result type throws here and fails the test.
            return (SigmetAirmetResultParser)parser.Parse(Today(text));
        }

        private static void AssertSingleError(SigmetAirmetResultParser result, ErrorCode code, string text, int index)
        {
            // All reported errors, each as code, text and index, go into every assertion message,
            // so a failure shows what the parser actually found.
            var all = string.Join(", ", result.Errors.Select(e => $"{e.Code} '{e.Text}' {e.StartIndex}"));
            Assert.AreEqual(1, result.Errors.Count, all);
            Assert.AreEqual(code, result.Errors[0].Code, all);
            // The expected text is filled as the message was, so "DD" in a row's text matches the
            // day in the reported text.
            Assert.AreEqual(Today(text), result.Errors[0].Text, all);
            Assert.AreEqual(index, result.Errors[0].StartIndex, all);
        }

        [TestMethod]
        public void GoodSigmetGivesNumberAndValidity()
        {
            var result = Parse("S");

            Assert.AreEqual(0, result.Errors.Count, string.Join(", ", result.Errors.Select(e => e.Code)));
            Assert.AreEqual("2", result.MessageNumber);
            Assert.AreEqual(Today("DD1100"), result.Validity.From);
            Assert.AreEqual(Today("DD1500"), result.Validity.To);
            // If no date and time was decoded, the null-conditional yields null, which never
            // equals the day, so the assertion fails.
            Assert.AreEqual(DateTime.UtcNow.Day, result.DecodedInfo.DateTime?.Day);
            Assert.IsNull(result.CancelMessageNumber);
            // Comes from "TOP FL350": the top of the thunderstorm is the upper layer, given as the
            // flight level number.
            Assert.AreEqual(350, result.DecodedInfo.VerticalLength.UpLayer.HeightValue);
        }

        [TestMethod]
        public void GoodAirmetGivesNumberAndValidity()
        {
            var result = Parse("A");

            Assert.AreEqual(0, result.Errors.Count, string.Join(", ", result.Errors.Select(e => e.Code)));
            Assert.AreEqual("1", result.MessageNumber);
            Assert.AreEqual(Today("DD0800"), result.Validity.From);
            Assert.AreEqual(Today("DD1200"), result.Validity.To);
            Assert.IsNull(result.CancelMessageNumber);
            // The AIRMET gives a range "FL050/100". Its lower bound, 050, is read as 50 in the
            // lower layer.
            Assert.AreEqual(50, result.DecodedInfo.VerticalLength.DownLayer.HeightValue);
        }

        /// <summary>
        /// Valid variants once read wrongly: a top in metres after a flight level (the first three
        /// digits were taken for a level), and an observation after the start of a validity period
        /// that crosses midnight.
        /// </summary>
        [TestMethod]
        public void MetreTopAndValidityOverMidnightAreRead()
        {
            // A SIGMET top and an AIRMET upper bound are each rewritten in metres after a flight
            // level. Both must parse cleanly with the upper layer unit M.
            foreach (var result in new[] { Parse("S", " TOP FL350", " TOP FL300/9000M"), Parse("A", "FL050/100", "FL050/3000M") })
            {
                Assert.AreEqual(0, result.Errors.Count, string.Join(", ", result.Errors.Select(e => e.Code)));
                Assert.AreEqual(global::SigmetAirmet.Entity.Layer.Unit.M, result.DecodedInfo.VerticalLength.UpLayer.HeightUnit);
            }

            var tomorrow = DateTime.UtcNow.AddDays(1).ToString("dd");
            // The header time, validity and observation time all move together, because a header
            // time off the validity start is a fault of its own (see the RUKR DD0600 row). 22:00
            // to 02:00 keeps the four hours of the good message, whereas five hours
            // (DD1100/DD1600) is rejected.
            var overMidnight = Sigmet.Replace("DD1100/DD1500", "DD2200/" + tomorrow + "0200").Replace("RUKR DD1100", "RUKR DD2200")
                .Replace("AT 1100Z", "AT 2300Z");
            // The text is built from several replacements, so it is parsed directly and not
            // through the Parse helper. Today fills only the remaining "DD" placeholders;
            // tomorrow's day is already in digits.
            var midnightResult = new SigmetParser().Parse(Today(overMidnight));

            Assert.AreEqual(0, midnightResult.Errors.Count, string.Join(", ", midnightResult.Errors.Select(e => e.Code)));
        }

        /// <summary>
        /// Each row gives the kind, the message's own number, the cancelled number, the validity
        /// start and the cancelled period, all as written in the cancellation samples.
        /// </summary>
        [DataTestMethod]
        [DataRow("CS", "3", "2", "DD1300", "DD1100/DD1500")]
        [DataRow("CA", "2", "1", "DD1000", "DD0800/DD1200")]
        public void CancellationGivesCancelledNumberAndPeriod(string kind, string number, string cancelled, string validFrom, string cancelPeriod)
        {
            var result = Parse(kind);

            Assert.AreEqual(0, result.Errors.Count, string.Join(", ", result.Errors.Select(e => e.Code)));
            Assert.IsTrue(result.DecodedInfo.IsCancelMsg);
            Assert.AreEqual(number, result.MessageNumber);
            Assert.AreEqual(Today(validFrom), result.Validity.From);
            Assert.AreEqual(cancelled, result.CancelMessageNumber);
            // From and To are joined with "/" so they can be compared with the period exactly as
            // it is written after "CNL".
            Assert.AreEqual(Today(cancelPeriod), result.CancelValidity.From + "/" + result.CancelValidity.To);
        }

        [TestMethod]
        public void CustomDecodersReadTheirPartsAndLeaveTheRest()
        {
            var decoders = new SigmetAirmetChunkDecoder[]
            {
                new SigmetTypeCountryBulletinChunkDecoder(), new LocationOfMsgSourceChunkDecoder(), new DateTimeChunkDecoder(),
                new IndexOVDChunkDecoder(), new SigmetDailySequenceNumberChunkDecoder(), new ValidityPeriodChunkDecoder()
            };

            // The list holds only the six decoders for the header and the first line. Parsing
            // stops after the validity period without reporting the undecoded rest as a fault.
            var result = (SigmetAirmetResultParser)new SigmetParser().ParseWithCustomDecoders(Today(Sigmet), decoders);

            Assert.AreEqual(0, result.Errors.Count, string.Join(", ", result.Errors.Select(e => e.Code)));
            Assert.AreEqual("2", result.MessageNumber);
            Assert.AreEqual(Today("DD1500"), result.Validity.To);
            // What is left begins right after "DD1500", with the space before "UNKL-".
            StringAssert.StartsWith(result.DecodedInfo.RemainMsg, " UNKL-\r\nUNKL KRASNOYARSK FIR EMBD TS");
        }

        /// <summary>
        /// Header rules stop parsing at the first fault; a message without any header part gets
        /// "header not found" at the text left over.
        /// </summary>
        [DataTestMethod]
        [DataRow("S", "WSRA31", "WSRS31", ErrorCode.SigmetAirmetIncorrectMsgLocation, "RS", 2)]
        [DataRow("S", "WSRA31", "WSRA41", ErrorCode.SigmetAirmetBulletinInvalidValue, "41", 4)]
        [DataRow("A", "WARA51", "WARA61", ErrorCode.SigmetAirmetBulletinInvalidValue, "61", 4)]
        [DataRow("S", "DD1100\r\nUNKL", "DD110\r\nUNKL", ErrorCode.SigmetAirmetInvalidDatetimeFormat, "DD110", 12)]
        public void HeaderFaults(string kind, string from, string to, ErrorCode code, string text, int index)
        {
            // Index examples: in "WSRS31" the area letters "RS" start at 2, and in "WSRA41" the
            // number starts at 4. "DD110" is at 12, right after "WSRA31 RUKR ".
            AssertSingleError(Parse(kind, from, to), code, text, index);
        }

        [TestMethod]
        public void TextWithoutHeaderReportsMissingHeader()
        {
            // Nothing in the text matches a header, so the error covers the whole text from index
            // 0.
            var result = new SigmetParser().Parse("HELLO WORLD");

            AssertSingleError((SigmetAirmetResultParser)result, ErrorCode.SigmetAirmetTypeCountryBulletinNotFound, "HELLO WORLD", 0);
        }

        /// <summary>
        /// A required group that is missing is reported as the previous group's format fault at
        /// the text skipped before the next group found.
        /// </summary>
        [DataTestMethod]
        [DataRow("S", "SIGMET 2 VALID", "SIGMET VALID", ErrorCode.SigmetAirmetDailySequenceNumberInvalidFormat, " SIGMET", 24)]
        [DataRow("S", " VALID ", " VALD ", ErrorCode.SigmetAirmetValidityPeriodIncorrectFormat, " VALD DD1100/DD1500", 33)]
        [DataRow("S", "DD1100/DD1500", "DD1500/DD1100", ErrorCode.SigmetAirmetLateStartPeriodThanEndPeriod, " VALID DD1500/DD1100", 33)]
        [DataRow("S", "DD1100/DD1500", "DD1100/DD1600", ErrorCode.SigmetAirmetInvalidValidityPeriodForCurrentMsgType, "DD1100/DD1600", 40)]
        [DataRow("S", "RUKR DD1100", "RUKR DD0600", ErrorCode.SigmetAirmetIncorrectMsgTime, "DD1100/DD1500", 40)]
        [DataRow("S", "UNKL SIGMET", "UNXX SIGMET", ErrorCode.IcaoIndexInvalidValue, "UNXX", 20)]
        [DataRow("S", "UNKL KRASNOYARSK", "UNKL NOVOSIBIRSK", ErrorCode.SigmetAirmetIndexAndNameFirInvalidFormat, "\r\nUNKL NOVOSIBIRSK FIR", 59)]
        public void FirstLineFaults(string kind, string from, string to, ErrorCode code, string text, int index)
        {
            // Example: with the number removed, "UNKL SIGMET VALID…" has no number after SIGMET.
            // The fault is reported on the preceding " SIGMET", leading space included, at 24 (the
            // 20 characters of line one plus "UNKL"). The reversed and the over-long period are
            // reported at different places: 33 with " VALID", and 40 on the period alone.
            AssertSingleError(Parse(kind, from, to), code, text, index);
        }

        /// <summary>
        /// Line three starts at 61 and "EMBD" at 82. A bad descriptor is reported at 81 with its
        /// leading space, while a forbidden one such as SEV is reported at 82 without it. The
        /// observation time "1100" sits at 97.
        /// </summary>
        [DataTestMethod]
        [DataRow("S", "EMBD TS", "XX TS", ErrorCode.SigmetAirmetDescriptionPhenomenonInvalidFormat, " XX TS", 81)]
        [DataRow("S", "EMBD TS", "SEV TS", ErrorCode.SigmetAirmetInvalidCombinationDescriptionWithTs, "SEV", 82)]
        [DataRow("S", "WSRA31", "WVRA31", ErrorCode.SigmetAirmetInvalidTypeAndPhenomenon, "EMBD TS", 82)]
        [DataRow("A", "MOD ICE", "MOD TS", ErrorCode.SigmetAirmetDescriptionPhenomenonIncorrectDescriptor, "TS", 86)]
        [DataRow("A", "MOD ICE", "OVC CLD 0400/0600M AGL", ErrorCode.GametCloudinessLowerMoreThan300, "400", 91)]
        [DataRow("A", "MOD ICE", "SFC VIS 6000M BR", ErrorCode.SigmetAirmetSfcVisIncorrectVisibility, "6000M", 90)]
        [DataRow("S", "TS OBS AT", "TS AT", ErrorCode.SigmetAirmetObservedPredictedInvalidFormat, " AT 1100Z", 89)]
        [DataRow("S", "AT 1100Z", "AT 110Z", ErrorCode.SigmetAirmetFcstObsInvalidDatetimeFormat, "110", 97)]
        [DataRow("S", "AT 1100Z", "AT 1000Z", ErrorCode.SigmetAirmetIncorrectFcstObsTime, "1000", 97)]
        public void PhenomenonFaults(string kind, string from, string to, ErrorCode code, string text, int index)
        {
            AssertSingleError(Parse(kind, from, to), code, text, index);
        }

        /// <summary>
        /// Indexes here fall in the area after "WI" (which is at 103); the first point is at 106.
        /// Removing one vertex leaves three points, a closed polygon with too few corners, and the
        /// fault is given on the first point.
        /// </summary>
        [DataTestMethod]
        [DataRow("S", " - N5700 E09500", "", ErrorCode.SigmetAirmetPhenomenonLocationSmallAmountOfPoints, "N5600 E09000", 106)]
        [DataRow("S", "N5600 E09000 TOP", "N5600 E09100 TOP", ErrorCode.SigmetAirmetPhenomenonLocationFirstAndLastPointIsNotEqual, "N5600 E09100", 151)]
        [DataRow("S", "N5800 E09200", "N580 E09200", ErrorCode.SigmetAirmetPhenomenonLocationIncorrectLatitudeValueFormat, "N580", 121)]
        [DataRow("S", "N5800 E09200", "N5800 W09200", ErrorCode.SigmetAirmetPhenomenonLocationIncorrectRegionLongitude, "W09200", 127)]
        [DataRow("S", "WI N5600 E09000 - N5800 E09200 - N5700 E09500 - N5600 E09000", "N OF E090", ErrorCode.SigmetAirmetPhenomenonLocationIncorrectDirectionWithCoordinate, "E090", 108)]
        // The AIRMET pattern takes "WI N E" with no point; its checks once threw on it.
        [DataRow("A", "N OF N60", "WI N E", ErrorCode.SigmetAirmetPhenomenonLocationSmallAmountOfPoints, "WI N E", 103)]
        public void LocationFaults(string kind, string from, string to, ErrorCode code, string text, int index)
        {
            AssertSingleError(Parse(kind, from, to), code, text, index);
        }

        /// <summary>
        /// AIRMET extents have their own grammar, which has no TOP BLW.
        /// </summary>
        [DataTestMethod]
        [DataRow("S", "FL350", "FL355", ErrorCode.SigmetAirmetVerticalLengthIncorrectMultiplicity, "355", 170)]
        [DataRow("S", " TOP FL350", "", ErrorCode.SigmetAirmetPhenomenonTsWithVerticalLength, "TS", 87)]
        [DataRow("A", "FL050/100", "FL055/100", ErrorCode.SigmetAirmetVerticalLengthIncorrectMultiplicity, "55", 115)]
        [DataRow("A", "FL050/100", "TOP BLW FL100", ErrorCode.SigmetAirmetOptionalGroupInvalidFormat, " TOP BLW", 111)]
        public void VerticalExtentFaults(string kind, string from, string to, ErrorCode code, string text, int index)
        {
            // Removing the SIGMET top is charged to "TS" itself, at 87. In the AIRMET row
            // "FL055/100", the fault text is "55" at 115, the digits after "FL0".
            AssertSingleError(Parse(kind, from, to), code, text, index);
        }

        [DataTestMethod]
        [DataRow("S", "MOV E 20KMH", "MOV E 00KMH", ErrorCode.SigmetAirmetOffsetIncorrectSpeedValue, "0", 180)]
        [DataRow("S", "MOV E 20KMH", "MOV X 20KMH", ErrorCode.SigmetAirmetOptionalGroupInvalidFormat, " MOV X 20KMH", 173)]
        public void MovementFaults(string kind, string from, string to, ErrorCode code, string text, int index)
        {
            // A zero speed is reported on a single "0" at 180. An unknown direction makes the
            // whole movement group, from its leading space at 173, an invalid optional group.
            AssertSingleError(Parse(kind, from, to), code, text, index);
        }

        /// <summary>
        /// An AIRMET ends with the intensity change: a SIGMET-only forecast position after it is
        /// text left over.
        /// </summary>
        [DataTestMethod]
        [DataRow("S", "20KMH NC", "20KMH XX NC", ErrorCode.SigmetAirmetOptionalGroupInvalidFormat, " XX", 185)]
        [DataRow("S", "NC=", "INTS=", ErrorCode.RemainMessageAfter, "INTS", 186)]
        [DataRow("A", "NC=", "NC NO VA EXP=", ErrorCode.RemainMessageAfter, "NO VA EXP", 130)]
        public void IntensityChangeFaults(string kind, string from, string to, ErrorCode code, string text, int index)
        {
            // An unknown word before NC is an invalid optional group. Anything after the last
            // recognised group is reported as text left over; for an AIRMET, "NO VA EXP" counts as
            // such text.
            AssertSingleError(Parse(kind, from, to), code, text, index);
        }

        /// <summary>
        /// In the first row, the only "SIGMET 2" in the SIGMET cancellation is the cancelled one,
        /// so the message, itself number 3, ends up cancelling itself. A missing period, or a full
        /// phenomenon in place of the period, both turn "CNL SIGMET 2" into a format fault at 81.
        /// </summary>
        [DataTestMethod]
        [DataRow("CS", "SIGMET 2", "SIGMET 3", ErrorCode.SigmetAirmetCancelMsgInvalidSequenceValue, "3", 93)]
        [DataRow("CS", "CNL", "CL", ErrorCode.SigmetAirmetCancelMsgInvalidFormat, " CL SIGMET 2 DD1100/DD1500", 81)]
        [DataRow("CS", "DD1100/DD1500=", "DD1500/DD1100=", ErrorCode.InvalidCancelMessagePeriod, "DD1100", 102)]
        [DataRow("CS", "DD1100/DD1500=", "DD11/DD1500=", ErrorCode.SigmetAirmetInvalidDatetime, "DD11", 95)]
        [DataRow("CS", " DD1100/DD1500=", "=", ErrorCode.SigmetAirmetCancelMsgInvalidFormat, " CNL SIGMET 2", 81)]
        [DataRow("CS", "2 DD1100/DD1500=", "2 EMBD TS OBS AT 1300Z WI N5600 E09000 - N5800 E09200 - N5700 E09500 - N5600 E09000 TOP FL350 STNR NC=",
            ErrorCode.SigmetAirmetCancelMsgInvalidFormat, " CNL SIGMET 2", 81)]
        [DataRow("CA", "CNL AIRMET", "CNL AIRMT", ErrorCode.SigmetAirmetCancelMsgInvalidFormat, " CNL AIRMT 1 DD0800/DD1200", 81)]
        public void CancellationFaults(string kind, string from, string to, ErrorCode code, string text, int index)
        {
            AssertSingleError(Parse(kind, from, to), code, text, index);
        }

        /// <summary>
        /// The program parses the editor text on every change with one kept parser of the type:
        /// no prefix of a good message, as typed, may throw.
        /// </summary>
        [DataTestMethod]
        [DataRow(Sigmet)]
        [DataRow(Airmet)]
        [DataRow(SigmetCancel)]
        [DataRow(AirmetCancel)]
        public void EveryPrefixOfAGoodMessageParsesWithoutException(string message)
        {
            // The SIGMET cancellation contains "SIGMET" and the AIRMET cancellation does not, so
            // each sample gets its own type of parser. One parser instance is reused for every
            // prefix.
            var parser = message.Contains("SIGMET") ? (global::AbstractParser.Interfaces.IParse)new SigmetParser() : new AirmetParser();
            var text = Today(message);
            // Lengths run from one character to the whole text. Only an exception fails the test;
            // errors reported on incomplete text are expected.
            for (var length = 1; length <= text.Length; length++)
            {
                try { parser.Parse(text.Substring(0, length)); }
                catch (Exception e) { Assert.Fail($"'{text.Substring(0, length)}': {e}"); }
            }
        }

        /// <summary>
        /// The program keeps one parser and parses message after message with it.
        /// </summary>
        [TestMethod]
        public void ReusedParserKeepsNothingFromTheMessageBefore()
        {
            var parser = new SigmetParser();

            // This first parse leaves a header fault of its own, which must not show up in the
            // next result.
            parser.Parse(Today(Sigmet.Replace("WSRA31", "WSRS31")));
            var second = (SigmetAirmetResultParser)parser.Parse(Today(Sigmet.Replace("WSRA31", "WSRA41")));
            var third = (SigmetAirmetResultParser)parser.Parse(Today(Sigmet));

            // The second result holds only its own fault, and the good third message, parsed last
            // by the same instance, has none.
            AssertSingleError(second, ErrorCode.SigmetAirmetBulletinInvalidValue, "41", 4);
            Assert.AreEqual(0, third.Errors.Count, string.Join(", ", third.Errors.Select(e => e.Code)));
        }
    }
}
