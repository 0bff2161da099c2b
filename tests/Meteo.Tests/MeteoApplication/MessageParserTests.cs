/*
 * Tests that run bulletin templates through the frame round trip and the parser, then check the
 * records that come out. Fill puts today's day and yyMM into a template. Process adds a frame
 * start line, builds an outgoing frame, encodes its text as KOI8-R bytes and reads it back as an
 * incoming message. It then hands the full text and the part after the heading line to
 * MessageParser.ProcessMessage. MessageParser.DisassembleSummaries is static shared state: one
 * test turns it on and Reset turns it off after every test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Meteo.Application.Logic;
using Meteo.Common.UnimasClient.Logic;
using Meteo.Common.UnimasClient.Model;
using Meteo.Domain.Model;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Meteo.Tests.MeteoApplication
{
    /// <summary>
    /// Bulletins as the switch delivers them: a WMO frame read by MessageProcessor, then
    /// MessageParser.ProcessMessage. {0} is today's day, {1} today's yyMM.
    /// </summary>
    [TestClass]
    public class MessageParserTests
    {
        /// <summary>
        /// The heading's {0}1100 and the line VALID {0}1200/{0}1800 are what its data row checks:
        /// type FA, address UUWW, valid from hour 12 to hour 18.
        /// </summary>
        internal const string Gamet = "FARA31 UUWW {0}1100\n" +
            "UUWV GAMET VALID {0}1200/{0}1800 UUWW-\n" +
            "UUWV MOSCOW FIR/2 BLW FL100\n" +
            "SECN I\n" +
            "SFC WIND: 12/14 310/18MPS\n" +
            "SFC VIS: 12/14 N OF N55 3000 M BR\n" +
            "SIGWX: 12/14 ISOL TS\n" +
            "SIG CLD: 12/14 BKN CB 600/3000 M AGL\n" +
            "ICE: MOD FL050/080\n" +
            "TURB: MOD FL020/060\n" +
            "MTW: MOD FL050\n" +
            "SIGMET APPLICABLE: 2\n" +
            "SECN II\n" +
            "PSYS: 12 L 1004 HPA N5530 E03730 MOV NE 25KMH WKN\n" +
            "WIND/T: 600 M 270/15MPS PS05\n" +
            "CLD: BKN SC 600/2500 M AGL\n" +
            "FZLVL: 1500 M AGL\n" +
            "MNM QNH: 1004 HPA\n" +
            "SEA: T15 HGT 2M\n" +
            "VA: NIL=";

        /// <summary>
        /// The UTC date is taken once, when the class is first used, so each expected time is that
        /// midnight plus whole hours.
        /// </summary>
        private static readonly DateTime Today = DateTime.UtcNow.Date;

        /// <summary>
        /// Without this reset, the summary setting turned on by one test would carry over into
        /// every test that runs after it.
        /// </summary>
        [TestCleanup]
        public void Reset() => MessageParser.DisassembleSummaries = false;

        /// <summary>
        /// For day 07, the template text {0}1200 becomes 071200.
        /// </summary>
        internal static string Fill(string template) =>
            string.Format(template, Today.ToString("dd"), Today.ToString("yyMM"));

        private static List<Msg> Process(string template)
        {
            // The second item of the frame is text; it is turned into bytes so that the incoming
            // path decodes it again.
            var frame = MessageProcessor.ProcessOutcomingMsg("ZCZC 001\n" + Fill(template));
            var message = MessageProcessor.ProcessIncomingMsg(frame.Item1,
                Encoding.GetEncoding("KOI8-R").GetBytes(frame.Item2), "127.0.0.1", MessageDirection.In);
            // Everything after the first line feed; if there is no line feed, IndexOf returns -1
            // and the body is the whole text.
            var body = message.Text.Substring(message.Text.IndexOf('\n') + 1);
            return MessageParser.ProcessMessage(message.Text, body, message);
        }

        [TestMethod]
        public void MetarSummary_GivesOneRecordPerAerodrome()
        {
            MessageParser.DisassembleSummaries = true;

            var msgs = Process("SARA31 UUWW {0}1200\n" +
                "METAR UUWW {0}1200Z 27005MPS 9999 SCT030 12/05 Q1015 NOSIG=\n" +
                "METAR UUDD {0}1200Z 30004MPS CAVOK 13/04 Q1016 NOSIG=");

            CollectionAssert.AreEqual(new[] { "UUWW", "UUDD" }, msgs.Select(x => x.Address).ToArray());
            Assert.IsTrue(msgs.All(x => x.Type == "SA" && x.MsgType == MsgSourceType.AerodromeBulletinTtAa));
            // Only the first record is checked; its send time is the heading's {0}1200, so hour 12
            // of today.
            Assert.AreEqual(Today.AddHours(12), msgs[0].SendTimeStamp);
        }

        [DataTestMethod]
        [DataRow("FCRA31 UUWW {0}1100\nTAF UUWW {0}1100Z {0}12/{0}18 27005MPS 9999 SCT030=", "FC", "UUWW", 12, 18)]
        [DataRow("WSRA31 UUWW {0}1155\nUUWV SIGMET 2 VALID {0}1200/{0}1600 UUWW-\n" +
                 "UUWV MOSCOW FIR EMBD TS OBS AT 1150Z N OF N55 TOP FL350 MOV E 20KMH NC=", "WS", "UUWV", 12, 16)]
        [DataRow(Gamet, "FA", "UUWW", 12, 18)]
        [DataRow("CBRA31 UUWW {0}1130\nUUWW {0}1130 VALID {0}1200/{0}1800 SFC WIND 270/15MPS=", "CB", "UUWW", 12, 18)]
        public void Forecasts_GetTypeAddressAndValidity(string template, string type, string address, int fromHour, int toHour)
        {
            // Single fails the test unless parsing gives exactly one record.
            var msg = Process(template).Single();

            Assert.AreEqual(type, msg.Type);
            Assert.AreEqual(address, msg.Address);
            Assert.AreEqual(Today.AddHours(fromHour), msg.ValidFrom);
            Assert.AreEqual(Today.AddHours(toHour), msg.ValidTo);
        }

        /// <summary>
        /// The third row's heading gives only day and hour ({0}12), not day, hour and minute.
        /// </summary>
        [DataTestMethod]
        [DataRow("WWHP01 UUWW {0}1230\nWWHP {1} {0}1230 27612 10 1271225 20861=", "WW", "27612")]
        [DataRow("ВВРА31 УУВВ {0}1230\nWWHP {1} {0}1230 27612 10 1271225=", "WW", "27612")]
        [DataRow("WWHP01 UUWW {0}1230\nWWHP {1} {0}12 27612 10 1271225=", "WW", "27612")]
        [DataRow("SAOS31 UUWW {0}1200\nMETAR ЦЦА UUWW {0}1200Z 27005MPS 9999 SCT030 12/05 Q1015 NOSIG=", "SA", "UUWW")]
        public void Reports_GetTypeAndAddress(string template, string type, string address)
        {
            var msg = Process(template).Single();

            Assert.AreEqual(type, msg.Type);
            Assert.AreEqual(address, msg.Address);
        }
    }
}
