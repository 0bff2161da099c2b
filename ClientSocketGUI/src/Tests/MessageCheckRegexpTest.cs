/*
 * Checks MsgValidator.Validate against sample weather telegrams, treating a null or empty result
 * as valid and any other string as a reported error. Two malformed samples must produce an error;
 * the rest cover GAMET, METAR, TAF, SIGMET, an aerodrome warning and a service message, with
 * headers in both Latin ZCZC and Cyrillic ЗЦЗЦ, and must pass.
 */
using ClientSocketGUI.Utils;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace ClientSocketGUI.Tests
{
    [TestClass]
    public class MessageCheckRegexpTest
    {
        [TestMethod]
        public void CheckNotFullMessageTest()
        {
            // Only the ZCZC line and heading line are given, with no text body; verbatim strings
            // keep the source file's line breaks and trailing spaces, so the validator sees them
            // as written.
            const string CntWord = @"ZCZC 030/
WSRA31 RUKR 220513
";
            var result = MsgValidator.Validate(CntWord);

            Assert.AreEqual(false, string.IsNullOrEmpty(result));
        }

        [TestMethod]
        public void CheckNoSecondWordInZczcTest()
        {
            // The ЗЦЗЦ line has only a slash after it, without the number group that the passing
            // samples carry.
            const string CntWord = @"ЗЦЗЦ /
САРА10 КРКЫ 131100
METAR UNKY 131100Z AUTO 22003MPS 9999 FEW022// 13/11 Q1009 RMK";
            var result = MsgValidator.Validate(CntWord);

            Assert.AreEqual(false, string.IsNullOrEmpty(result));
        }

        [TestMethod]
        public void CheckGametFromTemplatesTest()
        {
            // Replace strips the underscore padding, so the heading and GAMET line reach the
            // validator as ordinary spaced words; this sample also passes with a single number
            // before the slash.
            string msgText = @"ZCZC 333/
FARA52 UNKL 220459____
UNKL GAMET____ VALID 141400/141800 UOOW-
UNKL KRASNOYARSK FIR/VALEK 97 100-102 BLW FL100
CNL GAMET 141200/141800"
              .Replace("_", "");

            var result = MsgValidator.Validate(msgText);

            Assert.AreEqual(true, string.IsNullOrEmpty(result));
        }

        [TestMethod]
        public void CheckGametTest()
        {
            string msgText = @"ZCZC 010 12345/
FARA52 UOOO 141400
UNKL GAMET AMD VALID 141400/141800 UOOW-
UNKL KRASNOYARSK FIR/VALEK 97 100-102 BLW FL100
CNL GAMET 141200/141800";

            var result = MsgValidator.Validate(msgText);

            Assert.AreEqual(true, string.IsNullOrEmpty(result));
        }

        [TestMethod]
        public void CheckMetarSpeciTest()
        {
            const string CntWord = @"ЗЦЗЦ 020 12345/
САРА10 КРКЫ 141400
METAR UNKY 141400Z AUTO 22003MPS 9999 FEW022// 13/11 Q1009 RMK 
QFE701";
            var result = MsgValidator.Validate(CntWord);

            Assert.AreEqual(true, string.IsNullOrEmpty(result));
        }

        [TestMethod]
        public void CheckTafTest()
        {
            const string CntWord = @"ЗЦЗЦ 020 12345/
ФЦРА10 КРКЫ 141100
TAF UNKY 141058Z 1412/1421 24004MPS 9999 SCT040CB TEMPO 1412/1418
34013G18MPS 3000 -TSRA BKN030CB";
            var result = MsgValidator.Validate(CntWord);

            Assert.AreEqual(true, string.IsNullOrEmpty(result));
        }

        [TestMethod]
        public void CheckSigmetTest()
        {
            const string CntWord = @"ZCZC 010 12345/
WSRA31 RUHB 141403
UHHH SIGMET 4 VALID 141403/141803 UHHH-
UHHH KHABAROVSK FIR EMBD TS FCST N OF N51 S OF N56 W OF E138 TOP
FL380 MOV NE 30KMH NC EMBD TS FCST N OF N44 S OF N46 W OF E137
TOP FL360 STNR WKN";

            var result = MsgValidator.Validate(CntWord);

            Assert.AreEqual(true, string.IsNullOrEmpty(result));
        }

        [TestMethod]
        public void CheckSigmetZondTest()
        {
            // An extra line of numbers between the heading and the SIGMET text must still be
            // accepted.
            const string CntWord = @"ЗЦЗЦ 010 12345/
БСРА10 КРЕМ 141310
UNKL 1 2 3 4 5 8
UNKL SIGMET 4 VALID 141400/141800 UNKL- 
UNKL KRASNOYARSK FIR EMBD TS FCST S OF N60 AND S OF N67 N OF N60 
E OF E095 TOP FL380 MOV NE 20KMH NC";

            var result = MsgValidator.Validate(CntWord);

            Assert.AreEqual(true, string.IsNullOrEmpty(result));
        }

        [TestMethod]
        public void CheckWarningTest()
        {
            // The body mixes a Latin indicator line with Cyrillic text, and must be accepted.
            const string CntWord = @"ЗЦЗЦ 010 12345/
АМРА10 КРЫМ 141100
UNKM 
УНКМ ПРЕДУПРЕЖДЕНИЕ ПО АЭРОДРОМУ 2 141100 ДЕЙСТВИТЕЛЬНО
141200/141500 ГРОЗА ПРОГНОЗИРУЕТСЯ БЕЗ ИЗМЕНЕНИЯ ИНТЕНСИВНОСТИ";
            var result = MsgValidator.Validate(CntWord);
            Assert.AreEqual(true, string.IsNullOrEmpty(result));
        }

        [TestMethod]
        public void CheckOfficialMsgTest()
        {
            // A heading with no digits after its letters still validates when followed by a short
            // free-text line.
            const string CntWord = @"ЗЦЗЦ 010 12345/
БББАЗА ФАМЦ 220456
UNKL  test2";
            var result = MsgValidator.Validate(CntWord);
            Assert.AreEqual(true, string.IsNullOrEmpty(result));
        }
    }
}
