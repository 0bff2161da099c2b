/*
 * Converts between channel frames and Message objects, with all text encoded as KOI8-R. Incoming
 * frames have their control characters stripped and line breaks normalised to CR CR LF. The text
 * is then cut from the heading onward, and a six-character date group after the heading is parsed.
 * Outgoing text is normalised, ends with one "=", and is framed as WMO or GMS by its leading
 * "ZCZC". ProcessOutcomingMsgCommon then builds the IpMsg header and packs the heading into
 * AhdSize bytes. Message numbers come from a counter file per address and port that cycles up to
 * 999.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Meteo.Common.UnimasClient.Model;
using Meteo.Common.UnimasClient.Model.Converters;
using Meteo.Common.UnimasClient.Utils;

namespace Meteo.Common.UnimasClient.Logic
{
    public static class MessageProcessor
    {
        public static Message ProcessIncomingMsg(IpMsg msg, byte[] msgBytes, string channelIp,
            MessageDirection direction)
        {
            // GetEncoding("KOI8-R") throws on .NET Core unless the code-page provider is
            // registered, which ProcessIncomingMsgFromWorker does first.
            var header = Encoding.GetEncoding("KOI8-R").GetString(msg.ahd);
            header = header.Replace("\0", "");
            header = header.Substring(0, Math.Min(10, header.Length));
            // Restores the space between the two heading parts, e.g. "SMRS10UUWW" becomes "SMRS10
            // UUWW", as written in the text; Insert throws if the header has fewer than 6
            // characters.
            var headerShort = header.Insert(6, " ");
            
            var text = Encoding.GetEncoding("KOI8-R").GetString(msgBytes).Replace('\x0E'.ToString(), "");

            // Replace removes every SOH and ETX in the text, not only the leading or trailing one.
            if (text.StartsWith("\x01", StringComparison.Ordinal))
            {
                text = text.Replace("\x01", "");
            }
            if (text.EndsWith("\x03", StringComparison.Ordinal))
            {
                text = text.Replace("\x03", "");
            }
            var regex = new Regex("\x01");
            text = regex.Replace(text, "", 1);            
            text = XmlSanitizeHelper.SanitizeXmlString(text);

            // Bare LF and CR LF both become CR CR LF; "A\nB\r\nC" becomes "A\r\r\nB\r\r\nC", while
            // existing CR CR LF is left alone.
            text = Regex.Replace(text, "(?<!\r)\n", "\r\r\n");
            text = Regex.Replace(text, "(?<!\r)\r\n", "\r\r\n");
            // FullText thus always ends with exactly one "=\n".
            text = text.TrimEnd('\r', '\n', '=');
            text = text + "=\n";
            var textFull = text;

            var rHandler = new Regex("\r\r\n");
            // Substring throws if the heading is not found; the added CR CR LF is matches[0], so
            // messageText starts at the heading itself.
            textFull = "\r\r\n" + textFull.Substring(textFull.IndexOf(headerShort, StringComparison.InvariantCultureIgnoreCase));
            var matches = rHandler.Matches(textFull);
            string messageText = textFull.Substring(matches[0].Index + matches[0].Length);

            string messageDateTimeStrFromText = string.Empty;
            if (!String.IsNullOrEmpty(messageText))
            {
                // The date group follows the 11-character heading and a space, e.g. "SMRS10 UUWW
                // 150600" gives "150600"; a text shorter than 18 characters throws here, outside
                // the try.
                messageDateTimeStrFromText = messageText.Substring(12, 6);
            }

            DateTime messageDateTimeFromText = DateTime.MinValue;
            try
            {
                if (!string.IsNullOrEmpty(messageDateTimeStrFromText))
                {
                    var curDate = DateTime.UtcNow;
                    // Current UTC time is passed as the reference date; on a parse failure
                    // SendDate stays DateTime.MinValue.
                    messageDateTimeFromText = messageDateTimeStrFromText.GetMessageDateTime(curDate);
                }
            }
            catch(Exception ex)
            {
                Trace.TraceError($"Message date cannot be parsed. Value: {messageDateTimeStrFromText}. Exception: {ex}.");
            }

            // Date is the receipt time, while SendDate comes from the text.
            var message = new Message()
            {
                Type = header.Substring(0, 2),
                Text = messageText,
                FullText = text,
                Date = DateTime.UtcNow,
                SendDate = messageDateTimeFromText,
                Key = header,
                Channel = channelIp,
                MessageDirection = direction,
                Number = msg.num
            };

            return message;
        }

        public static Message ProcessIncomingMsgFromWorker(IpMsg msg, byte[] msgBytes, string channelIp, MessageDirection direction)
        {
            Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);

            return ProcessIncomingMsg(msg, msgBytes, channelIp, direction);
        }

        public static Tuple<IpMsg, string, string> ProcessOutcomingMsg(string text, UnimasConfigurationModel unimasConfiguration = null)
        {
            // Taking a number advances the counter file whenever a configuration is given, before
            // the branch is chosen.
            var messageNumber = GetMessageNumber(unimasConfiguration);
            // Checked before trimming and only for Latin "ZCZC"; text starting "ЗЦЗЦ" is stripped
            // below but framed as GMS.
            bool isWmoMsg = text.StartsWith("ZCZC");
            
            var tmpList = text.Split('\n').ToList();
            tmpList = tmpList.Select(x => x.TrimEnd('\r', '\n', ' ')).ToList();
            text = String.Join("\n", tmpList);

            if (text.StartsWith("ЗЦЗЦ") || text.StartsWith("ZCZC"))  //always 5 chars count for ignore
            {
                // Drops the four letters plus the one following character, usually a space or line
                // break.
                text = text.Substring(5);
            }

            text = text.Replace("\n", "\r\r\n");

            // Drops the trailing CR CR LF found by searching the last 6 characters; the trim and
            // append below leave exactly one closing "=".
            if (text.EndsWith("\r\r\n", StringComparison.Ordinal))
            {
                text = text.Substring(0, text.IndexOf("\r\r\n", text.Length - 6, StringComparison.Ordinal));
            }

            text = text.TrimEnd(' ', '\n', '\r', '=');
            if (!text.EndsWith("="))
            {
                text += "=";
            }

            if (!isWmoMsg)
            {
                return ProcessOutcomingGmsMsg(messageNumber, text, unimasConfiguration);
            }
            
            return ProcessOutcomingWmoMsg(messageNumber, text, unimasConfiguration);
        }

        public static Tuple<IpMsg, string, string> ProcessOutcomingPreparedMsg(string text, UnimasConfigurationModel unimasConfiguration)
        {
            var tmpList = text.Split('\n').ToList();
			// Lines are trimmed of SOH, CR, LF and spaces, and empty ones are dropped; fewer than
			// two remaining lines makes the index below throw.
			var allTrimmed = tmpList.Select(x => x.Trim('\x01', '\r', '\n', ' '));
			var untrimmedTextList = allTrimmed.Where(x => !string.IsNullOrEmpty(x)).ToList();

			string ahdLine, messageNumber;

            // With a leading line break (CR LF or CR CR LF, after an optional SOH), the first
            // non-empty line is taken as the message number and the second as the heading;
            // otherwise the heading is the second line and the number comes from the channel counter.
            if (text.TrimStart('\x01').TrimStart('\r').StartsWith("\n", StringComparison.Ordinal))
            {
                // A non-numeric value here is replaced by the counter in
                // ProcessOutcomingMsgCommon.
                messageNumber = untrimmedTextList[0].Trim('\r', '\n', ' ');
                ahdLine = untrimmedTextList[1].Trim('\r', '\n', ' ');
                return ProcessOutcomingMsgCommon(messageNumber, text, ahdLine, unimasConfiguration);
            }

            ahdLine = untrimmedTextList[1].Trim('\r', '\n', ' ');
            return ProcessOutcomingMsgCommon(String.Empty, text, ahdLine, unimasConfiguration);
        }

        private static Tuple<IpMsg, string, string> ProcessOutcomingGmsMsg(int messageNumber, string text, UnimasConfigurationModel unimasConfiguration)
        {
            // Frame is SOH, text, CR CR LF, ETX.
            text += GetEnding();

            text = '\x01' + text; 

            int n1 = text.IndexOf('/');
            int n2 = text.IndexOf("\r\r\n", StringComparison.Ordinal);
            // When the first line ends in "/", "=", SO, "Н", the 3-digit number and STX are
            // inserted before its break; number 7 gives "=\x0EН007\x02".
            if (n1 + 1 == n2)
            {
                string s = $"={ (char)0x0E}Н{messageNumber:D3}";
                s += "\x02";
                text = text.Insert(n2, s);
            }

            // An SO character is placed right after the first line break.
            text = text.Insert(text.IndexOf("\r\r\n", StringComparison.Ordinal) + 3, '\x0E'.ToString());

            string message2 = text;

            if (message2.StartsWith("\x01", StringComparison.Ordinal))
            {
                message2 = message2.Replace("\x01", "");
            }
            // With no STX, IndexOf gives -1 and the whole text is kept; what remains (without SO)
            // is the heading source for the header.
            message2 = message2.Substring(message2.IndexOf("\x02", StringComparison.Ordinal) + 1);
            if (message2.StartsWith("\r\r\n", StringComparison.Ordinal))
            {
                message2 = message2.Substring(3);
            }
            message2 = message2.Replace('\xE'.ToString(), "");
            return ProcessOutcomingMsgCommon(messageNumber.ToString(), text, message2, unimasConfiguration);
        }

        private static Tuple<IpMsg, string, string> ProcessOutcomingWmoMsg(int messageNumber, string text, UnimasConfigurationModel unimasConfiguration)
        {
            text += GetEnding();
            string messageNumberStr = $"{messageNumber:D3}";
            // Drops the first line left after "ZCZC" was cut and prefixes the padded number, e.g.
            // 42 gives "\x01\r\r\n042\r\r\n" then the rest.
            text = text.Substring(text.IndexOf("\r\r\n", StringComparison.Ordinal) + 3);
            text = "\x01" + "\r\r\n" + messageNumberStr + "\r\r\n" + text;

            string s = text;
            if (s.StartsWith("\x01", StringComparison.Ordinal))
            {
                s = s.Replace("\x01", "");
            }
            // Skips the empty first line and the number line, keeping only the heading line.
            s = s.Substring(s.IndexOf("\r\r\n", StringComparison.Ordinal) + 3);
            s = s.Substring(s.IndexOf("\r\r\n", StringComparison.Ordinal) + 3);
            s = s.Substring(0, s.IndexOf("\r\r\n", StringComparison.Ordinal));
            return ProcessOutcomingMsgCommon(messageNumber.ToString(), text, s, unimasConfiguration);
        }

        private static string GetEnding()
        {
            return "\r\r\n" + "\x03"; 
        }

        private static Tuple<IpMsg, string, string> ProcessOutcomingMsgCommon(string messageNumberStr, string text,
            string ahdLine, UnimasConfigurationModel unimasConfiguration)
        {
            int messageNumberInt;
            // An empty or non-numeric string falls back to the counter, so the prepared path
            // without a number consumes one here.
            if (!int.TryParse(messageNumberStr, out messageNumberInt))
            {
                messageNumberInt = GetMessageNumber(unimasConfiguration);
            }

            var textBytes = Encoding.GetEncoding("KOI8-R").GetBytes(text);

            var ahdSplitted = ahdLine.Split(' ');
            string ahdStr = string.Empty;
            // Words are joined without spaces until the next would exceed AhdSize; with 12,
            // "SMRS10 UUWW 150600" gives "SMRS10UUWW" because adding "150600" makes 16.
            foreach (var ahdStrPart in ahdSplitted)
            {
                if (ahdStr.Length + ahdStrPart.Length > IpMsgConverter.AhdSize)
                {
                    break;
                }

                ahdStr += ahdStrPart;
            }

            ahdStr = $"{ahdStr,-IpMsgConverter.AhdSize}";
            var ipMsg = new IpMsg
            {
                type = (char)TCP_IP_TYPE.TCP_IP_DATA,
                text_offs = IpMsgConverter.HeaderSize,
                num = (ushort)messageNumberInt,
                len = (ushort) textBytes.Length,
                ahd = Encoding.GetEncoding("KOI8-R").GetBytes(ahdStr)
            };

            // Trailing space bytes become zero, stopping at the first non-space; index 0 is never
            // changed.
            for (int i = ipMsg.ahd.Length - 1; i > 0; i--)
            {
                if (ipMsg.ahd[i] != ' ')
                {
                    break;
                }

                ipMsg.ahd[i] = 0;
            }

            // The returned heading string keeps its space padding, unlike the zeroed bytes in ahd.
            return Tuple.Create(ipMsg, text, ahdStr);
        }

        private static int GetMessageNumber(UnimasConfigurationModel unimasConfiguration)
        {
            //0 - it`s all right for unimas for default value for number
            if (unimasConfiguration == null)
            {
                return 0;
            }

            // One counter file per address and port, kept in the current working directory.
            var filePath = Path.Combine(Environment.CurrentDirectory,
                $"{unimasConfiguration.UnimasIpAddress}_{unimasConfiguration.UnimasPort}");
            if (!File.Exists(filePath))
            {
                File.WriteAllText(filePath, "0");
            }

            int num;
            // Unparsable content restarts at 1.
            if (!int.TryParse(File.ReadAllText(filePath), out num))
            {
                num = 1;
            }

            // Returns the stored value and writes the next, so a new file yields 0 first and a
            // stored 999 returns 999 then writes 1.
            var newNum = num + 1;
            if (newNum > 999)
            {
                newNum = 1;
            }

            File.WriteAllText(filePath, newNum.ToString());

            return num;
        }
    }
}
