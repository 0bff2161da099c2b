/*
 * Feeds sample WAREP and GAMET texts through WarepParser and GametParser, then passes each parsed
 * result to the same parser's CreateString. The tests check that the Russian display text holds
 * the expected phrases. The GAMET tests also receive, through an out parameter of Parse, a list of
 * warnings produced while parsing.
 */
using System.Collections.Generic;
using Meteo.Application.Logic;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Meteo.Tests.MeteoApplication
{
    /// <summary>
    /// WAREP and GAMET bulletins decoded to Russian text for display.
    /// </summary>
    [TestClass]
    public class DecodingTests
    {
        [TestMethod]
        public void Warep_DecodesToText()
        {
            // Line breaks in this text are written as "\r\r\n", the same form the GAMET tests
            // below convert their text to.
            var text = MessageParserTests.Fill("WWHP01 UUWW {0}1230\r\r\nWWHP {1} {0}1230 27612 10 1361225 789012 90612 00000=");

            var decoded = WarepParser.CreateString(WarepParser.Parse(text));

            StringAssert.Contains(decoded, "Стадия явления: Возникновение или усиление явления");
            StringAssert.Contains(decoded, "Тип явления: Опасное явление");
            StringAssert.Contains(decoded, "Явление: Сильный ветер");
            StringAssert.Contains(decoded, "направление ветра (по 0877): 355-4; средняя сила ветра: 12; порывы ветра 25.");
            StringAssert.Contains(decoded, "МДВ (по 4377): Более 70 км");
            StringAssert.Contains(decoded, "1 ч 7 мин - 1 ч 12 мин");
        }

        [TestMethod]
        public void Gamet_DecodesToTextWithoutWarnings()
        {
            // Every "\n" of the shared GAMET sample becomes "\r\r\n", so the line breaks match
            // those in the WAREP text above.
            var text = MessageParserTests.Fill(MessageParserTests.Gamet).Replace("\n", "\r\r\n");

            var gamet = GametParser.Parse(text, out List<string> warnings);
            var decoded = GametParser.CreateString(gamet);

            // Comparing with an empty array means a single warning of any kind fails the test.
            CollectionAssert.AreEqual(new string[0], warnings);
            StringAssert.Contains(decoded, "Индекс органа ОВД: MOSCOW FIR");
            StringAssert.Contains(decoded, "Приземный ветер: между 12.00 и 14.00 UTC  310 град., 18 м/с.");
            StringAssert.Contains(decoded, "циклон с давлением 1004 гектопаскаля");
        }

        /// <summary>
        /// Groups that once vanished from the text: an eastern longitude, a mountain wave with one
        /// level, the rear of an anticyclone in Latin letters, and a cloud layer after a NIL line.
        /// </summary>
        [TestMethod]
        public void Gamet_DecodesEveryGroupOfTheBulletin()
        {
            // The last Replace runs after the others, so the line break inside the inserted NIL
            // cloud text also becomes "\r\r\n".
            var text = MessageParserTests.Fill(MessageParserTests.Gamet).Replace("N OF N55", "E OF E040")
                .Replace("PSYS: 12 L 1004 HPA N5530 E03730 MOV NE 25KMH WKN", "PSYS: REAR PART OF H")
                .Replace("CLD: BKN SC", "CLD: 12/15 NIL\n15/18 BKN SC").Replace("\n", "\r\r\n");

            // Warnings are discarded here: the test checks only that each group's phrase appears
            // in the decoded text.
            var decoded = GametParser.CreateString(GametParser.Parse(text, out List<string> _));

            StringAssert.Contains(decoded, "дымка к востоку 40 градусов восточной долготы");
            StringAssert.Contains(decoded, "Горные волны: умеренный");
            StringAssert.Contains(decoded, "Синоптическая ситуация: тыловая часть антициклона");
            StringAssert.Contains(decoded, "между 15.00 и 18.00 UTC значительные слоисто-кучевые");
        }
    }
}
