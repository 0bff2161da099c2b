/*
 * Converts bulletins received from UniMAS into Msg domain records, and Msg records into teleoper
 * rows. DetectType derives a short type code from the UniMAS key and the text. ProcessMessage
 * dispatches on that code to parsers in this class or in sibling parser classes, and keeps the
 * partial Msg carried by any MsgParsingException. Bulletins holding several '='-terminated reports
 * are cut with SplitMessages and parsed report by report, and each result gets the bulletin's
 * first non-empty line as MessageKey. ProcessQueryReply builds a UniMAS message for each bulletin
 * inside a query reply and feeds it back into ProcessMessage. Two static flags are shared
 * process-wide and change how summaries and WG/WB warnings are parsed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using Meteo.Application.Exceptions;
using Meteo.Application.Properties;
using Meteo.Common.UnimasClient.Utils;
using Meteo.Domain;
using Meteo.Domain.Model;
using StringExtensions = Meteo.Application.Utils.StringExtensions;
using UnimasClient = Meteo.Common.UnimasClient;

namespace Meteo.Application.Logic
{
    /// <summary>
    /// Holds no per-call state beyond the two static flags below; the parsers build fresh Msg
    /// objects and stamp ReceiveTimeStamp with DateTime.UtcNow when they create them.
    /// </summary>
    public static class MessageParser
    {
        #region fields and properties

        /// <summary>
        /// Read only by ProcessSummary. When a summary bulletin holds more than one '='-terminated
        /// report and this is false, no Msg is produced for it at all; when true, each report
        /// becomes its own Msg. Being static, the setting applies to every caller in the process.
        /// </summary>
        public static bool DisassembleSummaries { get; set; }

        /// <summary>
        /// Read only by ProcessAirportWarningWgWb. There it lets a validity group with hour 24
        /// switch parsing to the 2400 form even when the caller passed use2400 = false. Static, so
        /// it is shared process-wide.
        /// </summary>
        public static bool IsServerMode { get; set; }
        
        #endregion

        /// <summary>
        /// Determines message type according to message text with header.
        /// </summary>
        /// <param name="messageKey"></param>
        /// <param name="messageWithHeader"></param>
        /// <returns></returns>
        public static string DetectType(string messageKey, string messageWithHeader)
        {
            // Uppercased so the marker searches below also match lowercase input; only the local
            // copy changes, not the caller's string.
            messageWithHeader = messageWithHeader.ToUpperInvariant();
            var result = string.Empty;

            // The key test is the weakest rule because the later text checks overwrite result. A
            // key containing FARA whose text also contains AAXX therefore ends up as "SI".
            if (messageKey.Contains("FARA") || messageKey.Contains("FARS"))
            {
                result = "FL";
            }

            if (messageWithHeader.Contains("AAXX") || messageWithHeader.Contains("BBXX") || messageWithHeader.Contains("CCXX") || messageWithHeader.Contains("DDXX"))
            {
                result = "SI";
            }

            // Checked last among the explicit rules, so an upper-air marker wins over both earlier
            // ones. Every upper-air variant maps to the single code "TTAA", which ProcessMessage
            // routes to ProcessTtMessagesList.
            if (messageWithHeader.Contains("TTAA") || messageWithHeader.Contains("TTBB") || messageWithHeader.Contains("TTCC") || messageWithHeader.Contains("TTDD") || messageWithHeader.Contains("PPBB"))
            {
                result = "TTAA";
            }

            // Fallback when no marker matched: the first two characters of the header become the
            // type, e.g. a bulletin starting "FC..." yields "FC". Text shorter than two characters
            // leaves the empty string, which matches no case in ProcessMessage.
            if (string.IsNullOrEmpty(result) && messageWithHeader.Length >= 2)
            {
                result = messageWithHeader.Substring(0, 2);
            }

            // A Cyrillic "БА" header is narrowed further. When characters 2–3 are "РА", the type
            // becomes "WA" and goes to the SIGMET/AIRMET parser instead of ProcessOfficialMsg.
            if (result == "БА")
            {
                if (messageWithHeader.Substring(2, 2) == "РА")
                {
                    result = "WA";
                }
            }

            return result;
        }

        /// <summary>
        /// Processes getted from archive message with parsing.
        /// </summary>
        /// <param name="messageWithHeader">Message with header.</param>
        /// <param name="messageWithoutHeader">Message without header.</param>
        /// <param name="message">UniMAS message.</param>
        /// <returns></returns>
        public static List<Msg> ProcessMessage(string messageWithHeader, string messageWithoutHeader, UnimasClient.Model.Message message)
        {
            // Dispatch uses only the two-letter code, or "TTAA" for upper-air. Latin and Cyrillic
            // look-alike spellings share a case, and a code with no case yields an empty list.
            var type = DetectType(message.Key, messageWithHeader);
            Msg msg;
            var result = new List<Msg>();

            if (type != null)
            {
                switch (type)
                {
                    // METAR/SPECI and TAF bulletins go through ProcessSummary, which may split
                    // them into several reports. The concrete report parser is passed in as a
                    // delegate.
                    case "SA":
                    case "СА": // METAR or SPECI
                        result = ProcessSummary(messageWithHeader, messageWithoutHeader, message, MetarSpeciParser.ProcessMetarSpeci);
                        break;
                        
                    case "SP":
                    case "СП": // METAR or SPECI
                        result = ProcessSummary(messageWithHeader, messageWithoutHeader, message, MetarSpeciParser.ProcessMetarSpeci);
                        break;
                    
                    case "FC":
                    case "ФЦ": // TAF
                        result = ProcessSummary(messageWithHeader, messageWithoutHeader, message, TafParser.ProcessTaf);
                        break;

                    case "FT":
                    case "ФТ": // TAF
                        result = ProcessSummary(messageWithHeader, messageWithoutHeader, message, TafParser.ProcessTaf);
                        break;

                    case "FL":
                    case "ФЛ": // Sigmet (GAMET).
                        // Each single-message branch follows the same pattern. A
                        // MsgParsingException is swallowed and the Msg attached to it, possibly a
                        // partially filled one, is kept. Any other exception escapes to the
                        // caller, and a null Msg adds nothing.
                        try
                        {
                            msg = ProcessGamet(messageWithHeader, messageWithoutHeader, message);
                        }
                        catch (MsgParsingException ex)
                        {
                            msg = ex.Msg;
                        }

                        if (msg != null)
                        {
                            result.Add(msg);
                        }
                        break;

                    case "WS":
                    case "ВС":
                    case "WV":
                    case "WC":
                    case "БС":
                        // SIGMET or AIRMET
                        try
                        {
                            msg = SigmetAirmetParser.ProcessSigmetAirmet(messageWithHeader, messageWithoutHeader, message);
                        }
                        catch (MsgParsingException ex)
                        {
                            msg = ex.Msg;
                        }

                        if (msg != null)
                        {
                            result.Add(msg);
                        }

                        break;

                    case "WA":
                    case "ВА":
                        // SIGMET or AIRMET
                        try
                        {
                            msg = SigmetAirmetParser.ProcessSigmetAirmet(messageWithHeader, messageWithoutHeader, message);
                        }
                        catch (MsgParsingException ex)
                        {
                            msg = ex.Msg;
                        }

                        if (msg != null)
                        {
                            result.Add(msg);
                        }
                        
                        break;

                    case "WO":
                    case "ВО": // Rus type ВО.
                    case "WW":
                    case "ВВ": // Rus type ВВ.
                    case "VV":
                    case "VO":
                        try
                        {
                            msg = ProcessWarep(messageWithHeader, messageWithoutHeader, message);
                        }
                        catch (MsgParsingException ex)
                        {
                            msg = ex.Msg;
                        }

                        if (msg != null)
                        {
                            result.Add(msg);
                        }
                        break;
                        
                    case "AM":
                    case "АМ":
                    case "КВ":
                    case "KB":
                    case "СВ":
                    case "CB":
                        try
                        {
                            msg = ProcessAirportWarningAmKvSv(messageWithHeader, messageWithoutHeader, message);
                        }
                        catch (MsgParsingException ex)
                        {
                            msg = ex.Msg;
                        }

                        if (msg != null)
                        {
                            result.Add(msg);
                        }
                        break;

                    case "ВБ":
                    case "WB":
                    case "ВГ":
                    case "WG":
                        try
                        {
                            // The default for 2400 handling comes from application settings;
                            // inside the method IsServerMode can still turn it on.
                            msg = ProcessAirportWarningWgWb(messageWithHeader, messageWithoutHeader, message, Settings.Default.Use2400InWgWbWarning);
                        }
                        catch (MsgParsingException ex)
                        {
                            msg = ex.Msg;
                        }

                        if (msg != null)
                        {
                            result.Add(msg);
                        }
                        break;

                        
                    case "НВ":
                    case "NW":
                        // Warning in the nearest point
                        try
                        {
                            msg = ProcessAirportWarningNw(messageWithHeader, messageWithoutHeader, message);
                        }
                        catch (MsgParsingException ex)
                        {
                            msg = ex.Msg;
                        }

                        if (msg != null)
                        {
                            result.Add(msg);
                        }
                        break;

                    case "FF":
                    case "ФФ":
                        // Trend forecast
                        try
                        {
                            msg = TrendParser.ProcessTrend(messageWithHeader, messageWithoutHeader, message);
                        }
                        catch (MsgParsingException ex)
                        {
                            msg = ex.Msg;
                        }

                        if (msg != null)
                        {
                            result.Add(msg);
                        }
                        break;
                    
                    case "FN":
                    case "ФН": // Space weather
                        try
                        {
                            msg = SpaceParser.ProcessSpace(messageWithHeader, messageWithoutHeader, message);
                        }
                        catch (MsgParsingException ex)
                        {
                            msg = ex.Msg;
                        }

                        if (msg != null)
                        {
                            result.Add(msg);
                        }
                        break;

                    case "UA":
                        try
                        {
                            msg = AirepParser.ProcessAirep(messageWithHeader, messageWithoutHeader, message);
                        }
                        catch (MsgParsingException ex)
                        {
                            msg = ex.Msg;
                        }

                        if (msg != null)
                        {
                            result.Add(msg);
                        }
                        break;

                    case "TTAA":
                        result = ProcessTtMessagesList(messageWithHeader, messageWithoutHeader, message);
                        break;

                    case "SI":
                    case "СИ":
                        // Synoptic bulletins bypass ProcessSummary because ProcessAaxxList handles
                        // their shared AAXX header itself.
                        result = ProcessAaxxList(messageWithHeader, messageWithoutHeader, message);
                        break;

                    case "АА":
                    case "БА":
                    case "ББ":
                        // This branch is unguarded, so exceptions from ProcessOfficialMsg
                        // propagate.
                        msg = ProcessOfficialMsg(messageWithHeader, messageWithoutHeader, message);
                        // ProcessOfficialMsg either returns a new Msg or throws, so this Add needs
                        // no null guard.
                        result.Add(msg);
                        break;

                    case "MM":
                    case "ММ":
                        // Query replies yield the inner bulletins first, then the whole reply text
                        // as a custom message appended last. The finally block also runs when
                        // extraction fails, but the wrapped MsgExtractInnerMessageException then
                        // propagates and the list is not returned.
                        try
                        {
                            result = ProcessQueryReply(messageWithHeader, messageWithoutHeader);
                        }
                        catch (Exception ex)
                        {
                            throw new MsgExtractInnerMessageException("Cannot extract inner message from query reply", ex);
                        }
                        finally
                        {
                            msg = ProcessCustomMessage(messageWithHeader, message);
                            result.Add(msg);
                        }

                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns Msg object for custom message.
        /// </summary>
        /// <param name="messageWithHeader"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static Msg ProcessCustomMessage(string messageWithHeader, UnimasClient.Model.Message message)
        {
            // The uppercased copy is also what is stored in Text, so the record holds the reply in
            // upper case.
            messageWithHeader = messageWithHeader.ToUpperInvariant();

            var type = string.Empty;
            if (messageWithHeader.Length >= 2)
            {
                type = messageWithHeader.Substring(0, 2);
            }

            if (string.IsNullOrEmpty(type))
            {
                // Text shorter than two characters gets the placeholder type "??".
                type = "??";
            }

            // Same key rule as the other parsers: split on '\n', trim CR, LF and spaces, and take
            // the first non-empty line. An all-blank text has no element 0, so the list indexer
            // throws ArgumentOutOfRangeException.
            var messageKey = messageWithHeader.Split(new[] { '\n' }).ToList().Select(x => x.Trim(new[] { '\r', '\n', ' ' })).Where(x => !string.IsNullOrEmpty(x)).ToList()[0];
            // For the key "FAGC62ENMH010200", this yields "ENMH": four characters starting at
            // index 6. Keys shorter than 10 characters give a shorter address.
            var address = message.Key.Substring(6, Math.Min(4, message.Key.Length - 6)); // Gets address from UniMAS Message.Key (it is similar to: FAGC62ENMH010200 BGGH: FA - type, GC62EN - source, MH01 - msg index, 02 - received part index, 0200 - ddhh).

            // No time is parsed from a custom message, so SendDate doubles as ForecastTimeStamp.
            return new Msg
            {
                Type = type,
                ReceiveTimeStamp = DateTime.UtcNow,
                Address = address,
                Text = messageWithHeader,
                SendTimeStamp = message.SendDate,
                ForecastTimeStamp = message.SendDate,
                MessageKey = messageKey
            };
        }

        /// <summary>
        /// Create teleoper record.
        /// </summary>
        /// <returns></returns>
        public static teleoper CreateTeleoper(Msg msg, string unimasIpAddress, int unimasPort)
        {
            string td;
            // Three Latin codes map to fixed Cyrillic designators. FA, the code ProcessGamet
            // assigns, becomes "ФА", VO becomes "ВО", and WV becomes "ВЖ". Every other code goes
            // through StringExtensions.LatToRus.
            switch (msg.Type)
            {
                case "FA":
                    td = "ФА";
                    break;

                case "VO":
                    td = "ВО";
                    break;

                case "WV":
                    td = "ВЖ";
                    break;

                default:
                    td = StringExtensions.LatToRus(msg.Type);
                    break;
            }

            // key is the receive time. ddhhmm prefers ForecastTimeStamp and falls back to
            // ReceiveTimeStamp when it is null. port is written as "host:port", so port 5000 gives
            // a value ending in ":5000". Direction is always "IN".
            var teleoper = new teleoper
            {
                key = msg.ReceiveTimeStamp,
                td = td,
                ddhhmm = msg.ForecastTimeStamp ?? msg.ReceiveTimeStamp,
                in_out_auto = "IN",
                port = string.Format("{0}:{1}", unimasIpAddress, unimasPort),
                address = msg.Address,
                gamet_key_address = msg.GametShortAddress,
                text = msg.Text
            };

            return teleoper;
        }

        /// <summary>
        /// Splits on '=' and, after trimming CR, LF and spaces from both ends, gives each non-empty
        /// piece its '=' back. Example: "A B=\r\nC D=\r\n" splits into "A B", "\r\nC D" and "\r\n",
        /// and the method returns "A B=" and "C D=". Text with no '=' comes back as one element
        /// with '=' appended, and blank text gives an empty list.
        /// </summary>
        public static List<string> SplitMessages(string messageWithoutHeader)
        {
            var messagesList = messageWithoutHeader.Split('=');
            var list = new List<string>();

            foreach (var s in messagesList)
            {
                var ss = s;
                ss = ss.TrimStart(new[] { '\r', '\n', ' ' }).TrimEnd(new[] { '\r', '\n', ' ' });
                if (!string.IsNullOrEmpty(ss))
                {
                    ss += "=";
                    list.Add(ss);
                }
            }

            return list.ToList();
        }

        public static List<Msg> ProcessTtMessagesList(string messageWithHeader, string messageWithoutHeader, UnimasClient.Model.Message message)
        {
            // Removes trailing end-of-bulletin padding. First CR, LF, '=' and spaces are trimmed;
            // then, if the text ends in "NN" (Latin or Cyrillic), all trailing N/Н characters and
            // the separators before them go. E.g. "...12345=\r\nNNNN" becomes "...12345", and the
            // line below makes it "...12345=".
            messageWithHeader = messageWithHeader.TrimEnd(new[] { '\r', '\n', '=', ' ' });
            if (messageWithHeader.EndsWith("НН") || messageWithHeader.EndsWith("NN"))
            {
                messageWithHeader = messageWithHeader.TrimEnd(new[] { 'Н', 'N' });
                messageWithHeader = messageWithHeader.TrimEnd(new[] { '\r', '\n', '=', ' ' });
            }
            messageWithHeader += "=";

            // The body gets the same normalisation, so its last report is '='-terminated like the
            // others before SplitMessages cuts it.
            messageWithoutHeader = messageWithoutHeader.TrimEnd(new[] { '\r', '\n', '=', ' ' });
            if (messageWithoutHeader.EndsWith("НН") || messageWithoutHeader.EndsWith("NN"))
            {
                messageWithoutHeader = messageWithoutHeader.TrimEnd(new[] { 'Н', 'N' });
                messageWithoutHeader = messageWithoutHeader.TrimEnd(new[] { '\r', '\n', '=', ' ' });
            }
            messageWithoutHeader += "=";
            var messagesList = SplitMessages(messageWithoutHeader);
            var list = new List<Msg>();
            // Every report of the bulletin shares the bulletin's first non-empty header line as
            // MessageKey.
            var messageKey = messageWithHeader.Split('\n').ToList().Select(x => x.Trim(new[] { '\r', '\n', ' ' })).Where(x => !string.IsNullOrEmpty(x)).ToList()[0];

            foreach (var s in messagesList)
            {
                Msg msg = null;
                // Failures are isolated per report. A MsgParsingException contributes its attached
                // Msg, while any other exception is traced and that report skipped, so one bad
                // report does not discard the rest.
                try
                {
                    msg = ProcessTtMessage(s, message);
                }
                catch (MsgParsingException ex)
                {
                    msg = ex.Msg;
                }
                catch (Exception ex)
                {
                    Trace.TraceError("Error occured during parsing message with key {0}. Error: {1}.", message.Key, ex);
                    msg = null;
                }

                if (msg != null)
                {
                    msg.MessageKey = messageKey;
                    list.Add(msg);
                }
            }
            
            return list;
        }

        /// <summary>
        /// Parses one upper-air report into a Msg. It picks the first matching kind in the fixed
        /// order below, cuts the text at that marker and reads the station index from the third
        /// token.
        /// </summary>
        private static Msg ProcessTtMessage(string messageText, UnimasClient.Model.Message origMessage)
        {
            var address = string.Empty;
            string type;
            int ttaaStart;

            // Detecting message type in the following order: TTAA, TTBB, TTCC, TTDD, PPBB. 
            if (messageText.Contains("TTAA") || messageText.Contains("ТТАА"))
            {
                type = "TTAA";
                // Contains is case-sensitive, but IndexOf here ignores case. For each kind the
                // Latin spelling is searched first, then the Cyrillic look-alike, so a marker
                // written in Cyrillic is found only by the second search.
                ttaaStart = messageText.IndexOf("TTAA", StringComparison.InvariantCultureIgnoreCase);
                if (ttaaStart == -1)
                {
                    ttaaStart = messageText.IndexOf("ТТАА", StringComparison.InvariantCultureIgnoreCase);
                }
            }
            else if (messageText.Contains("TTBB") || messageText.Contains("ТТББ"))
            {
                type = "TTBB";
                ttaaStart = messageText.IndexOf("TTBB", StringComparison.InvariantCultureIgnoreCase);
                if (ttaaStart == -1)
                {
                    ttaaStart = messageText.IndexOf("ТТББ", StringComparison.InvariantCultureIgnoreCase);
                }
            }
            else if (messageText.Contains("TTCC") || messageText.Contains("ТТЦЦ"))
            {
                type = "TTCC";
                ttaaStart = messageText.IndexOf("TTCC", StringComparison.InvariantCultureIgnoreCase);
                if (ttaaStart == -1)
                {
                    ttaaStart = messageText.IndexOf("ТТЦЦ", StringComparison.InvariantCultureIgnoreCase);
                }
            }
            else if (messageText.Contains("TTDD") || messageText.Contains("ТТДД"))
            {
                type = "TTDD";
                ttaaStart = messageText.IndexOf("TTDD", StringComparison.InvariantCultureIgnoreCase);
                if (ttaaStart == -1)
                {
                    ttaaStart = messageText.IndexOf("ТТДД", StringComparison.InvariantCultureIgnoreCase);
                }
            }
            else
            {
                // A report that is none of the four TT kinds is treated as PPBB. If neither
                // spelling of PPBB is present either, ttaaStart stays -1 and the report is
                // rejected just below.
                type = "PPBB";
                ttaaStart = messageText.IndexOf("PPBB", StringComparison.InvariantCultureIgnoreCase);
                if (ttaaStart == -1)
                {
                    ttaaStart = messageText.IndexOf("ППББ", StringComparison.InvariantCultureIgnoreCase);
                }
            }

            if (ttaaStart < 0)
            {
                // Thrown without a Msg argument, unlike the later parsers that attach a
                // provisional record.
                throw new MsgParsingException("Не найден TTAA, TTBB, TTCC или TTDD в одной из строк.");
            }

            try
            {
                // The stored Text starts at the type marker, dropping anything before it. Tokens
                // come from splitting on spaces and dropping empties, so the index is the first
                // five characters of the third token: "TTAA 5612/ 12345 99..." gives "12345".
                // Fewer than three tokens or a short third token leaves Address empty instead of
                // failing.
                messageText = messageText.Substring(ttaaStart);
                var arr = messageText.Split(' ');
                arr = arr.ToList().Select(x => x.Trim(new[] { '\r', '\n', ' ' })).Where(x => !string.IsNullOrEmpty(x)).ToArray();
                if (arr.Count() >= 3 && arr[2].Length >= 5)
                {
                    address = arr[2].Substring(0, 5);
                }
            }
            catch (Exception ex)
            {
                throw new MsgParsingException("Ошибка определения индекса метеостанции в одной из строк.", ex);
            }

            var msg = new Msg
            {
                Address = address,
                Text = messageText,
                Type = type,
                ReceiveTimeStamp = DateTime.UtcNow,
                SendTimeStamp = origMessage.SendDate,
                ForecastTimeStamp = origMessage.SendDate
            };

            return msg;
        }

        /// <summary>
        /// Handles synoptic bulletins. It locates the AAXX section header, separates it from the
        /// station reports, parses each report with ProcessAaxx and prefixes each with that header.
        /// </summary>
        public static List<Msg> ProcessAaxxList(string messageWithHeader, string messageWithoutHeader, UnimasClient.Model.Message message)
        {
            // Special processing for AAXX: 
            // 1. Get common header: until the first \r\r\n (common message header).

            var aaxxStart = -1;

            // Detecting message type AAXX or BBXX.
            if (messageWithoutHeader.Contains("AAXX") || messageWithoutHeader.Contains("ААХХ"))
            {
                // Latin AAXX is searched case-insensitively first, then the Cyrillic look-alike.
                aaxxStart = messageWithoutHeader.IndexOf("AAXX", StringComparison.InvariantCultureIgnoreCase);
                if (aaxxStart == -1)
                {
                    aaxxStart = messageWithoutHeader.IndexOf("ААХХ", StringComparison.InvariantCultureIgnoreCase);
                }
            }
            
            // Any BBXX, CCXX or DDXX marker anywhere in the body makes the whole bulletin yield an
            // empty list, even when an AAXX section is also present. Because this runs before the
            // missing-AAXX check, such bulletins never throw here.
            if (messageWithoutHeader.IndexOf("BBXX", StringComparison.InvariantCultureIgnoreCase) != -1 ||
                messageWithoutHeader.IndexOf("CCXX", StringComparison.InvariantCultureIgnoreCase) != -1 ||
                messageWithoutHeader.IndexOf("DDXX", StringComparison.InvariantCultureIgnoreCase) != -1)
            {
                Trace.TraceInformation("We do not parse BBXX, CCXX, DDXX yet.");
                return new List<Msg>();
            }

            if (aaxxStart == -1)
            {
                throw new MsgParsingException("Текст \"AAXX\" не найден.");
            }

            // From here on only the text from the AAXX marker onward is used.
            var aaxxPart = messageWithoutHeader.Substring(aaxxStart);

            var regex = new Regex(" ");
            // Positions of every space in the section, taken before the section is cut. They are
            // used when the header shares its line with the first report.
            var matches = regex.Matches(aaxxPart);

            string messageWithoutAaxx;
            // The line-break style decides the separator: CR CR LF when present, otherwise a lone
            // LF. With the header on its own line, as in "AAXX 01001\r\r\n12345 ...", the first
            // line has two tokens. The header is then "AAXX 01001" and the reports start after the
            // three-character break.
            if (aaxxPart.Contains("\r\r\n"))
            {
                var end = aaxxPart.IndexOf("\r\r\n", StringComparison.InvariantCultureIgnoreCase);
                if (end < 0)
                {
                    throw new MsgParsingException("Сообщение написано не полностью. Необходим перенос строки в конце.");
                }

                // When the first line holds more than two space-separated tokens, the header is
                // the text before the second space. E.g. "AAXX 01001 12345 ..." gives header "AAXX
                // 01001" and reports starting at "12345".
                if (aaxxPart.Substring(0, end).Split(' ').Count() <= 2)
                {
                    messageWithoutAaxx = aaxxPart.Substring(end + 3);
                    aaxxPart = aaxxPart.Substring(0, end);
                }
                else
                {
                    messageWithoutAaxx = aaxxPart.Substring(matches[1].Index + 1);
                    aaxxPart = aaxxPart.Substring(0, matches[1].Index);
                }
            }
            else
            {
                // With only LF breaks the same two-token rule applies, skipping one character
                // instead of three.
                var end = aaxxPart.IndexOf("\n", StringComparison.InvariantCultureIgnoreCase);
                if (end < 0)
                {
                    throw new MsgParsingException("Сообщение написано не полностью. Необходим перенос строки в конце.");
                }

                if (aaxxPart.Substring(0, end).Split(' ').Count() <= 2)
                {
                    messageWithoutAaxx = aaxxPart.Substring(end + 1);
                    aaxxPart = aaxxPart.Substring(0, end);
                }
                else
                {
                    messageWithoutAaxx = aaxxPart.Substring(matches[1].Index + 1);
                    aaxxPart = aaxxPart.Substring(0, matches[1].Index);
                }
            }

            // 2. Split to messages with the same common header, which can contains more than one summaries, splitting by signs: SS SS SS.
            
            var messagesList = SplitMessages(messageWithoutAaxx);

            // 3. Parse each part of messages list with parse each of the summaries inside with the same common header.
            var list = new List<Msg>();

            // Every report takes the bulletin's first non-empty header line as MessageKey.
            var messageKey = messageWithHeader.Split('\n').ToList().Select(x => x.Trim(new[] { '\r', '\n', ' ' })).Where(x => !string.IsNullOrEmpty(x)).ToList()[0];

            foreach (var s in messagesList)
            {
                // The outer handler turns anything thrown after parsing into a MsgParsingException
                // that names the report text. That exception leaves the loop, so the reports
                // gathered so far are not returned.
                try
                {
                    Msg msg = null;
                    try
                    {
                        // Every report receives the same shared header, so each Msg's Text is
                        // self-contained. The inner catches mirror ProcessTtMessagesList: parse
                        // errors keep the attached Msg, and other errors are traced and the report
                        // skipped.
                        msg = ProcessAaxx(aaxxPart, s, message);
                    }
                    catch (MsgParsingException ex)
                    {
                        msg = ex.Msg;
                    }
                    catch (Exception ex)
                    {
                        Trace.TraceError("Error occured during parsing message with key {0}. Error: {1}.", message.Key, ex);
                        msg = null;
                    }

                    if (msg == null)
                    {
                        continue;
                    }

                    msg.MessageKey = messageKey;

                    list.Add(msg);
                }
                catch (Exception ex)
                {
                    throw new MsgParsingException("Ошибка в строке \"" + s + "\".", ex);
                }
            }

            return list;
        }

        private static Msg ProcessAaxx(string commonHeader, string messageText, UnimasClient.Model.Message message)
        {
            // Determining message type: SI or SS.
            var type = message.Key.Substring(0, 2);
            // The type comes from the UniMAS key, not the text: its first two characters, with
            // Cyrillic "СИ" normalised to "SI". Any other prefix is kept as it is.
            if (type == "СИ") // Message type in Cyrillic.
            {
                type = "SI"; // Change to latin.
            }

            // The station index is the report's first space-separated token, cut at the first line
            // break. E.g. "12345\r\r\n41..." gives "12345".
            var address = messageText.Split(' ')[0];
            try
            {
                if (address.Contains("\r\r\n"))
                {
                    address = address.Substring(0, address.IndexOf("\r\r\n", StringComparison.InvariantCultureIgnoreCase));
                }
                if (address.Contains("\n"))
                {
                    address = address.Substring(0, address.IndexOf("\n", StringComparison.InvariantCultureIgnoreCase));
                }
            }
            catch (Exception ex)
            {
                throw new MsgParsingException("Ошибка получения индекса станции.", ex);
            }

            // These two checks throw a plain Exception, not MsgParsingException. ProcessAaxxList
            // therefore traces and skips the report instead of keeping a partial Msg.
            if (string.IsNullOrEmpty(address))
            {
                throw new Exception("Ошибка получения индекса станции.");
            }

            if (string.IsNullOrEmpty(type))
            {
                throw new Exception("Ошибка определения типа.");
            }

            // Text rebuilds a standalone report as header, CR CR LF, report, e.g. "AAXX
            // 01001\r\r\n12345 ...=". SendDate serves as ForecastTimeStamp.
            var msg = new Msg
            {
                Address = address,
                Text = commonHeader + "\r\r\n" + messageText,
                Type = type,
                SendTimeStamp = message.SendDate,
                ForecastTimeStamp = message.SendDate,
                ReceiveTimeStamp = DateTime.UtcNow
            };

            return msg;
        }

        public static Msg ProcessOfficialMsg(string messageWithHeader, string messageWithoutHeader, UnimasClient.Model.Message message)
        {
            // Six characters are needed because type and address are fixed slices of the header:
            // characters 0–1 and 2–5. E.g. "ББABCD ..." gives type "ББ" and address "ABCD".
            if (messageWithHeader.Length < 6)
            {
                throw new Exception("Сообщение слишком корокое. Нет возможности определить тип и индекс аэропорта.");
            }

            var type = messageWithHeader.Substring(0, 2);
            var address = messageWithHeader.Substring(2, 4);

            if (string.IsNullOrEmpty(address))
            {
                throw new MsgParsingException("Невозможно определить индекс аэропорта.");
            }

            if (string.IsNullOrEmpty(type))
            {
                throw new MsgParsingException("Невозможно определить тип сообщения на основе заголовка.");
            }

            // MessageKey is the first non-empty header line, by the same rule as the other
            // parsers.
            var messageKey = messageWithHeader.Split('\n').ToList().Select(x => x.Trim(new[] { '\r', '\n', ' ' })).Where(x => !string.IsNullOrEmpty(x)).ToList()[0];

            var msg = new Msg
            {
                Type = type,
                ReceiveTimeStamp = DateTime.UtcNow,
                Address = address,
                Text = messageWithHeader,
                SendTimeStamp = message.SendDate,
                ForecastTimeStamp = message.SendDate,
                MessageKey = messageKey
            };

            return msg;
        }

        public static List<Msg> ProcessSummary(string messageWithHeader, string messageWithoutHeader, UnimasClient.Model.Message message,
                                               Func<string, string, UnimasClient.Model.Message, Msg> processMessageAction)
        {
            // Only the local copies are uppercased. The header is also stripped of trailing
            // padding and "NN"/"НН" end markers, then given exactly one '='.
            messageWithoutHeader = messageWithoutHeader.ToUpperInvariant();
            messageWithHeader = messageWithHeader.TrimEnd(new[] { '\r', '\n', '=', ' ' }).ToUpperInvariant();
            if (messageWithHeader.EndsWith("НН") || messageWithHeader.EndsWith("NN"))
            {
                messageWithHeader = messageWithHeader.TrimEnd(new[] { 'Н', 'N' });
                messageWithHeader = messageWithHeader.TrimEnd(new[] { '\r', '\n', '=', ' ' });
            }
            messageWithHeader += "=";
            
            // More than one '=' after normalisation means several reports share one header.
            // "SAXX31 ABCD 010600\r\r\nABCD 010600Z ...=\r\r\nEFGH 010600Z ...=" counts two and is
            // split; a single report counts exactly one, namely the '=' just appended.
            var hasSeveralMessages = messageWithHeader.Count(x => x == '=') > 1;

            var result = new List<Msg>();
            // Only the first entry, the bulletin heading line, is used.
            var messageLines = messageWithHeader.Split('\n').ToList().Select(x => x.Trim(new[] { '\r', '\n', ' ' })).Where(x => !string.IsNullOrEmpty(x)).ToList();

            var messageKey = messageLines[0];

            if (hasSeveralMessages)
            {
                // With splitting disabled, a multi-report bulletin produces an empty result and no
                // error is raised.
                if (DisassembleSummaries)
                {
                    var messagesList = SplitMessages(messageWithoutHeader);

                    foreach (var s in messagesList)
                    {
                        // Each report gets the heading line back, so the delegate sees a
                        // self-contained bulletin. The reports come from the uppercased body, not
                        // from the header copy.
                        var messWithHeader = messageLines[0] + "\r\r\n" + s;

                        Msg msg;
                        try
                        {
                            // Errors are isolated per report, as in the other list parsers.
                            // Reports from a split bulletin are tagged AerodromeBulletinTtAa; a
                            // single report keeps whatever MsgType the delegate set.
                            msg = processMessageAction.Invoke(messWithHeader, s, message);
                        }
                        catch (MsgParsingException ex)
                        {
                            msg = ex.Msg;
                        }
                        catch (Exception ex)
                        {
                            Trace.TraceError("Error occured during parsing message with key {0}. Error: {1}.", message.Key, ex);
                            msg = null;
                        }

                        if (msg != null)
                        {
                            msg.MsgType = MsgSourceType.AerodromeBulletinTtAa;
                            result.Add(msg);
                        }
                    }
                }
            }
            else
            {
                Msg msg;
                try
                {
                    // The single-report path catches only MsgParsingException, so any other
                    // failure from the delegate reaches ProcessMessage's caller.
                    msg = processMessageAction.Invoke(messageWithHeader, messageWithoutHeader, message);
                }
                catch (MsgParsingException ex)
                {
                    msg = ex.Msg;
                }

                if (msg != null)
                {
                    result.Add(msg);
                }
            }

            // Every result, split or not, gets the heading line as MessageKey, overwriting
            // anything the delegate set.
            result.ForEach(x => x.MessageKey = messageKey);

            return result;
        }

        /// <summary>
        /// Processes WAREP.
        /// </summary>
        /// <param name="messageWithHeader">Message with header.</param>
        /// <param name="messageWithoutHeader">Message without header.</param>
        /// <param name="message">UniMAS message.</param>
        public static Msg ProcessWarep(string messageWithHeader, string messageWithoutHeader, UnimasClient.Model.Message message)
        {
            // Both copies are uppercased; the header copy is what is stored in Text.
            messageWithHeader = messageWithHeader.ToUpperInvariant();
            messageWithoutHeader = messageWithoutHeader.ToUpperInvariant();

            // Get type of message from message text.
            var type = messageWithHeader.Substring(0, 2);
            // Cyrillic ВО and ВВ become WO and WW; other prefixes, including VV and VO, pass
            // through unchanged.
            if (type == "ВО")
            {
                type = "WO";
            }
            else if (type == "ВВ")
            {
                type = "WW";
            }

            // Get key of message from message text.
            var messageKey = messageWithHeader.Split('\n').ToList().Select(x => x.Trim(new[] { '\r', '\n', ' ' })).Where(x => !string.IsNullOrEmpty(x)).ToList()[0];

            // Body tokens: CR and LF are turned into spaces, the text is split on spaces and empty
            // entries are removed.
            var splitted = messageWithoutHeader.Replace("\r", " ").Replace("\n", " ").Split(new [] { " " }, StringSplitOptions.RemoveEmptyEntries).ToList();

            var stationIndex = string.Empty;

            // WW, WO messages can contain index of 5 letters and more (this is common message part, without GG typed at 5th and 6th positions).
            // Example:
            // WWCN55 LOWW 210500
            // ОЖWMD11 UWWP 030600
            // WOXX21 UAAA 171100 UAAA SIGMET 8 VALID 171100/171700 UAAA-
            
            if (messageWithoutHeader.StartsWith("WW") || messageWithoutHeader.StartsWith("WO"))
            {
                // With an embedded heading the index is the fourth token, at position 3. In the
                // first example above the tokens begin "WWCN55", "LOWW", "210500", "LOWW", so
                // Address becomes "LOWW".
                if (splitted.Count >= 4) // Example: WWCN55 LOWW 210500 LOWW TAF 210500 0606/1712 30010KT 1000 BR BKN002 TEMPO 0606/0609 600 SA BKN002 TN04/0606Z TX08/1612Z BECMG 0608/0610 9999 SCT020 BECMG 1015/1017 0400 +SA BKN008 BECMG 1200/1202 4000 -SHSNRA OVC010 BECMG 1409/1412 9999 SCT020 TEMPO 1512/1712 1200 RASN BKN009=
                {
                    stationIndex = splitted[3];
                }
                else
                {
                    throw new MsgParsingException("Не удалось определить индекс метеостанции.");
                }
            }
            else // Example: WO21 SEGU 161820 SEGU 161157 161800 FL080 SEGU SIGMET SEGU 2 VALID 161800/162100 SEGU-= 
            {
                if (!splitted.Any())
                {
                    throw new MsgParsingException("Не удалось определить индекс метеостанции.");
                }

                // Without an embedded heading the first body token is the index, e.g. "SEGU" in
                // the example above.
                stationIndex = splitted[0];
            }

            // Built before any time is parsed, so a time-format error can still hand this record
            // to the caller through MsgParsingException.
            Msg msg = new Msg
            {
                Type = type,
                ReceiveTimeStamp = DateTime.UtcNow,
                Address = stationIndex,
                Text = messageWithHeader,
                SendTimeStamp = message.SendDate,
                MessageKey = messageKey
            };

            if (messageWithoutHeader.StartsWith("WW") || messageWithoutHeader.StartsWith("WO"))
            {
                // The second and third tokens are concatenated and must be exactly ten characters
                // in yyMMddHHmm order: two-digit year, month, day, hour, minute. Anything else is
                // traced and raised as MsgParsingException carrying msg.
                var dateTimeString = splitted[1] + splitted[2];
                try
                {
                    msg.ForecastTimeStamp = DateTime.ParseExact(dateTimeString, "yyMMddHHmm", null);
                }
                catch (Exception ex)
                {
                    Trace.TraceError("Невозможно определить дату сообщения (строка {0}). Некорректный формат.", dateTimeString);
                    throw new MsgParsingException("Невозможно определить дату сообщения. Некорректный формат.", ex, msg);
                }
            }
            else
            {
                // Without an embedded heading no time is parsed, and the send time is used.
                msg.ForecastTimeStamp = message.SendDate;
            }

            return msg;
        }

        public static Msg ProcessAirportWarningAmKvSv(string messageWithHeader, string messageWithoutHeader, UnimasClient.Model.Message message)
        {
            messageWithHeader = messageWithHeader.Trim(' ').ToUpperInvariant();
            messageWithoutHeader = messageWithoutHeader.Trim(' ').ToUpperInvariant();

            // First line trimed and uppercased.
            var messageKey = messageWithHeader.Split('\n').ToList().Select(x => x.Trim(new[] { '\r', '\n', ' ' })).Where(x => !string.IsNullOrEmpty(x)).ToList()[0];

            var type = string.Empty;
            // The type is normalised from the first two header characters, Latin or Cyrillic
            // look-alike. A prefix matching no case leaves it empty.
            switch (messageWithHeader.Substring(0, 2))
            {
                case "AM":
                case "АМ":
                    type = "AM";
                    break;

                case "KB":
                case "КВ":
                    type = "KB";
                    break;

                case "CB":
                case "СВ":
                    type = "CB";
                    break;
            }

            // Splitting on '/' as well separates validity groups written as from/to. "VALID
            // 0106/0112" yields the tokens "VALID", "0106" and "0112".
            var splitted = messageWithoutHeader.Split(new[] { ' ', '/', '\n' }).ToList().Select(x => x.Trim(new[] { '\r', '\n', ' ' })).Where(x => !string.IsNullOrEmpty(x)).ToList();
            // The address is at most the first four characters of the first token. A blank body
            // gives an empty address, which fails just below.
            var address = splitted.Any() ? splitted[0].Substring(0, Math.Min(4, splitted[0].Length)) : string.Empty;

            if (string.IsNullOrEmpty(address))
            {
                throw new MsgParsingException("Не удалось определить индекс аэропорта (должен быть отдельной строкой после заголовка).");
            }

            // A provisional record flagged IsIncompleted. It is attached to each
            // MsgParsingException below, so ProcessMessage still keeps a partial entry; a
            // successful parse returns a different Msg without the flag.
            var msg = new Msg
            {
                Type = type,
                ReceiveTimeStamp = DateTime.UtcNow,
                Address = address,
                Text = messageWithHeader,
                SendTimeStamp = message.SendDate,
                MessageKey = messageKey,
                IsIncompleted = true
            };

            // The Russian keyword is looked up first, then the English VALID. Only exact whole
            // tokens match.
            var indexDejstvitelno = splitted.IndexOf("ДЕЙСТВИТЕЛЬНО");
            if (indexDejstvitelno < 0)
            {
                indexDejstvitelno = splitted.IndexOf("VALID");
            }

            if (indexDejstvitelno < 0)
            {
                throw new MsgParsingException("Не найдена строка \"ДЕЙСТВИТЕЛЬНО\". Невозможно определить даты действия сообщения.", msg);
            }

            // Frames can be empty.
            if (splitted.Count < indexDejstvitelno + 3) // 3 = keyword + first frame + second frame.
            {
                throw new MsgParsingException("Отсутствуют даты действия сообщения или между ними некорректный разделитель.", msg);
            }

            var validFromStr = splitted[indexDejstvitelno + 1];
            var validToStr = splitted[indexDejstvitelno + 2];

            DateTime? validFrom;
            DateTime? validTo;
            try
            {
                // Both groups are resolved against the current UTC time. Any parse error becomes a
                // MsgParsingException carrying the provisional record.
                validFrom = validFromStr.GetMessageDateTime(DateTime.UtcNow);
                validTo = validToStr.GetMessageDateTime(DateTime.UtcNow);
            }
            catch (Exception ex)
            {
                throw new MsgParsingException("Невозможно определить даты действия сообщения. Некорректный формат.", ex, msg);
            }

            // The period is stored on the provisional record before the remaining checks, so a
            // later failure still reports it.
            msg.ValidFrom = validFrom;
            msg.ValidTo = validTo;

            // The creation time is the token just before the keyword, and index 0 is the address,
            // so the keyword must sit at index 2 or later. E.g. tokens "ABCD", "010500", "VALID",
            // "0106", "0112" give index 2, creation time "010500", and a period from "0106" to
            // "0112".
            if (indexDejstvitelno <= 1)
            {
                throw new MsgParsingException("Не найдена дата сообщения (ожидается перед строкой \"ДЕЙСТВИТЕЛЬНО\").", msg);
            }

            // A lifted comparison on nullable DateTime is false when either side is null, so a
            // null end is accepted here.
            if (validTo < validFrom)
            {
                throw new MsgParsingException("Дата действия \"До\" меньше даты действия \"С\".", msg);
            }

            var messageCreatedDateStr = splitted[indexDejstvitelno - 1];
            DateTime? messageCreatedDate;
            try
            {
                messageCreatedDate = messageCreatedDateStr.GetMessageDateTime(DateTime.UtcNow);
            }
            catch (Exception ex)
            {
                throw new MsgParsingException("Невозможно определить дату сообщения (ожидается перед строкой \"ДЕЙСТВИТЕЛЬНО\"). Некорректный формат.", ex, msg);
            }

            // The returned record repeats the provisional fields without IsIncompleted and uses
            // the creation time as ForecastTimeStamp.
            return new Msg
            {
                Type = type,
                ReceiveTimeStamp = DateTime.UtcNow,
                Address = address,
                Text = messageWithHeader,
                SendTimeStamp = message.SendDate,
                ValidFrom = validFrom,
                ValidTo = validTo,
                ForecastTimeStamp = messageCreatedDate,
                MessageKey = messageKey
            };
        }

        public static Msg ProcessAirportWarningWgWb(string messageWithHeader, string messageWithoutHeader, UnimasClient.Model.Message message, bool use2400)
        {
            messageWithHeader = messageWithHeader.Trim(' ').ToUpperInvariant();
            messageWithoutHeader = messageWithoutHeader.Trim(' ').ToUpperInvariant();

            // First line trimed and uppercased.
            var messageKey = messageWithHeader.Split('\n').ToList().Select(x => x.Trim(new[] { '\r', '\n', ' ' })).Where(x => !string.IsNullOrEmpty(x)).ToList()[0];

            var type = string.Empty;
            // Same structure as ProcessAirportWarningAmKvSv, but with types WG/WB, an optional
            // start group and a choice between two time parsers.
            switch (messageWithHeader.Substring(0, 2))
            {
                case "WG":
                case "ВГ":
                    type = "WG";
                    break;

                case "WB":
                case "ВБ":
                    type = "WB";
                    break;
            }

            var splitted = messageWithoutHeader.Split(new[] { ' ', '/', '\n' }).ToList().Select(x => x.Trim(new[] { '\r', '\n', ' ' })).Where(x => !string.IsNullOrEmpty(x)).ToList();
            var address = splitted.Any() ? splitted[0].Substring(0, Math.Min(4, splitted[0].Length)) : string.Empty;

            if (string.IsNullOrEmpty(address))
            {
                throw new MsgParsingException("Не удалось определить индекс аэропорта (должен быть отдельной строкой после заголовка).");
            }

            var msg = new Msg
            {
                Type = type,
                ReceiveTimeStamp = DateTime.UtcNow,
                Address = address,
                Text = messageWithHeader,
                SendTimeStamp = message.SendDate,
                MessageKey = messageKey,
                IsIncompleted = true
            };

            var indexDejstvitelno = splitted.IndexOf("ДЕЙСТВИТЕЛЬНО");
            if (indexDejstvitelno < 0)
            {
                // Eng version instead of "ДЕЙСТВИТЕЛЬНО"
                indexDejstvitelno = splitted.IndexOf("VALID");
            }

            if (indexDejstvitelno < 0)
            {
                throw new MsgParsingException("Не найдена строка \"ДЕЙСТВИТЕЛЬНО\". Невозможно определить даты действия сообщения.", msg);
            }

            // Frames can be empty.
            if (splitted.Count < indexDejstvitelno + 3) // 3 = keyword + first frame + second frame.
            {
                throw new MsgParsingException("Отсутствуют даты действия сообщения или между ними некорректный разделитель.", msg);
            }

            var validFromStr = string.Empty;
            var validToStr = string.Empty;

            // First frame can be empty.
            if (!string.IsNullOrEmpty(splitted[indexDejstvitelno + 1]) && StringExtensions.IsDigitsOnly(splitted[indexDejstvitelno + 1]))
            {
                // The start group is used only when the token right after the keyword is all
                // digits. Otherwise validFromStr stays empty, ValidFrom becomes null, and the end
                // group is still read two positions after the keyword.
                validFromStr = splitted[indexDejstvitelno + 1];
                validToStr = splitted[indexDejstvitelno + 2];
            }
            else
            {
                validToStr = splitted[indexDejstvitelno + 2];
            }

            DateTime? validFrom;
            DateTime? validTo;
            try
            {
                // In server mode 24 hours in a frame switch on the 2400 format.
                if (IsServerMode)
                {
                    // Substring(2) drops the day digits, so a group such as "0124" switches to the
                    // 2400 parser. Both groups are inspected, and this check can only turn use2400
                    // on, never off.
                    if ((!string.IsNullOrEmpty(validFromStr) && validFromStr.Substring(2).StartsWith("24")) ||
                        (!string.IsNullOrEmpty(validToStr) && validToStr.Substring(2).StartsWith("24")))
                    {
                        use2400 = true;
                    }
                }
                
                // use2400 chooses GetMessageDateTime over GetMessageDateTime00 for both groups; an
                // empty start group is not parsed and stays null.
                if (use2400)
                {
                    validFrom = !string.IsNullOrEmpty(validFromStr) ? validFromStr.GetMessageDateTime(DateTime.UtcNow) : (DateTime?)null;
                    validTo = validToStr.GetMessageDateTime(DateTime.UtcNow);
                }
                else
                {
                    validFrom = !string.IsNullOrEmpty(validFromStr) ? validFromStr.GetMessageDateTime00(DateTime.UtcNow) : (DateTime?)null;
                    validTo = validToStr.GetMessageDateTime00(DateTime.UtcNow);
                }
            }
            catch (Exception ex)
            {
                throw new MsgParsingException("Невозможно определить даты действия сообщения. Некорректный формат.", ex, msg);
            }

            msg.ValidFrom = validFrom;
            msg.ValidTo = validTo;

            if (indexDejstvitelno <= 1)
            {
                throw new MsgParsingException("Не найдена дата сообщения (ожидается перед строкой \"ДЕЙСТВИТЕЛЬНО\").", msg);
            }

            // The order check runs only when both ends exist, because the start may be absent.
            if (validFrom.HasValue && validTo.HasValue)
            {
                if (validTo < validFrom)
                {
                    throw new MsgParsingException("Дата действия \"До\" меньше даты действия \"С\".", msg);
                }
            }

            // The creation time always uses GetMessageDateTime, whatever use2400 is.
            var messageCreatedDateStr = splitted[indexDejstvitelno - 1];
            DateTime? messageCreatedDate;
            try
            {
                messageCreatedDate = messageCreatedDateStr.GetMessageDateTime(DateTime.UtcNow);
            }
            catch (Exception ex)
            {
                throw new MsgParsingException("Невозможно определить дату сообщения (ожидается перед строкой \"ДЕЙСТВИТЕЛЬНО\"). Некорректный формат.", ex, msg);
            }

            return new Msg
            {
                Type = type,
                ReceiveTimeStamp = DateTime.UtcNow,
                Address = address,
                Text = messageWithHeader,
                SendTimeStamp = message.SendDate,
                ValidFrom = validFrom,
                ValidTo = validTo,
                ForecastTimeStamp = messageCreatedDate,
                MessageKey = messageKey
            };
        }

        public static Msg ProcessAirportWarningNw(string messageWithHeader, string messageWithoutHeader, UnimasClient.Model.Message message)
        {
            messageWithHeader = messageWithHeader.Trim(' ').ToUpperInvariant();
            messageWithoutHeader = messageWithoutHeader.Trim(' ').ToUpperInvariant();

            // First line trimed and uppercased.
            var messageKey = messageWithHeader.Split('\n').ToList().Select(x => x.Trim(new[] { '\r', '\n', ' ' })).Where(x => !string.IsNullOrEmpty(x)).ToList()[0];

            // The type is fixed, and no validity is read from the text.
            var type = "NW";

            var splitted = messageWithoutHeader.Split(new[] { ' ', '/', '\n' }).ToList().Select(x => x.Trim(new[] { '\r', '\n', ' ' })).Where(x => !string.IsNullOrEmpty(x)).ToList();
            var address = splitted.Any() ? splitted[0].Substring(0, Math.Min(4, splitted[0].Length)) : string.Empty;

            if (string.IsNullOrEmpty(address))
            {
                throw new MsgParsingException("Не удалось определить индекс аэропорта (должен быть отдельной строкой после заголовка).");
            }

            // The period is derived rather than parsed: no start, and an end twelve hours after
            // the send time, so a message sent at 06:00 is valid until 18:00.
            return new Msg
            {
                Type = type,
                ReceiveTimeStamp = DateTime.UtcNow,
                Address = address,
                Text = messageWithHeader,
                SendTimeStamp = message.SendDate,
                ValidFrom = null,
                ValidTo = message.SendDate.AddHours(12),
                ForecastTimeStamp = message.SendDate,
                MessageKey = messageKey
            };
        }

        public static Msg ProcessGamet(string messageWithHeader, string messageWithoutHeader, UnimasClient.Model.Message message)
        {
            var address = message.Key.Substring(6, Math.Min(4, message.Key.Length - 6)); // Gets address from UniMAS Message.Key (it is similar to: FAGC62ENMH010200 BGGH: FA - type, GC62EN - source, MH01 - msg index, 02 - received part index, 0200 - ddhh).

            messageWithHeader = messageWithHeader.ToUpperInvariant();
            messageWithoutHeader = messageWithoutHeader.ToUpperInvariant();

            // The stored text is re-cut from the uppercased header copy, starting at the first
            // FARA, or at FARS when FARA is absent. This drops any preceding heading lines and
            // replaces the body that was passed in.
            messageWithoutHeader = messageWithHeader.Substring(messageWithHeader.Contains("FARA")
                                                                    ? messageWithHeader.IndexOf("FARA", StringComparison.InvariantCultureIgnoreCase)
                                                                    : messageWithHeader.IndexOf("FARS", StringComparison.InvariantCultureIgnoreCase));

            // Add "=" at the end if it does not exists
            messageWithoutHeader = messageWithoutHeader.TrimEnd(new[] {' ', '=', '\r', '\n'});
            // Exactly one '=' terminates the text.
            messageWithoutHeader += "=";

            var messageKey = messageWithHeader.Split('\n').ToList().Select(x => x.Trim(new[] { '\r', '\n', ' ' })).Where(x => !string.IsNullOrEmpty(x)).ToList()[0];

            // A provisional record attached to the exceptions below. GametShortAddress joins key
            // characters 0–5 and 6–9 with a space, so "FAGC62ENMH010200" gives "FAGC62 ENMH".
            var msg = new Msg
            {
                Type = "FA", // Gamet in Latin.
                ReceiveTimeStamp = DateTime.UtcNow,
                Address = address,
                Text = messageWithoutHeader,
                SendTimeStamp = message.SendDate,
                ForecastTimeStamp = message.SendDate,
                GametShortAddress = message.Key.Substring(0, Math.Min(6, message.Key.Length)) + " " + message.Key.Substring(6, Math.Min(4, message.Key.Length - 6)),
                MessageKey = messageKey
            }; 


            // Time
            var splitted = messageWithoutHeader.Split(new[] { ' ', '/', '\n' }).ToList().Select(x => x.Trim(new[] { '\r', '\n', ' ' })).Where(x => !string.IsNullOrEmpty(x)).ToList();
            // Only the English keyword is accepted here, and splitting on '/' separates the
            // from/to groups.
            var indexValid = splitted.IndexOf("VALID");

            if (indexValid < 0)
            {
                throw new MsgParsingException("Не найдена строка \"VALID\". Невозможно определить даты действия сообщения.", msg);
            }

            // Frames can be empty.
            if (splitted.Count < indexValid + 3) // 3 = first frame day + first frame hour + delimiter
            {
                throw new MsgParsingException("Отсутствуют даты действия сообщения или между ними некорректный разделитель.", msg);
            }

            var validFromStr = splitted[indexValid + 1];
            var validToStr = splitted[indexValid + 2];

            DateTime? validFrom;
            DateTime? validTo;
            try
            {
                validFrom = validFromStr.GetMessageDateTime(DateTime.UtcNow);
                validTo = validToStr.GetMessageDateTime(DateTime.UtcNow);
            }
            catch (Exception ex)
            {
                throw new MsgParsingException("Невозможно определить даты действия сообщения. Некорректный формат.", ex, msg);
            }

            // Unlike in the airport warnings, the order check runs before the period is stored, so
            // a reversed period leaves ValidFrom and ValidTo unset on the attached record.
            if (validTo < validFrom)
            {
                throw new MsgParsingException("Дата действия \"До\" меньше даты действия \"С\".", msg);
            }

            msg.ValidFrom = validFrom;
            msg.ValidTo = validTo;

            // FIR (district)
            var indexFir = splitted.IndexOf("FIR");
            // The district is the token right after "FIR", so at least one token must follow the
            // keyword.
            if (indexFir < 0)
            {
                throw new MsgParsingException("Не найдена строка \"FIR\". Невозможно определить район.", msg);
            }

            if (splitted.Count < indexFir + 2)
            {
                throw new MsgParsingException("Не указан район.", msg);
            }

            var addressGamet = splitted[indexFir + 1];

            // The empty-address test refers to the key-derived address taken at the start of the
            // method.
            if (string.IsNullOrEmpty(addressGamet) || string.IsNullOrEmpty(address))
            {
                if (string.IsNullOrEmpty(addressGamet))
                {
                    throw new MsgParsingException("Не удалось определить район (FIR).", msg);
                }
                
                if (string.IsNullOrEmpty(address))
                {
                    throw new MsgParsingException("Не удалось прочитать индекс из заголовка сообщения.", msg);
                }
            }

            // On success a fresh record is returned that adds AddressGamet and the validity period
            // to the provisional fields.
            return new Msg
                   {
                       Type = "FA", // Gamet in Latin.
                       ReceiveTimeStamp = DateTime.UtcNow,
                       AddressGamet = addressGamet,
                       Address = address,
                       Text = messageWithoutHeader,
                       SendTimeStamp = message.SendDate,
                       ValidFrom = validFrom,
                       ValidTo = validTo,
                       ForecastTimeStamp = message.SendDate,
                       GametShortAddress = message.Key.Substring(0, Math.Min(6, message.Key.Length)) + " " + message.Key.Substring(6, Math.Min(4, message.Key.Length - 6)),
                       MessageKey = messageKey
                   };
        }

        /// <summary>
        /// Processes message with query reply.
        /// </summary>
        /// <param name="messageWithHeader"></param>
        /// <param name="messageWithoutHeader"></param>
        /// <returns></returns>
        public static List<Msg> ProcessQueryReply(string messageWithHeader, string messageWithoutHeader)
        {
            // Matches messages which are not in query format, but in UniMAS intermediate reply format. We need to pass this text only...
            const string patternIntermediateStart = "[\\p{IsCyrillic}||A-Z0-9]{6}\\s{1}[\\p{IsCyrillic}||A-Z]{4}\\s{1}\\d{6}\\s*[\\p{IsCyrillic}||A-Z0-9]*\\s*[\r\r\n]{1}";

            var result = new List<Msg>();

            messageWithHeader = messageWithHeader.ToUpperInvariant();
            messageWithoutHeader = messageWithoutHeader.ToUpperInvariant();
            
            // The pattern matches six Cyrillic or Latin letters or digits, one whitespace, four
            // letters, one whitespace, six digits, an optional token, then one CR or LF. Inside
            // the character classes '|' is a literal, so it also counts as an allowed character.
            var regex2 = new Regex(patternIntermediateStart);
            var match = regex2.Match(messageWithoutHeader);
            // Text before the first matching heading line is ignored. With no match the reply
            // yields nothing here, and ProcessMessage adds only the custom message.
            var start = match.Success ? match.Index : -1;

            // Not the query reply message.
            if (start == -1)
            {
                return result;
            }

            // Each '='-terminated piece is expected to start with its own heading line, because
            // SplitMessages cuts right after the previous report's '='.
            var messagesList = SplitMessages(messageWithoutHeader.Substring(start));

            foreach (var s in messagesList)
            {
                // Extracts message from the query reply.
                var messageWithoutHeader2 = s.Substring(s.IndexOf("\r\r\n", StringComparison.InvariantCulture) + 3);
                // The body starts three characters past the first CR CR LF. The heading line's
                // space-separated fields give the key (fields 0 and 1 joined, as the examples
                // show) and the send time (field 2).
                var splitted = s.Split('\n').ToList().Select(x => x.Trim(new[] { '\r', '\n', ' ' })).Where(x => !string.IsNullOrEmpty(x)).ToList()[0].Split(' ');

                // Examples:
                // 1)  B8Z33M UAKK => B8Z33MUAKK
                // 2)  M2WVIP BIKF => M2WVIPBIKF
                // 3)  13Z2RB ENBI => 13Z2RBENBI
                // 4)  B7Z40P ENBO => B7Z40PENBO
                // 5)  03S3DT LFMN => 03S3DTLFMN
                // 6)  MPZ343 BIKD => MPZ343BIKD
                // 7)  M8ZXE2 BIKF => M8ZXE2BIKF
                // 8)  B9S3AS LFMN => B9S3ASLFMN
                // 9)  M3Z45O DTTA => M3Z45ODTTA
                // 10) M0YH12 EGRR => M0YH12EGRR
                // 11) M5ZKE3 BIKF => M5ZKE3BIKF
                // 12) 61Z402 ENBI => 61Z402ENBI
                // 13) 62Z419 ENBI => 62Z419ENBI
                // 14) 60Z402 ENBI => 60Z402ENBI
                // 15) 650423 ENBI => 650423ENBI
                // 16) 03S3DT LFMN => 03S3DTLFMN
                var type = DetectType(splitted[0] + splitted[1], s);
                // A new UniMAS message is built for the inner bulletin. Its Date is the current
                // UTC time and its SendDate is the heading's time group resolved against now, so
                // ProcessMessage parses it as if it had been received directly.
                var unimasMessage = new UnimasClient.Model.Message
                {
                    Date = DateTime.UtcNow,
                    SendDate = splitted[2].GetMessageDateTime(DateTime.UtcNow),
                    Type = type,
                    Key = splitted[0] + splitted[1]
                };

                string messageKey = s.Split('\n').ToList().Select(x => x.Trim(new[] { '\r', '\n', ' ' })).Where(x => !string.IsNullOrEmpty(x)).ToList()[0];
                // This call is recursive: an inner bulletin detected as MM re-enters
                // ProcessQueryReply.
                var list = ProcessMessage(s, messageWithoutHeader2, unimasMessage);
                // Inner records take the inner heading as MessageKey, overriding whatever the
                // parsers set.
                list.ForEach(x => x.MessageKey = messageKey);

                result.AddRange(list);
            }
            
            // All extracted records are marked QueryReply; this replaces AerodromeBulletinTtAa on
            // records from split summaries.
            result.ForEach(x => x.MsgType = MsgSourceType.QueryReply);

            return result;
        }
    }
}
