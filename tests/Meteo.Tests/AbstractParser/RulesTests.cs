/*
 * Unit tests for the message-checking rules. Each test parses a raw text with EmptyParser to get a
 * ParserResult and calls one rule or chunk decoder directly on it. It then checks the error codes
 * recorded, the text each error marks and that text's start index in the raw message. A clock
 * fixed at noon on the 15th is installed before each test and removed after it, so date and period
 * checks compare against a known moment.
 */
using System;
using System.Linq;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using AbstractParser.EmptyParser;
using AbstractParser.Extensions;
using AbstractParser.Interfaces;
using AbstractParser.Rules;
using AbstractParser.Services;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Meteo.Tests.AbstractParser
{
    [TestClass]
    public class RulesTests
    {
        /// <summary>
        /// The 15th of the current month at 12:00, far from a month's ends.
        /// </summary>
        private static readonly DateTime Now = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, 15, 12, 0, 0);

        /// <summary>
        /// Rules that read the current time through TimeProvider see Now, so expected days and
        /// expiries are predictable.
        /// </summary>
        [TestInitialize]
        public void SetClock() => TimeProvider.SetProvider(() => Now);

        /// <summary>
        /// Restores the real clock so the fixed time does not carry over into tests outside this
        /// class.
        /// </summary>
        [TestCleanup]
        public void ResetClock() => TimeProvider.ResetToDefaultProvider();

        /// <summary>
        /// The raw text is only what the rules search when placing an error; the tests expect the
        /// result to start with no errors.
        /// </summary>
        private static ParserResult Result(string raw) => new EmptyParser().Parse(raw);

        /// <summary>
        /// Requires exactly one error; on failure the message lists every recorded code, which
        /// shows what was reported instead.
        /// </summary>
        private static void AssertError(ParserResult result, ErrorCode code, string text, int index)
        {
            Assert.AreEqual(1, result.Errors.Count, string.Join(", ", result.Errors.Select(e => e.Code)));
            Assert.AreEqual(code, result.Errors[0].Code);
            Assert.AreEqual(text, result.Errors[0].Text);
            Assert.AreEqual(index, result.Errors[0].StartIndex);
        }

        /// <summary>
        /// The flags widen the accepted window to tomorrow and yesterday, and an out-of-window day
        /// gets a code naming the neighbouring days the flags allowed; e.g. days 1 without nextDay
        /// formats as 161200 and gives InvalidDay.
        /// </summary>
        [DataTestMethod]
        [DataRow(0, false, false, ErrorCode.ValidMessage)]
        [DataRow(1, false, false, ErrorCode.InvalidDay)]
        [DataRow(1, true, false, ErrorCode.ValidMessage)]
        [DataRow(-1, true, false, ErrorCode.InvalidDayWithPossibleNextDay)]
        [DataRow(-1, false, true, ErrorCode.ValidMessage)]
        [DataRow(1, false, true, ErrorCode.InvalidDayWithPossiblePrevDay)]
        [DataRow(2, true, true, ErrorCode.InvalidDayWithPossibleNextAndPrevDays)]
        public void DateTimeIsTodayAcceptsOnlyItsWindow(int days, bool nextDay, bool prevDay, ErrorCode expected)
        {
            var date = Now.AddDays(days);
            // ddHHmm turns the 16th at 12:00 into "161200", the group the error must mark.
            var text = date.ToString("ddHHmm");
            // "AD WRNG 1 " is ten characters, so the date group starts at index 10.
            var result = Result("AD WRNG 1 " + text);
            DateRules.DateTimeIsToday(result, result.RawMessage, date, nextDay, prevDay);
            if (expected == ErrorCode.ValidMessage)
                Assert.AreEqual(0, result.Errors.Count);
            else
                AssertError(result, expected, text, 10);
        }

        [TestMethod]
        public void DateRuleReadsHour24AsMidnightOfTheNextDayOnlyWhenAllowed()
        {
            // "VALID " plus "151200/" puts "152400" at index 13.
            var result = Result("VALID 151200/152400");
            // Hour 24 on the 15th is read as 00:00 on the 16th.
            Assert.AreEqual(Now.Date.AddDays(1), DateRules.RuleWith24Hour(result, result.RawMessage, "152400"));
            Assert.AreEqual(0, result.Errors.Count);

            // The plain rule refuses hour 24, returns null and marks the group.
            Assert.IsNull(DateRules.Rule(result, result.RawMessage, "152400"));
            AssertError(result, ErrorCode.InvalidDate, "152400", 13);
        }

        [DataTestMethod]
        [DataRow("351200")]
        [DataRow("15120")]
        [DataRow(null)]
        public void DateRuleReportsAnUnreadableDate(string date)
        {
            // Day 35 and a five-digit group each yield null and exactly one InvalidDate, as does a
            // null date.
            var result = Result("AD WRNG 1 351200 15120");
            Assert.IsNull(DateRules.Rule(result, result.RawMessage, date));
            Assert.AreEqual(ErrorCode.InvalidDate, result.Errors.Single().Code);
        }

        [TestMethod]
        public void TimeRuleGivesTodaysTimeOrReportsABadOne()
        {
            // "OBS AT 1150Z " is 13 characters, so "2560" starts at 13; 1150 becomes 11:50 on the
            // fixed date.
            var result = Result("OBS AT 1150Z 2560Z");
            Assert.AreEqual(Now.Date.AddHours(11).AddMinutes(50), TimeRule.Rule(result, result.RawMessage, "1150", "HHmm"));
            Assert.IsNull(TimeRule.Rule(result, result.RawMessage, "2560", "HHmm"));
            AssertError(result, ErrorCode.InvalidTime, "2560", 13);
        }

        /// <summary>
        /// Each row changes one input from the valid set 20/КРЕМ/UNKL and expects one error code; a
        /// null number and centre with UNKL is accepted.
        /// </summary>
        [DataTestMethod]
        [DataRow("20", "КРЕМ", "UNKL", ErrorCode.ValidMessage)]
        [DataRow("20", "КРЕМ", null, ErrorCode.IcaoIndexInvalidOrNotFound)]
        [DataRow("20", "КРЕМ", "UNK", ErrorCode.IcaoIndexLengthInvalid)]
        [DataRow("20", "КРЕМ", "EGLL", ErrorCode.IcaoIndexInvalidValue)]
        [DataRow("20", "КРАБ", "UNKL", ErrorCode.InvalidCombinationDpcAndIcao)]
        [DataRow("21", "КРЕМ", "UNKL", ErrorCode.InvalidCombinationNumberAndIcao)]
        [DataRow(null, null, "UNKL", ErrorCode.ValidMessage)]
        public void IcaoRuleChecksTheIndexAgainstCentreAndNumber(string number, string centre, string icao, ErrorCode expected)
        {
            // A null ICAO index adds nothing to the concatenated text, so the second line starts
            // with " AD WRNG 1".
            var result = Result("ВБРА20 КРЕМ 151200\n" + icao + " AD WRNG 1");
            CommonRules.IcaoRule(result, result.RawMessage, number, centre, icao);
            if (expected == ErrorCode.ValidMessage)
                Assert.AreEqual(0, result.Errors.Count);
            else
                Assert.AreEqual(expected, result.Errors.Single().Code);
        }

        [TestMethod]
        public void CentreMustBeOneOfTheThree()
        {
            // "ВБРА20 " is seven characters, so the centre group starts at 7.
            var result = Result("ВБРА20 КРАС 151200");
            CommonRules.CenterCommunicationRule(result, result.RawMessage, "КРАС");
            AssertError(result, ErrorCode.InvalidCenterCommunicationIndex, "КРАС", 7);
        }

        /// <summary>
        /// COR and a correction mark must both be present or both absent; with only one, the error
        /// marks whichever one is present.
        /// </summary>
        [DataTestMethod]
        [DataRow("COR", "ЦЦА", null)]
        [DataRow("", null, null)]
        [DataRow("COR", null, "COR")]
        [DataRow("", "ЦЦА", "ЦЦА")]
        public void CorrectionMarkAndCorComeTogether(string isCorrection, string mark, string errorText)
        {
            // "ЦЦА" sits at 19 and "COR" at 28, and the expected index is found with IndexOf
            // rather than written out.
            var result = Result("ВБРА20 КРЕМ 151200 ЦЦА\nUNKL COR AD WRNG 1");
            CommonRules.CancelCombinationRule(result, isCorrection, mark);
            if (errorText == null)
                Assert.AreEqual(0, result.Errors.Count);
            else
                AssertError(result, ErrorCode.InvalidIdCorrectionCombinationAerodrome, errorText, result.RawMessage.IndexOf(errorText));
        }

        [TestMethod]
        public void WordRulesMarkTheFaultyText()
        {
            // "WIND/T" follows "SFC " and starts at 4.
            var result = Result("SFC WIND/T 10 10");
            WordRules.WordEqualRule(result, result.RawMessage, "", "SFC", ErrorCode.UnrecognizedText, "WIND/T");
            AssertError(result, ErrorCode.UnrecognizedText, "WIND/T", 4);

            result = Result("SFC WIND/T 10 10");
            // The string has "10" at both 11 and 14; the expected error marks the later one.
            WordRules.LengthRule(result, result.RawMessage, "1", 2, "10", ErrorCode.InvalidLengthWindSpeed, true);
            AssertError(result, ErrorCode.InvalidLengthWindSpeed, "10", 14);

            result = Result("2000M");
            // "20" is also the start of "2000M", so the error is placed at 0.
            WordRules.LengthRangeRule(result, result.RawMessage, "20", 3, 4, ErrorCode.InvalidLengthWindSpeed);
            AssertError(result, ErrorCode.InvalidLengthWindSpeed, "20", 0);

            result = Result("BKN 300 AMSX");
            // "AMSX" is not among the allowed words and starts at 8, after "BKN 300 ".
            WordRules.PossibleValuesRule(result, result.RawMessage, "AMSX", new[] { "AMSL", "AGL" }, ErrorCode.UnrecognizedText);
            AssertError(result, ErrorCode.UnrecognizedText, "AMSX", 8);
        }

        [TestMethod]
        public void WindRulesCheckDirectionSpeedAndGust()
        {
            // "370" starts at 10, "12" at 14 and the gust "15" at 17.
            var result = Result("SFC WIND: 370/12G15MPS");
            WindRules.WindDirectionRule(result, result.RawMessage, "370");
            WindRules.WindDirectionRule(result, result.RawMessage, "VRB");
            WindRules.WindSpeedMoreThan15Rule(result, result.RawMessage, "12");
            WindRules.RushMoreThanSpeedFor5AndMoreRule(result, result.RawMessage, 12, 15);
            WindRules.RushAndSpeedRule(result, result.RawMessage, "12", "15");
            // Five calls give four errors, listed in call order; the expected list holds no error
            // for the VRB direction.
            CollectionAssert.AreEqual(
                new[] { ErrorCode.InvalidDestinationWind, ErrorCode.InvalidWindSpeed, ErrorCode.InvalidWindAndRush, ErrorCode.InvalidWindAndRushMoreThan15 },
                result.Errors.Select(e => e.Code).ToArray());
            CollectionAssert.AreEqual(new[] { 10, 14, 14, 17 }, result.Errors.Select(e => e.StartIndex).ToArray());
        }

        [TestMethod]
        public void CalculateIndexLocatesTextInsideItsGroupOrGivesMinusOne()
        {
            // In "AAA BBB 12 BBB 34", "BBB" inside the group "BBB 34" is the second one, at 11;
            // the last-index form over the whole string also finds 11.
            Assert.AreEqual(11, "AAA BBB 12 BBB 34".CalculateIndex("BBB 34", "BBB"));
            Assert.AreEqual(11, "AAA BBB 12 BBB 34".CalculateLastIndex("AAA BBB 12 BBB 34", "BBB"));
            // A group absent from the text, or a text absent from its group, gives -1.
            Assert.AreEqual(-1, "AAA BBB".CalculateIndex("CCC", "C"));
            Assert.AreEqual(-1, "AAA BBB".CalculateIndex("BBB", "C"));
        }

        [TestMethod]
        public void FinishChunkDecoderReportsLeftoverTextButNotTheClosingSign()
        {
            // The chunk " XYZ=" is reported as "XYZ" at 17: the leading space and the closing "="
            // are not part of the error.
            var result = Result("TAF UNKL 151100Z XYZ=");
            new FinishChunkDecoder().Parse(result, " XYZ=");
            AssertError(result, ErrorCode.RemainMessageAfter, "XYZ", 17);

            // A chunk of only "=" and a line break leaves nothing to report.
            result = Result("TAF UNKL 151100Z=");
            new FinishChunkDecoder().Parse(result, "=\n");
            Assert.AreEqual(0, result.Errors.Count);
        }

        [TestMethod]
        public void FinishChunkDecoderReportsAPendingErrorOnce()
        {
            var result = Result("AD WRNG 1 ZZZ");
            // A pending error is reported against the chunk passed to the decoder and then
            // cleared.
            result.LastErrorInfo = new LastErrorInfo(ErrorCode.IncorrectPartOfMessage);
            new FinishChunkDecoder().Parse(result, "ZZZ");
            AssertError(result, ErrorCode.IncorrectPartOfMessage, "ZZZ", 10);
            Assert.IsNull(result.LastErrorInfo);

            // Setting the same pending error again for the same text and position adds no second
            // error.
            result.LastErrorInfo = new LastErrorInfo(ErrorCode.IncorrectPartOfMessage);
            new FinishChunkDecoder().Parse(result, "ZZZ");
            Assert.AreEqual(1, result.Errors.Count);
        }

        /// <summary>
        /// Cancelling number 3 from number 2 on the same day is rejected, but it is accepted when
        /// the cancelled period starts on the 14th.
        /// </summary>
        [DataTestMethod]
        [DataRow("3", "2", "151000", ErrorCode.ValidMessage)]
        [DataRow("2", "3", "151000", ErrorCode.InvalidCancelNumberCombination)]
        [DataRow("2", "3", "140900", ErrorCode.ValidMessage)]
        public void CancelNumberMustFollowTheCancelledOne(string number, string cancelNumber, string cancelFrom, ErrorCode expected)
        {
            // "AD WRNG n 151200 CNL AD WRNG " is 29 characters for a one-digit n, so the cancelled
            // number sits at 29.
            var result = Result($"AD WRNG {number} 151200 CNL AD WRNG {cancelNumber} {cancelFrom}/151500");
            CancelRules.CancelNumberCombinationRule(result, result.RawMessage, number, cancelNumber, cancelFrom, "151200");
            if (expected == ErrorCode.ValidMessage)
                Assert.AreEqual(0, result.Errors.Count);
            else
                AssertError(result, expected, cancelNumber, 29);
        }

        /// <summary>
        /// Against the fixed noon on the 15th: a period ending on the 14th has expired, one ending
        /// at 13:00 on the 16th is too long, a reversed period is invalid, and 13:00 to 15:00 is
        /// valid.
        /// </summary>
        [DataTestMethod]
        [DataRow("141000", "141100", ErrorCode.CancelPeriodHasExpired)]
        [DataRow("151300", "161300", ErrorCode.CancelPeriodWillExpireAfter24Hours)]
        [DataRow("151500", "151400", ErrorCode.InvalidCancelMessagePeriod)]
        [DataRow("151300", "151500", ErrorCode.ValidMessage)]
        public void CancelledPeriodMustBeRunningShortAndInOrder(string from, string to, ErrorCode expected)
        {
            // The cancelled period's group starts at 34, after "VALID 151200/151500 CNL AD WRNG 1
            // ".
            var result = Result($"VALID 151200/151500 CNL AD WRNG 1 {from}/{to}");
            CancelRules.CancelRangeCombinationRule(result, result.RawMessage,
                new Range<string> { From = "151200", To = "151500" }, new Range<string> { From = from, To = to });
            if (expected == ErrorCode.ValidMessage)
                Assert.AreEqual(0, result.Errors.Count);
            else
                AssertError(result, expected, from + "/" + to, 34);
        }

        /// <summary>
        /// A minimal forecast giving the chronology rule a message number, a cancelled number and a
        /// correction mark, plus fixed strings to locate them; the cancel validity is null.
        /// </summary>
        private class Warning : ISpecificForecast, IHaveCorrectionMark
        {
            public string MessageNumber { get; set; }
            public string StringToFindMessageNumber => "AD WRNG";
            public string CancelMessageNumber { get; set; }
            public Range<string> CancelValidity => null;
            public string HeaderCorrectionMark { get; set; }
            public string StringToFindCorrectionMark => "ВБРА20 КРЕМ 151200";
        }

        [TestMethod]
        public void ChronologyRuleWantsTheNextNumberOfTheDay()
        {
            // The previous message carries number 2 under the header dated 151200.
            const string last = "ВБРА20 КРЕМ 151200\nUNKL AD WRNG 2 151200 VALID 151200/151500";
            var today = DateTime.UtcNow;
            // An empty string means the rule accepts; a rejection starts with a fixed text that
            // the assertions compare by prefix.
            Assert.AreEqual("", ChronologyRules.Rule(new Warning { MessageNumber = "3" }, last, today));
            StringAssert.StartsWith(ChronologyRules.Rule(new Warning { MessageNumber = "4" }, last, today), "Номер сообщения должен быть на 1 больше");
            StringAssert.StartsWith(ChronologyRules.Rule(new Warning { MessageNumber = "3", CancelMessageNumber = "1" }, last, today), "Номер отменяемого");
            // With the date set a day back, number 1 is accepted and number 3 is rejected with the
            // text about no message that day for the aerodrome.
            Assert.AreEqual("", ChronologyRules.Rule(new Warning { MessageNumber = "1" }, last, today.AddDays(-1)));
            StringAssert.StartsWith(ChronologyRules.Rule(new Warning { MessageNumber = "3" }, last, today.AddDays(-1)), "По данному аэропорту за текущий день не было");
        }

        [TestMethod]
        public void ChronologyRuleWantsTheNextCorrectionMark()
        {
            // The previous correction mark is ЦЦА, so ЦЦБ is accepted and ЦЦЦ, which skips a
            // letter, is rejected.
            const string last = "ВБРА20 КРЕМ 151200 ЦЦА\nUNKL COR AD WRNG 2";
            Assert.AreEqual("", ChronologyRules.Rule(new Warning { HeaderCorrectionMark = "ЦЦБ" }, last));
            StringAssert.StartsWith(ChronologyRules.Rule(new Warning { HeaderCorrectionMark = "ЦЦЦ" }, last), "Идентификатор исправленной сводки");
        }
    }
}
