using System;
using System.Linq;
using AbstractParser;
using Gamet;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Meteo.Tests.Gamet
{
    [TestClass]
    public class GametParserTests
    {
        /// <summary>
        /// A GAMET every rule accepts; DD stands for today's UTC day.
        /// </summary>
        private static readonly string[] GoodLines =
        {
            "FARA51 UNKL DD0500",
            "UNKL GAMET VALID DD0600/DD1200 UNKL-",
            "UNKL KRASNOYARSK FIR/KRASNOYARSK 18-29 BLW FL100",
            "SECN I",
            "SFC WIND: 06/09 240/15G22MPS",
            "SFC VIS: 06/12 3000 M BR",
            "SIGWX: 06/09 ISOL TS",
            "SIG CLD: 06/09 ISOL CB 0300/3000 M AGL",
            "ICE: MOD FL050/080",
            "TURB: MOD FL020/070",
            "MTW: MOD FL060/090",
            "SIGMET APPLICABLE: 1",
            "SECN II",
            "PSYS: NIL",
            "WIND/T: SFC 06/09 240/10MPS PS05",
            "0300 M 250/10MPS PS03",
            "0600 M 260/12MPS PS01",
            "0900 M 260/14MPS MS01",
            "1500 M 270/15MPS MS04",
            "2000 M 270/16MPS MS07",
            "3000 M 280/18MPS MS12",
            "CLD: BKN SC 0600/1500 M AGL",
            "FZLVL: 0800 M AMSL",
            "MNM QNH: 1005 HPA/754 MM HG",
            "VA: NIL="
        };

        /// <summary>
        /// The good GAMET with the first occurrence of find replaced; "|" in find or replace stands
        /// for a line break.
        /// </summary>
        private static string Message(string find = null, string replace = null)
        {
            // CRLF between lines; "|" in find and replace becomes the same CRLF below.
            var text = string.Join("\r\n", GoodLines);
            if (find != null)
            {
                find = find.Replace("|", "\r\n");
                // Ordinal, for an exact character match; the assertion fails with find as its
                // message if the text is missing, so a row can never pass without changing
                // anything.
                var at = text.IndexOf(find, StringComparison.Ordinal);
                Assert.IsTrue(at >= 0, find);
                // Only the first occurrence changes, which matters for texts such as "06/09" that
                // appear several times.
                text = text.Substring(0, at) + replace.Replace("|", "\r\n") + text.Substring(at + find.Length);
            }
            // DD is replaced after the edit, so DD in a replacement also gets the day; on the 7th,
            // "DD0500" becomes "070500".
            return text.Replace("DD", DateTime.UtcNow.ToString("dd"));
        }

        /// <summary>
        /// Parses the changed GAMET and expects exactly one error, with the code, at the first
        /// occurrence of at in the message (no position when at is null).
        /// </summary>
        private static void AssertSingleError(string find, string replace, ErrorCode code, string at)
        {
            var message = Message(find, replace);
            var result = new GametParser().Parse(message);
            // On failure the message lists every error with its code, text and start.
            Assert.AreEqual(1, result.Errors.Count, string.Join(", ", result.Errors.Select(e => $"{e.Code} '{e.Text}' {e.StartIndex}")));
            Assert.AreEqual(code, result.Errors[0].Code);
            // at gets the same "|" and DD substitutions and is looked up in the edited message; a
            // null at gives -1, the start expected for an error without a position.
            var index = at == null ? -1 : message.IndexOf(at.Replace("|", "\r\n").Replace("DD", DateTime.UtcNow.ToString("dd")), StringComparison.Ordinal);
            Assert.IsTrue(at == null || index >= 0, at);
            Assert.AreEqual(index, result.Errors[0].StartIndex);
        }

        [TestMethod]
        public void GoodGametIsReadToTheEndWithoutErrors()
        {
            // The cast gives access to the parsed groups, such as IndexIcao and WindTModels.
            var result = (GametParserResult)new GametParser().Parse(Message());

            Assert.AreEqual(0, result.Errors.Count, string.Join(", ", result.Errors.Select(e => e.Code)));
            Assert.AreEqual("UNKL", result.IndexIcao);
            Assert.AreEqual(6, result.WindTModels.Count);
            Assert.AreEqual("NIL", result.VolcanicEruptionsModel.Body);
        }

        [TestMethod]
        public void OneParserInstanceGivesTheSameErrorsOnEveryCall()
        {
            // The 0600 line is repeated before the 0900 line, so height 0600 appears twice in
            // WIND/T.
            var message = Message("0900 M", "0600 M 260/12MPS PS01|0900 M");
            var parser = new GametParser();
            // Three rounds on the same instance, with a good parse in each.
            for (var call = 0; call < 3; call++)
            {
                var result = parser.Parse(message);
                Assert.AreEqual(1, result.Errors.Count, string.Join(", ", result.Errors.Select(e => e.Code)));
                Assert.AreEqual(ErrorCode.GametDoubleHeight, result.Errors[0].Code);
                // "0600 M 260/12MPS PS01" is 21 characters and CRLF adds 2, so +23 points at the
                // start of the second 0600 line.
                Assert.AreEqual(message.IndexOf("0600 M 260/12MPS PS01\r\n0600", StringComparison.Ordinal) + 23, result.Errors[0].StartIndex);
                // The good message must still give no errors, so nothing from the bad parse may
                // carry over.
                Assert.AreEqual(0, parser.Parse(Message()).Errors.Count);
            }
        }

        [DataTestMethod]
        [DataRow("FARA51", "FRAA51", ErrorCode.GametFirstStringNotFoundBody, "FRAA51")]
        [DataRow("FARA51", "FARA61", ErrorCode.GametHeaderFirstStringInvalidBulletin, "61 UNKL")]
        [DataRow("DD0500|", "DD0500 ABC|", ErrorCode.GametHeaderFirstStringInvalidCountryPointer, "ABC")]
        [DataRow("DD0500|", "DD0500 CCA|", ErrorCode.GametHeaderFirstStringInvalidCountryPointerWithAmdOrCor, "UNKL GAMET")]
        [DataRow("DD0500", "DD0400", ErrorCode.GametMsgDateTimeInvalidBeforeMoreThan2, "DD0400")]
        [DataRow("DD0500", "DD0530", ErrorCode.GametMsgDateTimeInvalid, "DD0530")]
        [DataRow("UNKL-", "UNKL", ErrorCode.GametSecondStringNotFoundBody, "UNKL GAMET")]
        [DataRow("GAMET VALID", "GAMMET VALID", ErrorCode.GametHeaderSecondStringInvalidGametWord, "GAMMET")]
        [DataRow("GAMET VALID", "GAMET VALLID", ErrorCode.GametHeaderSecondStringInvalidValidWord, "VALLID")]
        [DataRow("UNKL-", "UNAA-", ErrorCode.GametHeaderSecondStringFirstAndLastWordNotEqual, "UNAA-")]
        [DataRow("BLW FL100", "BLW 100", ErrorCode.GametThirdStringNotFoundBody, "UNKL KRASNOYARSK")]
        [DataRow("UNKL KRASNOYARSK FIR", "UNAB KRASNOYARSK FIR", ErrorCode.GametHeaderThirdStringInvalidIndexOvd, "UNAB")]
        [DataRow("KRASNOYARSK FIR", "KRASNOJARSK FIR", ErrorCode.GametHeaderThirdStringInvalidCity, "KRASNOJARSK")]
        [DataRow("18-29", "18-30", ErrorCode.GametHeaderThirdStringAreaNumbersNotfoundOrIncorrect, "KRASNOYARSK 18-30")]
        [DataRow("FL100", "FL120", ErrorCode.GametHeaderThirdStringInvalidFlValue, "120|SECN")]
        [DataRow("SECN I|", "", ErrorCode.GametSecn1Missed, null)]
        public void HeaderLineErrors(string find, string replace, ErrorCode code, string at)
        {
            // at marks where the error must start; "61 UNKL", for example, points at the bulletin
            // number inside "FARA61".
            AssertSingleError(find, replace, code, at);
        }

        [TestMethod]
        public void GroupsAfterAMalformedSecondLineAreStillChecked()
        {
            // Two edits: the dash is taken off the second line, and the surface wind is made
            // 10MPS; the errors must come in that order.
            var message = Message("UNKL-|", "UNKL|").Replace("240/15G22MPS", "240/10MPS");
            var result = new GametParser().Parse(message);

            CollectionAssert.AreEqual(new[] { ErrorCode.GametSecondStringNotFoundBody, ErrorCode.InvalidWindSpeed },
                result.Errors.Select(e => e.Code).ToArray());
            // The wind error points at the speed itself, "10MPS".
            Assert.AreEqual(message.IndexOf("10MPS", StringComparison.Ordinal), result.Errors[1].StartIndex);
        }

        [DataTestMethod]
        [DataRow("DD1200", "DD1300", ErrorCode.GametHeaderSecondStringInvalidRange, "DD0600/DD1300")]
        [DataRow("DD0500|UNKL GAMET VALID DD0600/DD1200", "DD0500 AAA|UNKL GAMET AMD VALID DD0600/DD1300", ErrorCode.GametHeaderSecondStringInvalidRange, "DD0600/DD1300")]
        [DataRow("DD0600/DD1200", "DD0600/1200", ErrorCode.GametHeaderSecondStringPeriodInvalid, "DD0600/1200")]
        [DataRow("SFC WIND: 06/09", "SFC WIND: 05/09", ErrorCode.GametGroupPeriodInvalid, "05/09")]
        [DataRow("SFC WIND: 06/09", "SFC WIND: 09/06", ErrorCode.GametIncorrectRangeHours, "09/06")]
        [DataRow("SIGWX: 06/09", "SIGWX: 6/09", ErrorCode.GametHeaderSecondStringPeriodInvalid, "6/09 ISOL")]
        [DataRow("ISOL TS|", "ISOL TS|08/10 OCNL TS|", ErrorCode.GametIntersectionOfPeriods, "08/10")]
        [DataRow("SIGWX: 06/09 ISOL TS|", "SIGWX: 07/08 ISOL TS|06/09 OCNL TS|", ErrorCode.GametIntersectionOfPeriods, "06/09 OCNL")]
        public void PeriodErrors(string find, string replace, ErrorCode code, string at)
        {
            // "SFC WIND: 05/09", for example, starts an hour before the 0600 start of the
            // validity.
            AssertSingleError(find, replace, code, at);
        }

        [DataTestMethod]
        [DataRow("15G22MPS", "10MPS", ErrorCode.InvalidWindSpeed, "10MPS")]
        [DataRow("15G22MPS", "15G18MPS", ErrorCode.InvalidWindAndRush, "15G18")]
        [DataRow("240/15G22MPS", "400/15G22MPS", ErrorCode.InvalidDestinationWind, "400/")]
        [DataRow("3000 M BR", "M BR", ErrorCode.GametVisibilitySurfaceEarthBadBody, "M BR|SIGWX")]
        [DataRow("3000 M BR", "3000 BR", ErrorCode.GametMissingQuantity, "06/12 3000 BR")]
        [DataRow("3000 M BR", "3000 M", ErrorCode.GametMissingWeatherPhenomenon, "06/12 3000 M|")]
        [DataRow("3000 M BR", "3000 M SHRA", ErrorCode.GametMissingFblWithVisibilityMoreThan2000, "RA|SIGWX")]
        [DataRow("3000 M BR", "3000 M BRRA", ErrorCode.PresentWeatherIncorrectSequenceInString, "BRRA")]
        [DataRow("ISOL TS|", "ISOL TX|", ErrorCode.GametSpecialWeatherPhenomenalBadBody, "06/09 ISOL TX")]
        [DataRow("ISOL TS|", "ISOL TS|09/12 XYZ|", ErrorCode.GametSpecialWeatherPhenomenalBadBody, "09/12 XYZ")]
        [DataRow("ISOL TS|", "ISOL TS AREA 20,21,21|", ErrorCode.GametSameLocation, "21|SIG CLD")]
        [DataRow("0300/3000", "0400/3000", ErrorCode.GametCloudinessLowerMoreThan300, "0400/")]
        [DataRow("0300/3000", "0300/3500", ErrorCode.GametIncorrectCloudinessTopBoundaryFlOver100, "3500")]
        [DataRow("3000 M AGL", "3000 M AGX", ErrorCode.GametIncorrectAmslOrAgl, "AGX")]
        [DataRow("0300/3000", "0300-3000", ErrorCode.GametCloudinessIncorrectPartBadBody, "ISOL CB 0300-3000")]
        [DataRow("ICE: MOD FL050/080", "ICE: MOD FL080/050", ErrorCode.GametIncorrectTopLessThanBottom, "080/050")]
        [DataRow("ICE: MOD FL050/080", "ICE: MOD 050/080", ErrorCode.GametIcingBadBody, "MOD 050/080")]
        [DataRow("FL020/070", "FL020/70", ErrorCode.GametIncorrectEchelon, "70|MTW")]
        [DataRow("TURB: MOD FL020", "TURB: MOD ABV FL020", ErrorCode.GametIncorrectTopEchelonWithAbv, "/070")]
        [DataRow("FL060/090", "FL090/060", ErrorCode.GametIncorrectTopLessThanBottom, "090/060")]
        [DataRow("MTW: MOD", "MTW: LIGHT", ErrorCode.GametMountainWavesNotFoundBody, "LIGHT")]
        [DataRow("APPLICABLE: 1", "APPLICABLE:1", ErrorCode.GametIdWithoutSpace, "SIGMET APPLICABLE:")]
        public void SectionOneGroupErrors(string find, string replace, ErrorCode code, string at)
        {
            // An at text that ends in "|" marks text at the end of a line: "70|MTW" points at the
            // "70" that ends the TURB line.
            AssertSingleError(find, replace, code, at);
        }

        [DataTestMethod]
        [DataRow("SECN II|", "", ErrorCode.GametSecn2Missed, null)]
        [DataRow("PSYS: NIL|", "", ErrorCode.GametPsysNotFoundError, null)]
        [DataRow("PSYS: NIL", "PSYS: ", ErrorCode.GametPsysEmptyBody, "PSYS:")]
        [DataRow("PSYS: NIL", "PSYS: NIL PSYS: L 1000", ErrorCode.GametPsysBadBody, "PSYS:")]
        [DataRow("SFC 06/09", "SCF 06/09", ErrorCode.GametInvalidWindSfc, "SCF")]
        [DataRow("SFC 06/09 240/10MPS", "SFC 06/09 240/16MPS", ErrorCode.InvalidWindAndRushMoreThan15, "16MPS")]
        [DataRow("SFC 06/09 240/10MPS", "SFC 240/10MPS", ErrorCode.GametWindTWithoutPeriod, "240/10MPS PS05")]
        [DataRow("3000 M 280/18MPS MS12|", "", ErrorCode.GametWindTMissing3000Height, null)]
        [DataRow("WIND/T: SFC 06/09 240/10MPS PS05|0300 M 250/10MPS PS03|0600 M 260/12MPS PS01|0900 M 260/14MPS MS01|" +
                 "1500 M 270/15MPS MS04|2000 M 270/16MPS MS07|3000 M 280/18MPS MS12|", "", ErrorCode.GametWindTNotFoundError, null)]
        [DataRow("250/10MPS PS03", "250/10MPS PX03", ErrorCode.GametInvalidWindTTemperaturePrefix, "PX03")]
        [DataRow("250/10MPS PS03", "250/10MPS PS3", ErrorCode.GametInvalidWindTTemperatureLength, "PS3")]
        [DataRow("250/10MPS PS03", "250/10KT PS03", ErrorCode.GametInvalidWindTmps, "KT PS03")]
        [DataRow("0300 M 250", "0300 MM 250", ErrorCode.GametInvalidUnitOfMeasurement, "MM 250")]
        [DataRow("CLD: BKN SC", "CLD: BRK SC", ErrorCode.GametIncorrectCloudinessFirstModificatorSecn2Value, "BRK")]
        [DataRow("CLD: BKN SC", "CLD: BKN SX", ErrorCode.GametIncorrectCloudinessSecondModificatorSecn2Value, "SX 0600")]
        [DataRow("0600/1500", "1600/1500", ErrorCode.GametCloudinessLowerBoundaryMoreTop, "1600/1500")]
        [DataRow("1500 M AGL", "1500 M AGX", ErrorCode.GametIncorrectAmslOrAgl, "AGX")]
        [DataRow("0600/1500", "0600-1500", ErrorCode.GametCloudSecn2InvalidPartOfBadBody, "BKN SC 0600-1500")]
        [DataRow("CLD: BKN SC 0600/1500 M AGL|", "", ErrorCode.GametCloudSecn2NotFoundError, null)]
        [DataRow("FZLVL: 0800", "FZLVL: 1200", ErrorCode.GametFreezingLevelIncorrectRange, "1200 M AMSL")]
        [DataRow("FZLVL: 0800", "FZLVL: 800", ErrorCode.GametFreezingLevelIncorrectHeightLength, "800 M AMSL")]
        [DataRow("0800 M AMSL", "0800M AMSL", ErrorCode.GametFreezingLevelHeightAndMWithoutSpace, "M AMSL")]
        [DataRow("0800 M AMSL", "0800 M", ErrorCode.GametFreezingLevelAmslNotFound, "FZLVL:")]
        [DataRow("FZLVL: 0800 M AMSL", "FZLVL: SFX", ErrorCode.GametFreezingLevelIncorrectSfcOrNil, "SFX")]
        [DataRow("FZLVL: 0800 M AMSL|", "", ErrorCode.GametFzlvlNotFoundError, null)]
        [DataRow("HPA/754", "HPA/753", ErrorCode.GametHpaIsNotEqualMmhg, "1005 HPA/753")]
        [DataRow("1005 HPA/754", "849 HPA/637", ErrorCode.GametIncorrectHpa, "849")]
        [DataRow("754 MM HG", "754 MN HG", ErrorCode.GametMmWordInvalid, "MN HG")]
        [DataRow("754 MM HG", "754 MM HH", ErrorCode.GametHgWordInvalid, "HH|")]
        [DataRow("1005 HPA/754 MM HG", "1005 HPA", ErrorCode.GametMnmqnhInvalidPartOfBadBody, "1005 HPA")]
        [DataRow("MNM QNH: 1005 HPA/754 MM HG|", "", ErrorCode.GametMnmqnhNotFoundError, null)]
        [DataRow("VA: NIL", "SEA: T35 HGT 2 M|VA: NIL", ErrorCode.GametIncorrectSeaTemperature, "35 HGT")]
        [DataRow("VA: NIL", "SEA: T15 HGT 7 M|VA: NIL", ErrorCode.GametIncorrectSeaHeightSeaOfWaves, "7 M|VA")]
        [DataRow("VA: NIL", "SEA: 15 HGT 2 M|VA: NIL", ErrorCode.GametSeaNotFoundBody, "15 HGT")]
        [DataRow("VA: NIL", "VA: KLYUCHEVSKOY", ErrorCode.GametIncorrectVolcanic, "KLYUCHEVSKOY")]
        [DataRow("VA: NIL=", "", ErrorCode.GametVaNotFoundError, null)]
        public void SectionTwoGroupErrors(string find, string replace, ErrorCode code, string at)
        {
            // Rows with a null at are about a missing group, and expect a StartIndex of -1.
            AssertSingleError(find, replace, code, at);
        }

        /// <summary>
        /// The program parses the editor text on every change with one kept parser: no prefix of
        /// the good GAMET, as typed, may throw.
        /// </summary>
        [TestMethod]
        public void EveryPrefixOfTheGoodGametParsesWithoutException()
        {
            // One instance for every prefix, just as the program keeps one parser.
            var parser = new GametParser();
            var text = Message();
            for (var length = 1; length <= text.Length; length++)
            {
                // A throw fails the test and shows the prefix that caused it.
                try { parser.Parse(text.Substring(0, length)); }
                catch (Exception e) { Assert.Fail($"'{text.Substring(0, length)}': {e}"); }
            }
        }

        /// <summary>
        /// These faults once threw inside the parser, which then ended the check without a word:
        /// now the fault is reported and the other groups are still checked (the weak wind). An
        /// area range ending outside the region threw in the closing area checks.
        /// </summary>
        [DataTestMethod]
        [DataRow("UNKL DD0500|", "UNKL DD05|", ErrorCode.InvalidDate, "DD05|")]
        [DataRow("DD0600/DD1200", "DD0600/12", ErrorCode.GametHeaderSecondStringPeriodInvalid, "DD0600/12")]
        [DataRow("ISOL TS|", "ISOL TS AREA 18-41|", ErrorCode.GametExcessLocation, "AREA 18-41")]
        public void FaultsThatOnceEndedTheCheckLeaveTheRestChecked(string find, string replace, ErrorCode code, string at)
        {
            // The weak surface wind added here proves the checks went on after the fault.
            var message = Message(find, replace).Replace("240/15G22MPS", "240/10MPS");
            var result = new GametParser().Parse(message);

            var index = message.IndexOf(at.Replace("|", "\r\n").Replace("DD", DateTime.UtcNow.ToString("dd")), StringComparison.Ordinal);
            // IsSubsetOf allows other errors, but both expected ones must be there at their
            // positions.
            CollectionAssert.IsSubsetOf(
                new[] { $"{code}@{index}", $"{ErrorCode.InvalidWindSpeed}@{message.IndexOf("10MPS", StringComparison.Ordinal)}" },
                result.Errors.Select(e => $"{e.Code}@{e.StartIndex}").ToArray());
        }

        /// <summary>
        /// "FZLVL: SFC" once threw when no WIND/T line starts with SFC.
        /// </summary>
        [TestMethod]
        public void FreezingLevelAtSurfaceWithoutSurfaceWindTLineIsReported()
        {
            // "SCF" renames the SFC line of WIND/T, so no WIND/T line starts with SFC; "FZLVL:
            // SFC" is then reported as a range error at the "SFC" just before "MNM".
            var message = Message("SFC 06/09 240/10MPS", "SCF 06/09 240/10MPS").Replace("FZLVL: 0800 M AMSL", "FZLVL: SFC");
            var result = new GametParser().Parse(message);

            CollectionAssert.AreEqual(
                new[] { $"GametInvalidWindSfc@{message.IndexOf("SCF", StringComparison.Ordinal)}",
                        $"GametFreezingLevelIncorrectRange@{message.IndexOf("SFC\r\nMNM", StringComparison.Ordinal)}" },
                result.Errors.Select(e => $"{e.Code}@{e.StartIndex}").ToArray());
        }

        [TestMethod]
        public void PeriodsAfterMidnightFitAValidityThatCrossesIt()
        {
            // The header reads a ddHHmm end in the current month, so a validity over a month's end
            // is not read; that is left as it is.
            if (DateTime.UtcNow.AddDays(1).Month != DateTime.UtcNow.Month)
            {
                // Inconclusive, not failed, because the header cannot express such a validity.
                Assert.Inconclusive("Today is the last day of the month.");
            }
            // Issued at 20:00, valid from 21:00 today to 03:00 tomorrow; the groups become 00/02,
            // 21/03 and 22/24, all inside it, and "06/12" is replaced before the last "06/09"
            // replace catches the remaining 06/09 texts.
            var message = Message("DD0500|UNKL GAMET VALID DD0600/DD1200",
                    "DD2000|UNKL GAMET VALID DD2100/" + DateTime.UtcNow.AddDays(1).ToString("dd") + "0300")
                .Replace("SFC WIND: 06/09", "SFC WIND: 00/02").Replace("SIGWX: 06/09", "SIGWX: 00/02")
                .Replace("06/12", "21/03").Replace("06/09", "22/24");
            var result = new GametParser().Parse(message);

            Assert.AreEqual(0, result.Errors.Count, string.Join(", ", result.Errors.Select(e => $"{e.Code} '{e.Text}'")));
        }

        [DataTestMethod]
        [DataRow(1013, 760)]
        public void QnhInMmHgIsTheRoundedHpaValue(int hpa, int mmHg)
        {
            // With 1 hPa ≈ 0.750 mm Hg, 1013 hPa is 759.8 mm Hg, which rounds to 760, so this pair
            // is accepted.
            var message = Message("1005 HPA/754", $"{hpa} HPA/{mmHg}");
            Assert.AreEqual(0, new GametParser().Parse(message).Errors.Count);
            // One less, 759, must give the mismatch error at the start of the QNH value.
            AssertSingleError("1005 HPA/754", $"{hpa} HPA/{mmHg - 1}", ErrorCode.GametHpaIsNotEqualMmhg, $"{hpa} HPA/{mmHg - 1}");
        }
    }
}
