/*
 * Turns a raw GAMET bulletin into a GametMessage and then into readable Russian text. Parse cuts
 * the transmission header off at the first "\r\r\n" and builds three parts from the rest: a header
 * from the first line and the FIR/BLW tokens, section 1 from the text between "SECN I" and "SECN
 * II", and section 2 from "SECN II" onward. Each section is split into keyword groups, and each
 * group is handed to its own IGametGroupParser. CreateString walks the same structure back out
 * through each parser's ConvertToText. A group that fails to parse is logged and dropped, so it
 * adds neither warnings nor output text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using Meteo.Application.Utils;
using Meteo.Common.UnimasClient.Model;
using Meteo.Application.GametGroupParsers;
using Meteo.Common.UnimasClient.Utils;

namespace Meteo.Application.Logic
{
    public static class GametParser
    {
        /// <summary>
        /// Returns the parsed message and, through warnings, the Validate results of every group
        /// parser that parsed successfully. Header problems such as a missing FIR token raise
        /// exceptions from ParseHeader and are not turned into warnings.
        /// </summary>
        public static GametMessage Parse(string messageWithHeader, out List<string> warnings)
        {
            warnings = new List<string>();
            // Skips past the first "\r\r\n" (three characters) so the later steps see only the
            // bulletin body.
            var messageWithoutHeader = messageWithHeader.Substring(messageWithHeader.IndexOf("\r\r\n", StringComparison.InvariantCulture) + 3);
            var gametHeader = ParseHeader(messageWithHeader, messageWithoutHeader);
            // Section 1 gets the body trimmed of whitespace. Section 2 gets it trimmed of '=' and
            // spaces, so a trailing end-of-message '=' does not stick to the last section 2 group.
            var section1 = ParseSection1(messageWithoutHeader.Trim());
            var section2 = ParseSection2(messageWithoutHeader.Trim('=', ' '));
            var gamet = new GametMessage()
            {
                OriginalMessage = messageWithHeader,
                GametHeader = gametHeader,
                GametSection1 = section1,
                GametSection2 = section2
            };
            // Only parsers that survived Parse are in these lists, so a group that threw
            // contributes no warnings here.
            foreach (var parser in gamet.GametSection1.Parsers)
            {
                warnings.AddRange(parser.Validate());
            }

            foreach (var parser in gamet.GametSection2.Parsers)
            {
                warnings.AddRange(parser.Validate());
            }

            return gamet;
        }

        /// <summary>
        /// The three parts are always written, each under its own heading. The error line goes
        /// first only when at least one part produced an empty string, for example a section whose
        /// groups all failed to parse.
        /// </summary>
        public static string CreateString(GametMessage message)
        {
            var str = new StringBuilder();
            var header = HeaderToString(message.GametHeader);
            var section1 = Section1ToString(message.GametSection1);
            var section2 = Section2ToString(message.GametSection2);
            if (header.Length == 0 || section1.Length == 0 || section2.Length == 0)
            {
                str.AppendLine("Ошибка при разборе сообщения");
            }
            str.AppendLine(header);
            str.AppendLine("Раздел 1");
            str.AppendLine(section1);
            str.AppendLine("Раздел 2");
            str.AppendLine(section2);
            return str.ToString();
        }

        /// <summary>
        /// Splits the first non-empty line into space-separated tokens. The first two tokens are
        /// joined without a separator to form the key, and the third is read as the send timestamp
        /// relative to the current UTC time. Address and validity come from
        /// MessageParser.ProcessGamet. FIR, level and subregions come from the body split on
        /// spaces, slashes and newlines. For words [... "NAME", "FIR", "X", "A,B", "BLW", "FL100"]
        /// this yields Fir "NAME FIR", Subregions "A, B" and Below 100.
        /// </summary>
        private static GametHeader ParseHeader(string messageWithHeader, string messageWithoutHeader)
        {
            // Takes only the first non-empty line (the header line) and tokenises it. Trimming and
            // filtering remove stray '\r' characters and the empty tokens left by repeated spaces.
            var headerArr = messageWithHeader.Split('\n').ToList().Select((x) => x.Trim('\r', '\n', ' ')).Where((x) => !string.IsNullOrEmpty(x)).ToList()[0].Split(' ').ToList().Select((x) => x.Trim('\r', '\n', ' ')).Where((x) => !string.IsNullOrEmpty(x)).ToList();
            var key = string.Join("", headerArr.Take(2));
            var messageDateTimeStamp = headerArr[2].GetMessageDateTime(DateTime.UtcNow);
            var msg = new Message
            {
                SendDate = messageDateTimeStamp,
                Key = key
            };
            var gametPart = MessageParser.ProcessGamet(messageWithHeader, messageWithoutHeader, msg);
            var words = messageWithoutHeader.Split(' ', '/', '\n').ToList().Select((x) => x.Trim('\r', '\n', ' ')).Where((x) => !string.IsNullOrEmpty(x)).ToList();
            GametType type = GametType.Default;
            // The token right after "GAMET" decides the type: a prefix of "AMD" or "COR" marks an
            // amendment or a correction, and anything else stays Default.
            int gametIndex = words.IndexOf("GAMET");
            if (words[gametIndex + 1].StartsWith("AMD"))
            {
                type = GametType.Amd;
            }
            else if (words[gametIndex + 1].StartsWith("COR"))
            {
                type = GametType.Cor;
            }
            int firIndex = words.IndexOf("FIR");
            if (firIndex < 0)
            {
                throw new Exception("Не найдена строка \"FIR\". Невозможно определить район.");
            }
            // At least one token must follow "FIR". The word before "FIR" is also read, so "FIR"
            // cannot be the first word either.
            if (words.Count <= firIndex + 1)
            {
                throw new Exception("Не указан район.");
            }
            var fir = words[firIndex - 1] + " " + words[firIndex];
            var belowIndex = words.IndexOf("BLW");
            // Drops the first two characters of the token after "BLW" and parses the rest as an
            // integer, so "FL100" becomes 100. Any other shape makes int.Parse throw.
            int below = int.Parse(words[belowIndex + 1].Substring(2));
            List<string> subregions = new List<string>();
            // Starts two words after "FIR", so the single word right after it is skipped.
            // Comma-joined tokens are split so each subregion ends up as a separate item.
            for (int i = firIndex + 2; i < belowIndex; i++)
            {
                subregions.AddRange(words[i].Split(','));
            }
            var subregionsStr = string.Join(", ", subregions);
            return new GametHeader()
            {
                AddressGamet = gametPart.AddressGamet,
                SendAddress = gametPart.Address,
                SendTimeStamp = gametPart.SendTimeStamp,
                ValidFrom = gametPart.ValidFrom,
                ValidTo = gametPart.ValidTo,
                Key = msg.Key,
                Fir = fir,
                Below = below,
                Subregions = subregionsStr,
                Type = type
            };
        }

        /// <summary>
        /// Requires both "SECN I" and "SECN II" in the body, matched case-insensitively. Without
        /// "SECN II" the second Substring gets -1 and throws. Because "SECN I" is also a prefix of
        /// "SECN II", the first occurrence must be the section 1 marker.
        /// </summary>
        private static GametSection1 ParseSection1(string messageWithoutHeader)
        {
            var gametSection = new GametSection1();
            var section1 = messageWithoutHeader.Substring(messageWithoutHeader.IndexOf("SECN I", StringComparison.InvariantCultureIgnoreCase));
            var section2startindex = section1.IndexOf("SECN II", StringComparison.InvariantCultureIgnoreCase);
            section1 = section1.Substring(0, section2startindex);

            gametSection.RawText = section1;
            gametSection.Parsers = new List<IGametGroupParser>();

            // A "HAZARDOUS WX NIL" anywhere in the section makes it return before any group is
            // split. The section then has an empty parser list, and Section1ToString prints only
            // the no-hazards line.
            if (section1.IndexOf("HAZARDOUS WX NIL", StringComparison.InvariantCultureIgnoreCase) > -1)
            {
                gametSection.HazardousWxNil = true;
                return gametSection;
            }
            // The keywords that begin each section 1 group. SplitString breaks the section at
            // these, and the chain below matches each piece by its prefix.
            var groups = new string[] { "SFC WIND", "SFC VIS", "SIGWX", "MT OBSC", "SIG CLD", "ICE", "TURB", "MTW", "SIGMET APPLICABLE" };

            // Each branch keeps the whole group line in its Raw field. It then strips the keyword
            // plus any surrounding spaces and colons, so "ICE: MOD FL050/080" gives the parser
            // "MOD FL050/080". A piece that matches no keyword is left with a null parser and
            // ignored.
            foreach (var groupLine in StringHelper.SplitString(section1, groups))
            {
                IGametGroupParser parser = null;
                string groupText = string.Empty;
                if (groupLine.StartsWith("SFC WIND", StringComparison.InvariantCultureIgnoreCase))
                {
                    gametSection.RawWind = groupLine;
                    groupText = groupLine.Remove(0, "SFC WIND".Length).Trim(' ', ':');
                    parser = new Sec1WindParser();
                }
                else if (groupLine.StartsWith("SFC VIS", StringComparison.InvariantCultureIgnoreCase))
                {
                    gametSection.RawVis = groupLine;
                    groupText = groupLine.Remove(0, "SFC VIS".Length).Trim(' ', ':');
                    // Sec12VisParser is shared with section 2's "SFC VIS" group.
                    parser = new Sec12VisParser();
                }
                else if (groupLine.StartsWith("SIGWX", StringComparison.InvariantCultureIgnoreCase))
                {
                    gametSection.RawSigwx = groupLine;
                    groupText = groupLine.Remove(0, "SIGWX".Length).Trim(' ', ':');
                    parser = new Sec1SigwxParser();
                }
                else if (groupLine.StartsWith("MT OBSC", StringComparison.InvariantCultureIgnoreCase))
                {
                    gametSection.RawObsc = groupLine;
                    groupText = groupLine.Remove(0, "MT OBSC".Length).Trim(' ', ':');
                    parser = new Sec1ObscParser();
                }
                else if (groupLine.StartsWith("SIG CLD", StringComparison.InvariantCultureIgnoreCase))
                {
                    gametSection.RawCld = groupLine;
                    groupText = groupLine.Remove(0, "SIG CLD".Length).Trim(' ', ':');
                    parser = new Sec1CldParser();
                }
                else if (groupLine.StartsWith("ICE", StringComparison.InvariantCultureIgnoreCase))
                {
                    gametSection.RawIce = groupLine;
                    groupText = groupLine.Remove(0, "ICE".Length).Trim(' ', ':');
                    parser = new Sec1IceParser();
                }
                else if (groupLine.StartsWith("TURB", StringComparison.InvariantCultureIgnoreCase))
                {
                    gametSection.RawTurb = groupLine;
                    groupText = groupLine.Remove(0, "TURB".Length).Trim(' ', ':');
                    parser = new Sec1TurbParser();
                }
                else if (groupLine.StartsWith("MTW", StringComparison.InvariantCultureIgnoreCase))
                {
                    gametSection.RawMtw = groupLine;
                    groupText = groupLine.Remove(0, "MTW".Length).Trim(' ', ':');
                    parser = new Sec1MtwParser();
                }
                else if (groupLine.StartsWith("SIGMET APPLICABLE", StringComparison.InvariantCultureIgnoreCase))
                {
                    gametSection.RawSigmet = groupLine;
                    groupText = groupLine.Remove(0, "SIGMET APPLICABLE".Length).Trim(' ', ':');
                    parser = new Sec1SigmetParser();
                }
                // A parser joins the list only after Parse succeeds. If it throws, the error is
                // traced and the group disappears from warnings and output, though its Raw field
                // has already been set.
                if (parser != null)
                {
                    try
                    {
                        parser.Parse(groupText);
                        gametSection.Parsers.Add(parser);
                    }
                    catch (Exception e)
                    {
                        Trace.TraceError("Exception during parsing GAMET. Text: {0}, Exception: {1}", groupText, e);
                    }
                }
            }
            return gametSection;
        }

        /// <summary>
        /// Takes everything from "SECN II" to the end of the body and splits it by the section 2
        /// keywords. It then runs the same prefix-match, strip and parse loop as section 1.
        /// </summary>
        private static GametSection2 ParseSection2(string messageWithoutHeader)
        {
            GametSection2 gametSection = new GametSection2();
            string section2 = messageWithoutHeader.Substring(messageWithoutHeader.IndexOf("SECN II", StringComparison.InvariantCultureIgnoreCase));
            gametSection.RawText = section2;
            gametSection.Parsers = new List<IGametGroupParser>();

            var groups = new string[] { "PSYS", "WIND/T", "CLD", "FZLVL", "MNM QNH", "P MNM", "SEA", "VA", "SFC VIS"};

            foreach (var groupLine in StringHelper.SplitString(section2, groups))
            {
                IGametGroupParser parser = null;
                string groupText = string.Empty;
                if (groupLine.StartsWith("PSYS", StringComparison.InvariantCultureIgnoreCase))
                {
                    gametSection.RawPSys = groupLine;
                    groupText = groupLine.Remove(0, "PSYS".Length).Trim(' ', ':');
                    parser = new Sec2PSysParser();
                }
                else if (groupLine.StartsWith("WIND/T", StringComparison.InvariantCultureIgnoreCase))
                {
                    gametSection.RawWindT = groupLine;
                    groupText = groupLine.Remove(0, "WIND/T".Length).Trim(' ', ':');
                    parser = new Sec2WindParser();
                }
                else if (groupLine.StartsWith("CLD", StringComparison.InvariantCultureIgnoreCase))
                {
                    gametSection.RawCld = groupLine;
                    groupText = groupLine.Remove(0, "CLD".Length).Trim(' ', ':');
                    parser = new Sec2CldParser();
                }
                else if (groupLine.StartsWith("FZLVL", StringComparison.InvariantCultureIgnoreCase))
                {
                    gametSection.RawFzlvl = groupLine;
                    groupText = groupLine.Remove(0, "FZLVL".Length).Trim(' ', ':');
                    parser = new Sec2FzlvlParser();
                }
                else if (groupLine.StartsWith("MNM QNH", StringComparison.InvariantCultureIgnoreCase))
                {
                    gametSection.RawMnmQnh = groupLine;
                    groupText = groupLine.Remove(0, "MNM QNH".Length).Trim(' ', ':');
                    // "MNM QNH" and "P MNM" both use Sec2MnmQnhParser and both write RawMnmQnh. If
                    // a section holds both groups, RawMnmQnh keeps the later one, while both
                    // parsers are added.
                    parser = new Sec2MnmQnhParser();
                }
                else if (groupLine.StartsWith("P MNM", StringComparison.InvariantCultureIgnoreCase))
                {
                    gametSection.RawMnmQnh = groupLine;
                    groupText = groupLine.Remove(0, "P MNM".Length).Trim(' ', ':');
                    parser = new Sec2MnmQnhParser();
                }
                else if (groupLine.StartsWith("SEA", StringComparison.InvariantCultureIgnoreCase))
                {
                    gametSection.RawSea = groupLine;
                    groupText = groupLine.Remove(0, "SEA".Length).Trim(' ', ':');
                    parser = new Sec2SeaParser();
                }
                else if (groupLine.StartsWith("VA", StringComparison.InvariantCultureIgnoreCase))
                {
                    gametSection.RawVa = groupLine;
                    groupText = groupLine.Remove(0, "VA".Length).Trim(' ', ':');
                    parser = new Sec2VaParser();
                }
                else if (groupLine.StartsWith("SFC VIS", StringComparison.InvariantCultureIgnoreCase))
                {
                    gametSection.RawVis = groupLine;
                    groupText = groupLine.Remove(0, "SFC VIS".Length).Trim(' ', ':');
                    parser = new Sec12VisParser();
                }

                // Same rule as in section 1: a group is kept only if its parser does not throw.
                if (parser != null)
                {
                    try
                    {
                        parser.Parse(groupText);
                        gametSection.Parsers.Add(parser);
                    }
                    catch (Exception e)
                    {
                        Trace.TraceError("Exception during parsing GAMET. Text: {0}, Exception: {1}", groupText, e);
                    }
                }
            }
            return gametSection;
        }

        /// <summary>
        /// Maps the message type to its opening phrase and then writes up to three lines. The
        /// compilation line appears only when SendTimeStamp is set. The validity line appears only
        /// when both ValidFrom and ValidTo are set. The FIR line is always written.
        /// </summary>
        private static string HeaderToString(GametHeader header)
        {
            var str = new StringBuilder();
            string startstr;
            switch (header.Type)
            {
                case GametType.Amd:
                    startstr = "Корректив к прогнозу";
                    break;
                case GametType.Cor:
                    startstr = "Исправление к прогнозу";
                    break;
                case GametType.Default:
                default:
                    startstr = "Прогноз";
                    break;
            }

            if (header.SendTimeStamp.HasValue)
            {
                // Times use the invariant "HH.mm" format, so 06:00 prints as "06.00". The day of
                // the month is taken from the timestamp itself.
                str.AppendLine($"{startstr} GAMET составлен метеорологическим органом АМСГ {header.SendAddress} " +
                               $"{header.SendTimeStamp.Value.Day} числа данного месяца в " +
                               $"{header.SendTimeStamp.Value.ToString("HH.mm", CultureInfo.InvariantCulture)}UTC.");
            }

            if (header.ValidFrom.HasValue)
            {
                // Only ValidFrom's day is printed, so the text shows a single day even when
                // ValidTo falls on another one.
                if (header.ValidTo.HasValue)
                {
                    str.AppendLine($"Индекс органа ОВД: {header.Fir}. " +
                                   $"Идентификация сообщения: период действия {header.ValidFrom.Value.Day} числа данного месяца от " +
                                   $"{header.ValidFrom.Value.ToString("HH.mm", CultureInfo.InvariantCulture)} до " +
                                   $"{header.ValidTo.Value.ToString("HH.mm", CultureInfo.InvariantCulture)}" +
                                   $"UTC, метеорологический орган АМСГ {header.SendAddress}.");
                }
            }

            str.AppendLine($"Индекс местоположения РПИ для района полётной информации {header.AddressGamet} {header.Subregions} " +
                           $"ниже эшелона {header.Below}.");

            return str.ToString();
        }

        /// <summary>
        /// Asks each stored parser for its text, one line per group, in the order the groups were
        /// parsed.
        /// </summary>
        private static string Section1ToString(GametSection1 section1)
        {
            var str = new StringBuilder();

            if (section1.HazardousWxNil)
            {
                str.AppendLine("Опасные явления отсутствуют");
            }
            else
            {
                foreach (var groupParser in section1.Parsers)
                {
                    try
                    {
                        str.AppendLine(groupParser.ConvertToText());
                    }
                    catch (Exception e)
                    {
                        if (!string.IsNullOrEmpty(groupParser.OriginalText))
                        {
                            var originalText = groupParser.OriginalText.Replace("\r\r\n", "\r\n");
                            str.AppendLine(originalText);
                        }
                        Trace.TraceError("Exception during creating string from GAMET. Text: {0}, Exception: {1}", groupParser.OriginalText, e);
                    }
                }
            }

            return str.ToString();
        }

        /// <summary>
        /// Same per-group conversion and fallback as Section1ToString. Section 2 has no nil
        /// shortcut, so an empty parser list gives an empty string, and CreateString then adds its
        /// error line.
        /// </summary>
        private static string Section2ToString(GametSection2 section1)
        {
            var str = new StringBuilder();
            foreach (var groupParser in section1.Parsers)
            {
                try
                {
                    str.AppendLine(groupParser.ConvertToText());
                }
                catch (Exception e)
                {
                    if (!string.IsNullOrEmpty(groupParser.OriginalText))
                    {
                        str.AppendLine(groupParser.OriginalText.Replace("\r\r\n", "\r\n"));
                    }
                    Trace.TraceError("Exception during creating string from GAMET. Text: {0}, Exception: {1}", groupParser.OriginalText, e);
                }
            }
            return str.ToString();
        }
    }
}
