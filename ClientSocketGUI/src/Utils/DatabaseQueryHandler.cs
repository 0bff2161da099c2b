/*
 * Builds a database query from a message template, fetches matching messages through the web API
 * client, and narrows lists of messages to those still in force. GetMessagesListFromDatabase gets
 * its types, ICAO addresses, time window and flags from GetQueryParameters, then calls the client.
 * GetActiveMessages takes a message list and runs it through a fixed chain: sort, deduplicate,
 * strip CNL messages via ExcludeCancelMessages, drop expired ones, then apply type filters.
 * GetAmdActualMark and GetActualMsgNumber scan a list to work out an amendment mark or the next
 * message number. FilterForeignMessages narrows TAF lists by the first letter of FullType. No
 * state is kept between calls, and problems are reported to the user through top-most message
 * boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ClientSocketGUI.MainForm.Presenter;
using ClientSocketGUI.Model;
using ClientSocketGUI.Model.Dto;
using ClientSocketGUI.UserControls;
using ClientSocketGUI.WebService;
using Meteo.Domain.Model;
using AbstractParser.Enums;
using AbstractParser.Interfaces;
using SigmetAirmet.ParserResult;

namespace ClientSocketGUI.Utils
{
    public static class DatabaseQueryHandler
    {
        /// <summary>
        /// Returns null rather than an empty list in three cases: no ICAO address was found in the
        /// template, no message type could be chosen, or the web call threw. Callers must check for
        /// null. The addresses found are written to msgInfo.IcaoAddresses before any of these
        /// checks, so the caller's MessageInfo changes even when no query is sent.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<Msg>> GetMessagesListFromDatabase(IWebApiClient webApiClient, MessageInfo msgInfo, string msgText)
        {
            List<Msg> Items;
            var queryParameters = GetQueryParameters(msgText, msgInfo);
            msgInfo.IcaoAddresses = queryParameters.Addresses;

            // The warning appears only when a type was chosen; with neither an address nor a type
            // the method returns null silently.
            if (queryParameters.Addresses.Length == 0)
            {
                if (queryParameters.Types.Length > 0)
                {
                    TopMostMessageBox.Show(@"Проверьте правильность написания индекса ICAO в шаблоне",
                        @"Сообщение не обнаружено", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                }

                return null;
            }

            // With an address but no type no query is sent, e.g. a METAR template whose MsgType
            // matches none of the mapped names.
            if (queryParameters.Types.Length == 0)
            {
                return null;
            }

            try
            {
                // GetQueryParameters always sets both dates, so GetValueOrDefault does not fall
                // back to the default value here.
                Items = (await webApiClient.GetDbMessages(queryParameters.Types, queryParameters.Addresses,
                             queryParameters.FilterText,
                             queryParameters.DateFrom.GetValueOrDefault(), queryParameters.DateTo.GetValueOrDefault(),
                             queryParameters.Amount, queryParameters.IsGlobalArchiveMode, queryParameters.IsIncludeRemoved))
                         .Data;
            }
            catch (Exception ex)
            {
                // Any exception from the client is shown with its message text and turned into a
                // null result.
                TopMostMessageBox.Show(ex.Message, @"Результат запроса сообщений",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return null;
            }

            return Items;
        }

        /// <summary>
        /// Null input gives an empty list. Each step works on the output of the previous one, so
        /// the order matters: sorting newest first must come before deduplication so the latest
        /// copy survives, and cancelled messages are removed before the expiry and type filters
        /// run.
        /// </summary>
        public static List<Msg> GetActiveMessages(IEnumerable<Msg> unprocessedMessagesList, MessageInfo msgInfo)
        {
            if (unprocessedMessagesList == null || msgInfo == null)
            {
                return new List<Msg>();
            }

            List<Msg> messagesList = unprocessedMessagesList.OrderByDescending(msg => msg.ReceiveTimeStamp).ToList();

            // удаление повторных сообщений с одинаковым UnimasKey
            if (msgInfo.MeteoType != MeteoType.Sigmet && msgInfo.MeteoType != MeteoType.AerodromeWarning 
                                                     && msgInfo.MeteoType != MeteoType.WindShiftWarning)
            {
                // GroupBy keeps groups in order of first appearance and members in source order,
                // so First picks the most recently received message for each UnimasKey. SIGMET and
                // the two warning types keep every copy.
                messagesList = messagesList.GroupBy(x => x.UnimasKey).Select(y => y.First()).ToList();
            }

            // Выкидывание сообщений типа CNL
            messagesList = ExcludeCancelMessages(messagesList, msgInfo.MeteoType);

            // METAR messages are kept whatever their ValidTo. For every other type, a message
            // whose ValidTo is at or before the current UTC time is dropped.
            if (msgInfo.MeteoType != MeteoType.Metar)
            {
                // Выкидывание просроченных сообщений
                messagesList = messagesList.Where(msg => msg.ValidTo > DateTime.UtcNow).ToList();
            }

            if (msgInfo.MeteoType == MeteoType.Taf)
            {
                // Выкидывание всех сообщений TAF кроме текущего, который был последним отправлен
                var currentSendTimeStamp = messagesList.Max(msg => msg.SendTimeStamp);
                // Every TAF that shares the latest SendTimeStamp survives, so a batch sent
                // together stays intact; e.g. send times 10:00, 10:00 and 09:00 leave the two
                // 10:00 messages.
                messagesList = messagesList.Where(msg => msg.SendTimeStamp == currentSendTimeStamp).ToList();
            }

            // Фильтрация активных сообщений по типу
            if (msgInfo.TypeIdentifierStr != null)
            {
                // Plain case-sensitive substring test on the full text.
                messagesList = messagesList.Where(msg => msg.Text.Contains(msgInfo.TypeIdentifierStr)).ToList();
            }
            
            // Фильтрация предупреждений о сдвиге ветра по подтипу OBS или FCST
            if (msgInfo.MeteoType == MeteoType.WindShiftWarning)
            {
                // Any other subtype leaves the list unfiltered. MsgSubType is dereferenced here,
                // so it must be set for wind shift warnings.
                if (msgInfo.MsgSubType.Equals("OBS"))
                {
                    // OBS is recognised by "VALID TL" and FCST by the word "FCST". Both are
                    // searched in TextWithoutSeparators rather than in Text.
                    messagesList = messagesList.Where(msg => msg.TextWithoutSeparators.Contains("VALID TL")).ToList();
                }
                else if (msgInfo.MsgSubType.Equals("FCST"))
                {
                    messagesList = messagesList.Where(msg => msg.TextWithoutSeparators.Contains("FCST")).ToList();
                }
            }

            return messagesList;
        }
        
        /// <summary>
        /// For TAF, keeps only messages whose FullType, trimmed and upper-cased, starts with the
        /// Cyrillic letter Ф; a null or empty FullType excludes the message. Other types get the
        /// same list instance back unchanged.
        /// </summary>
        public static List<Msg> FilterForeignMessages(List<Msg> messages, MessageInfo msgInfo)
        {
            if (msgInfo.MeteoType == MeteoType.Taf)
            {
                return messages.Where(x => !string.IsNullOrEmpty(x.FullType) && x.FullType.ToUpper().Trim().StartsWith("Ф")).ToList();
            }

            return messages;
        }
        
        /// <summary>
        /// Looks only at messages with the same UnimasKey and validity strings as selectedMsg.
        /// Returns the earliest-ranked mark found in any of their texts, or an empty string when
        /// none is found. The mark set and the extra filtering depend on the Type of the list's
        /// first message, not on selectedMsg.
        /// </summary>
        public static string GetAmdActualMark(List<Msg> messagesList, Msg selectedMsg)
        {
            if (messagesList == null || messagesList.Count == 0)
            {
                return string.Empty;
            }
            var actualMessages = messagesList.Where(msg => msg.UnimasKey == selectedMsg.UnimasKey &&
                                                     msg.ValidFromStr == selectedMsg.ValidFromStr &&
                                                     msg.ValidToStr == selectedMsg.ValidToStr).ToList();

            // Для FA метки AMD AAC -> AMD AAB -> AMD AAA, для остальных AMD ААЦ -> AMD ААБ -> AMD ААА;
            // для FT и FC учитываются только сообщения TAF AMD

            var marks = "ААЦ|ААБ|ААА|".Split('|');
            // Split leaves an empty fourth entry, so indexes run 0 to 3, and 3 also means "nothing
            // found". Because the test needs i < amdMarkPriority, the empty string at index 3 can
            // never be chosen, even though every text contains it.
            var amdMarkPriority = 3;
            var msgType = messagesList.FirstOrDefault()?.Type;
            switch (msgType)
            {
                case "FA":
                    // Type FA uses Latin letters; every other type uses the Cyrillic marks set
                    // above.
                    marks = "AAC|AAB|AAA|".Split('|');
                    break;
                case "FT":
                case "FC":
                    // For FT and FC, only texts containing "TAF AMD " take part in the search.
                    actualMessages = actualMessages.Where(ms => ms.Text.Contains("TAF AMD ")).ToList();
                    break;
            }

            foreach (var msg in actualMessages)
            {
                for (int i = 0; i < marks.Length; i++)
                {
                    // The lower index wins. If one message holds ААА and another ААБ, the priority
                    // drops to 1 and ААБ is returned; ААЦ would give 0.
                    if (msg.Text.Contains(marks[i]) && i < amdMarkPriority)
                    {
                        amdMarkPriority = i;
                    }
                }
            }

            if (amdMarkPriority != 3)
            {
                return marks[amdMarkPriority];
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns 0 for types outside SIGMET, AIRMET, aerodrome warning and wind shift warning.
        /// HasFlag on their combined value is true only when every bit of meteoType lies within
        /// that set. Otherwise it returns 1 when the selected message was sent the day before
        /// today, or one more than the highest MessageNumber parsed from the list.
        /// </summary>
        public static int GetActualMsgNumber(IEnumerable<Msg> messagesList, MeteoType meteoType, Msg selectedMsg)
        {
            int actualNumber = 0;

            if ((MeteoType.Sigmet | MeteoType.Airmet | MeteoType.AerodromeWarning | MeteoType.WindShiftWarning).HasFlag(meteoType))
            {
                // Compares day-of-month only. A message sent on the 14th gives 15 after
                // AddDays(1), which matches when today is the 15th, so numbering restarts at 1. A
                // null SendTimeStamp goes to the parsing branch.
                if (selectedMsg.SendTimeStamp.HasValue && selectedMsg.SendTimeStamp.Value.AddDays(1).Day == DateTime.UtcNow.Day)
                {
                    actualNumber = 1;
                }
                else
                {
                    // If a parse result is not an ISpecificForecast, the exception is swallowed
                    // and the highest number reached so far is returned without the increment.
                    try
                    {
                        var parser = MainWindowPresenter.GetParserByMeteoType(meteoType);

                        // Select is lazy, so each parse and cast runs inside the foreach below,
                        // and a cast failure is raised there.
                        var parseResults = messagesList.Select(msg => (ISpecificForecast)parser.Parse(msg.Text));
                        foreach (var parseResult in parseResults)
                        {
                            // A single message that fails to parse makes the whole result 0.
                            if (parseResult == null)
                                return 0;
                            if (int.Parse(parseResult.MessageNumber) > actualNumber)
                            {
                                actualNumber = int.Parse(parseResult.MessageNumber);
                            }
                        }
                        // E.g. parsed numbers 2, 5 and 3 give a maximum of 5 and a result of 6; an
                        // empty list gives 1.
                        actualNumber++;
                    }
                    catch (InvalidCastException)
                    {
                    }
                }
            }

            return actualNumber;
        }

        /// <summary>
        /// Each CNL message is parsed with the parser for meteoType. When the parse names a
        /// cancelled number, messages matching that number are removed, along with the CNL message
        /// itself (matched by Id). For types other than SIGMET, aerodrome warning and wind shift
        /// warning, the list passes through unchanged even if it contains CNL.
        /// </summary>
        private static List<Msg> ExcludeCancelMessages(List<Msg> messagesList, MeteoType meteoType)
        {
            // Выкидывание сообщений с меткой CNL

            if (!messagesList.Any(msg => msg.Text.Contains("CNL")))
            {
                // Without any CNL text, no parser is fetched and the same list instance is
                // returned.
                return messagesList;
            }

            var resultMessagesList = messagesList;
            var parser = MainWindowPresenter.GetParserByMeteoType(meteoType);
            // Loops over a separate snapshot of the CNL messages, so the removals below do not
            // disturb the iteration.
            foreach (var msg in messagesList.Select(msg => msg).Where(msg => msg.Text.Contains("CNL")).ToList())
            {
                switch (meteoType)
                {
                    case MeteoType.Sigmet:
                        {
                            var resultSigmet = (SigmetResultParser)parser.Parse(msg.Text);
                            if (!string.IsNullOrEmpty(resultSigmet.CancelMessageNumber))
                            {
                                // Where(...).ToList() builds a new list before RemoveAll runs, so
                                // the caller's list is not mutated. A cancel number of 3 removes
                                // every text containing "SIGMET 3 VALID".
                                resultMessagesList = resultMessagesList.Where(message =>
                                        !message.Text.Contains("SIGMET " + resultSigmet.CancelMessageNumber + " VALID"))
                                    .ToList();
                                resultMessagesList.RemoveAll(x => x.Id == msg.Id);
                            }

                            break;
                        }
                    case MeteoType.AerodromeWarning:
                        {
                            var resultAdWrng = (AerodromeWarnings.AerodromeWarningsParserResult)parser.Parse(msg.Text);
                            if (!string.IsNullOrEmpty(resultAdWrng.CancelMessageNumber))
                            {
                                // Aerodrome warnings are matched by ICAO index, the "AD WRNG"
                                // marker and the cancelled number; wind shift warnings below use
                                // "WS WRNG" in the same way.
                                resultMessagesList = resultMessagesList.Where(message =>
                                        !message.Text.Contains(resultAdWrng.IndexIcao + " AD WRNG " + resultAdWrng.CancelMessageNumber))
                                    .ToList();
                                resultMessagesList.RemoveAll(x => x.Id == msg.Id);
                            }

                            break;
                        }
                    case MeteoType.WindShiftWarning:
                        {
                            var resultWsWrng = (WindShiftWarnings.WindShiftWarningParserResult)parser.Parse(msg.Text);
                            if (!string.IsNullOrEmpty(resultWsWrng.CancelMessageNumber))
                            {
                                resultMessagesList = resultMessagesList.Where(message =>
                                        !message.Text.Contains(resultWsWrng.IndexIcao + " WS WRNG " + resultWsWrng.CancelMessageNumber))
                                    .ToList();
                                resultMessagesList.RemoveAll(x => x.Id == msg.Id);
                            }

                            break;
                        }
                }
            }

            return resultMessagesList;
        }

        /// <summary>
        /// The address is the first "U" followed by three word characters in the template. The
        /// window runs from one day back up to now (UTC), and the type string comes from settings
        /// or from fixed codes chosen per MeteoType. A MeteoType not handled here leaves type
        /// empty, which makes the caller skip the query.
        /// </summary>
        private static QueryParameters GetQueryParameters(string templateText, MessageInfo msgInfo)
        {
            var type = string.Empty;
            var addresses =
                System.Text.RegularExpressions.Regex.Match(templateText, @"(U\w\w\w)",
                    System.Text.RegularExpressions.RegexOptions.Compiled).Groups[0].Value;

            var FilterText = string.Empty;
            var dateTo = DateTime.UtcNow;
            var dateFrom = dateTo.AddDays(-1);
            switch (msgInfo.MeteoType)
            {
                case MeteoType.Metar:
                    type = msgInfo.MsgType switch
                    {
                        "METAR" => "SA",
                        "METAR COR" => "SA",
                        "SPECI" => Properties.Settings.Default.SpeciTypes ?? "",
                        "SPECI COR" => Properties.Settings.Default.SpeciTypes ?? "",
                        _ => type
                    };
                    
                    // METAR looks back only 30 minutes instead of a day.
                    dateFrom = dateTo.AddMinutes(-30);
                    break;
                case MeteoType.Taf:
                    type = Properties.Settings.Default.TafTypes ?? "";
                    break;
                case MeteoType.Sigmet:
                    type = Properties.Settings.Default.SigmetTypes ?? "";
                    if (templateText.Contains(@"WS")) // Прогноз сдвига ветра, подмножество сигметов
                    {
                        type = @"WS";
                    }
                    // WV is checked after WS, so a template containing both queries WV.
                    if (templateText.Contains(@"WV")) // Пепел, подмножество сигметов
                    {
                        type = @"WV";
                    }
                    break;
                case MeteoType.Airmet:
                    type = Properties.Settings.Default.AirmetTypes ?? "";
                    break;
                case MeteoType.Gamet:
                    var firIndex = templateText.IndexOf("FARA", StringComparison.Ordinal);
                    // A template without "FARA", or with fewer than ten characters from it onward,
                    // shows a warning but still goes ahead with the regex address.
                    if (firIndex == -1 || templateText.Length < firIndex + 10)
                    {
                        TopMostMessageBox.Show(@"Проверьте правильность написания шаблона", @"Некорректный шаблон",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                    else
                    {
                        var icao = templateText.Substring(firIndex, 10);
                        if (icao.Contains(" "))
                        {
                            // If the ten characters contain a space, up to eleven are taken and
                            // the spaces removed; e.g. "FARA X1234Y" becomes "FARAX1234Y".
                            icao = templateText.Substring(firIndex, Math.Min(11, templateText.Length - firIndex)).Replace(" ", string.Empty);
                        }
                        addresses = icao;
                    }
                    type = Properties.Settings.Default.GametTypes ?? "";
                    break;
                case MeteoType.AerodromeWarning:
                    type = @"WB";
                    break;
                case MeteoType.WindShiftWarning:
                    if (templateText.Contains("FCST"))
                    {
                        FilterText = "FCST";
                    }

                    // OBS is tested second, so it wins when both words appear.
                    if (templateText.Contains("OBS"))
                    {
                        FilterText = "OBS";
                    }

                    type = @"WG";
                    break;
            }

            return new QueryParameters
            {
                Types = type,
                Addresses = addresses,
                FilterText = FilterText,
                DateFrom = dateFrom,
                DateTo = dateTo,
                IncludeFirstLine = false,
                Amount = -1,
                IsGlobalArchiveMode = true,
                IsIncludeRemoved = false
            };
        }
    }
}
