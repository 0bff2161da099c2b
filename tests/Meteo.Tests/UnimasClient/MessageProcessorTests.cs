/*
 * Checks MessageProcessor's conversion of typed text into a frame string with its IpMsg header,
 * and its reading of a frame back into a keyed message. A Latin message gets a fresh "000" number
 * line. A Cyrillic one keeps its ZCZC number in a block and round-trips through
 * ProcessIncomingMsg. Already framed text is passed through unchanged, with the number and heading
 * read from it.
 */
using System;
using System.Text;
using Meteo.Common.UnimasClient.Logic;
using Meteo.Common.UnimasClient.Model;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Meteo.Tests.UnimasClient
{
    [TestClass]
    public class MessageProcessorTests
    {
        /// <summary>
        /// len and ahd are byte fields, so expectations are encoded in KOI8-R rather than compared
        /// by character count.
        /// </summary>
        private static byte[] Koi8(string text) => Encoding.GetEncoding("KOI8-R").GetBytes(text);

        [TestMethod]
        public void OutgoingWmo_HasNumberLineHeadingAndHeader()
        {
            var frame = MessageProcessor.ProcessOutcomingMsg(
                "ZCZC 345/\nSAOS31 UUWW 151200\nMETAR UUWW 151200Z 27005MPS 9999 SCT030 12/05 Q1015 NOSIG\n");

            // The ZCZC line is dropped and replaced by "000", each line ends in CR CR LF, a
            // missing "=" is appended, and the frame is wrapped in SOH and ETX.
            Assert.AreEqual("\x01\r\r\n000\r\r\nSAOS31 UUWW 151200\r\r\nMETAR UUWW 151200Z 27005MPS 9999 SCT030 12/05 Q1015 NOSIG=\r\r\n\x03", frame.Item2);
            Assert.AreEqual((char)TCP_IP_TYPE.TCP_IP_DATA, frame.Item1.type);
            Assert.AreEqual(41, frame.Item1.text_offs);
            // Matches here only because the text is ASCII. For Cyrillic, the byte count is what
            // must be sent.
            Assert.AreEqual(Koi8(frame.Item2).Length, frame.Item1.len);
            // The heading's TTAAii and CCCC are joined without the space: 10 bytes plus two zero
            // bytes fill the 12-byte field.
            CollectionAssert.AreEqual(Koi8("SAOS31UUWW\0\0"), frame.Item1.ahd);
        }

        [TestMethod]
        public void OutgoingCyrillic_HasNumberBlock_AndReadsBackWithItsKey()
        {
            // The heading carries today's UTC day, so the day read back on the final assertion can
            // be checked against it.
            var dd = DateTime.UtcNow.ToString("dd");
            var frame = MessageProcessor.ProcessOutcomingMsg($"ЗЦЗЦ 012 12345/\nСАРА31 УУВВ {dd}1200\nМЕТАР УУВВ {dd}1200Z 27005MPS=");

            // "\x0001" is a four-digit escape for SOH, so "012" that follows is literal text. "="
            // is already present and is not doubled.
            Assert.AreEqual($"\x0001012 12345/=\x0EН000\x02\r\r\n\x0EСАРА31 УУВВ {dd}1200\r\r\nМЕТАР УУВВ {dd}1200Z 27005MPS=\r\r\n\x03", frame.Item2);
            CollectionAssert.AreEqual(Koi8("САРА31УУВВ\0\0"), frame.Item1.ahd);

            // Reading back drops everything before the heading and the ETX, and ends the text with
            // "\n"; the key is the heading without spaces.
            var message = MessageProcessor.ProcessIncomingMsg(frame.Item1, Koi8(frame.Item2), "127.0.0.1", MessageDirection.Out);
            Assert.AreEqual("САРА31УУВВ", message.Key);
            Assert.AreEqual($"САРА31 УУВВ {dd}1200\r\r\nМЕТАР УУВВ {dd}1200Z 27005MPS=\n", message.Text);
            Assert.AreEqual(int.Parse(dd), message.SendDate.Day);
        }

        [DataTestMethod]
        [DataRow("\x01\r\r\n042\r\r\nSAOS31 UUWW 151200\r\r\nMETAR UUWW 151200Z NIL=\r\r\n\x03")]
        [DataRow("\r\n042\r\nSAOS31 UUWW 151200\r\nMETAR UUWW 151200Z NIL=\r\n")]
        public void OutgoingPrepared_TakesNumberAndHeadingFromTheFile(string text)
        {
            // Both rows give number 42 from the line after the start. One is the SOH/CR CR LF/ETX
            // form, the other bare CRLF.
            var frame = MessageProcessor.ProcessOutcomingPreparedMsg(text, null);

            Assert.AreEqual(text, frame.Item2);
            Assert.AreEqual(42, frame.Item1.num);
            CollectionAssert.AreEqual(Koi8("SAOS31UUWW\0\0"), frame.Item1.ahd);
        }
    }
}
