/*
 * Builds the New Message menu from template files, opens template-based message tabs after looking
 * up active messages and sequence numbers, processes incoming messages, and checks and sends
 * outgoing ones. The wait-form helpers share one pattern: each records whether the splash was
 * already shown, shows it if not, and on exit either restores the default description or closes
 * it. This lets them run inside CreateMsg without closing its wait form. Incoming messages enter
 * through ProcessAddMessage as a three-item array that AddMessage later unpacks. Outgoing texts
 * from SendMessage and the file-watcher handler are both rejected when their KOI8-R form exceeds
 * MaxMessageBytes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using AbstractParser.Enums;
using ClientSocketGUI.Extensions;
using ClientSocketGUI.MainForm.Presenter;
using ClientSocketGUI.MainForm.View;
using ClientSocketGUI.Model;
using ClientSocketGUI.Properties;
using ClientSocketGUI.Services;
using ClientSocketGUI.UserControls;
using ClientSocketGUI.Utils;
using ClientSocketGUI.WebService;
using ClientSocketGUI.Windows;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;
using Meteo.Application.Logic;
using Meteo.Application.Utils;
using Meteo.Common.UnimasClient;
using Meteo.Common.UnimasClient.Logic;
using Meteo.Common.UnimasClient.Model;
using Meteo.Domain.Model;

namespace ClientSocketGUI
{
    public partial class MainWindow : XtraForm, IMainWindow
    {
        private void LoadMessageTemplates()
        {
            // Clearing first lets this method be called again to rebuild the menu without
            // duplicating entries.
            barMenuNewMessage.ItemLinks.Clear();
            List<MsgTemplateDto2> msgTemplatesList;
            try
            {
                msgTemplatesList = InputOutputFilesHelper.LoadMessageTemplatesList();
            }
            catch (IOException ioe)
            {
                // When the list file cannot be read, the menu is left empty and no template files
                // are opened.
                TopMostMessageBox.Show(ioe.Message, "Отсутствует файл шаблонов");
                return;
            }

            var error = false;
            // Template XML files are resolved relative to the root folder joined with the
            // templates subfolder from settings.
            var templateFolder = Path.Combine(Properties.Settings.Default.RoolFolder, Properties.Settings.Default.TemplatesFolder);
            // Only non-category entries that sit under some parent have a file to load; top-level
            // entries and categories are only menu structure.
            foreach(var template in msgTemplatesList.Where(x => x.ParentId != null && x.ParentId != 0 && x.IsCategory == false))
            {
                try
                {
                    using var fs = new FileStream(Path.Combine(templateFolder, template.FileName), FileMode.Open, FileAccess.Read, FileShare.Read);
                    // Template files are read as UTF-16 (Encoding.Unicode), so a file saved in
                    // another encoding fails to deserialize and is counted as an error below.
                    using var sr = new StreamReader(fs, Encoding.Unicode);
                    template.MsgTemplate = XmlSerializeHelper.Deserialize<MsgTemplate>(sr.ReadToEnd());
                }
                catch (Exception ex)
                {
                    // A failed template does not stop the loop; the flag gathers all failures into
                    // the single message box below, and GetTemplateCategorySubItem later skips
                    // templates whose MsgTemplate is null.
                    error = true;
                    Trace.TraceError($"Ошибка загрузки шаблона: {template.FileName}. Ошибка: {ex}.");
                }
            }

            if (error)
            {
                TopMostMessageBox.Show("При загрузке шаблонов возникли ошибки. Не все шаблоны были загружены.", Constants.FormTitle);
            }
            // Each top-level category becomes its own submenu, in ascending Order, built
            // recursively from its children.
            foreach (var templateCategoryItem in msgTemplatesList.Where(x => x.IsCategory && x.ParentId is null or 0).OrderBy(x => x.Order))
            {
                var templateCategorySubItem = GetTemplateCategorySubItem(msgTemplatesList, templateCategoryItem);
                barMenuNewMessage.AddItem(templateCategorySubItem);
            }
            // The top-level entry with Id 1 and no template is not shown as a submenu; its
            // children are lifted straight into the top level of the New Message menu.
            foreach (var template in msgTemplatesList.Where(x => (x.ParentId == null || x.ParentId == 0) && x.MsgTemplate == null && x.Id == 1))
            {
                foreach(BarItemLink submenuItem in GetTemplateCategorySubItem(msgTemplatesList, template).ItemLinks)
                {
                    // The links belong to a temporary submenu, so only their items are re-added
                    // here.
                    barMenuNewMessage.AddItem(submenuItem.Item);
                }
            }

        }

        /// <summary>
        /// Builds one submenu level for categoryItem, captioned with its FileName, from every entry
        /// whose ParentId equals the category's Id, in ascending Order. Child categories recurse
        /// into nested submenus, so the depth of the menu follows the depth of the ParentId links.
        /// </summary>
        private BarSubItem GetTemplateCategorySubItem(IEnumerable<MsgTemplateDto2> templates, MsgTemplateDto2 categoryItem)
        {
            var templateCategorySubItem = new BarSubItem(barManager, categoryItem.FileName);
            var templateOrMenuCategoryItems = templates.Where(x => x.ParentId == categoryItem.Id).OrderBy(x => x.Order).ToList();
            foreach (var templateOrMenuCategoryItem in templateOrMenuCategoryItems)
            {
                if (templateOrMenuCategoryItem.IsCategory)
                {
                    var deeperTemplateCategorySubItem = GetTemplateCategorySubItem(templates, templateOrMenuCategoryItem);
                    templateCategorySubItem.AddItem(deeperTemplateCategorySubItem);
                }
                else if (templateOrMenuCategoryItem.MsgTemplate == null)
                {
                    // A template whose file failed to load has a null MsgTemplate and gets no menu
                    // button, only a warning in the trace log.
                    Trace.TraceWarning($"Template { templateOrMenuCategoryItem.FileName } was not loaded correctly. Skip during adding to menu.");
                }
                else
                {
                    // The whole DTO is stored in Tag because CreateMsg reads the template back
                    // from the clicked item's Tag.
                    var menuItem = new BarButtonItem
                    {
                        Caption = templateOrMenuCategoryItem.MsgTemplate.Name,
                        Tag = templateOrMenuCategoryItem
                    };
                    menuItem.ItemClick += CreateMsg;
                    xtraTabControlMain.BeginUpdate();
                    templateCategorySubItem.AddItem(menuItem);
                    xtraTabControlMain.EndUpdate();
                }
            }

            return templateCategorySubItem;
        }

        /// <summary>
        /// Opens a new editor tab for the clicked template. Ordinary messages first get the active
        /// and saved messages for their stations and a sequence number. Correction messages are
        /// instead filled from the message they correct. The wait form opened here is closed in the
        /// finally block on every path, including early return and exceptions.
        /// </summary>
        private async void CreateMsg(object sender, ItemClickEventArgs eventArgs)
        {
            splashScreenManager.ShowWaitForm();
            try
            {
                var msgTemplate = (MsgTemplateDto2)eventArgs.Item.Tag;
                var messageEditControl = 
                    new MessageEditUserControl(msgTemplate.MsgTemplate);
                // Template text is passed through ProcessSpecificCases before any database lookup,
                // so the lookups below see the processed text.
                messageEditControl.RichTextEdit.Text = MessageInfo.ProcessSpecificCases(messageEditControl.RichTextEdit.Text);

                var isCorrectionMessage = MainFormUtils.IsCorrectionMessage(messageEditControl.EditableObject.Template);
                if (!isCorrectionMessage)
                {
                    var msgInfo = new MessageInfo(messageEditControl.RichTextEdit.Text, false);
                    // The wait form is already visible here, so AllMessagesInDatabase only changes
                    // its description and leaves it open.
                    var resultMessages = DatabaseQueryHandler.GetActiveMessages(await AllMessagesInDatabase(msgInfo, messageEditControl.RichTextEdit.Text), msgInfo);
                    resultMessages = DatabaseQueryHandler.FilterForeignMessages(resultMessages, msgInfo);
                    var savedMsg = LoadSavedMsg(messageEditControl, false);
                    // The user is only asked about existing messages when the server returned
                    // active ones or a locally saved draft exists.
                    if (resultMessages.Count > 0 || savedMsg.Length > 0)
                    {
                        // The wait form is closed while HandleSavedMessage runs so its dialogs are
                        // not hidden behind the splash, then shown again for the remaining steps.
                        splashScreenManager.CloseWaitForm();
                        MainFormUtils.HandleSavedMessage(
                                                        messageEditControl,
                                                        resultMessages,
                                                        savedMsg,
                                                        msgTemplate.MsgTemplate);
                        splashScreenManager.ShowWaitForm();
                    }

                    // Errors from the sequence-number request are shown inside
                    // HandleCallUpdateMessage and not rethrown, so the tab still opens.
                    await HandleCallUpdateMessage(messageEditControl);
                }

                // The tab is added to the control before the correction lookup because that lookup
                // passes the control's parent tab to OnSendRequest and may remove the last tab.
                var tabPage = new XtraTabPage
                {
                    Text = messageEditControl.EditableObject.Name
                };
                tabPage.Controls.Add(messageEditControl);

                xtraTabControlMain.TabPages.Add(tabPage);
                SetEventsForScintilla(messageEditControl.RichTextEdit);

                if (isCorrectionMessage)
                {
                    var templateText = messageEditControl.RichTextEdit.Text;
                    // The editor is cleared so the template text does not stay visible during the
                    // lookup; HandleCallUpdateCorAndCancelMessage puts it back on the paths that
                    // do not fill the editor.
                    messageEditControl.RichTextEdit.Text = string.Empty;
                    await HandleCallUpdateCorAndCancelMessage(messageEditControl, templateText);
                }

                // HandleCallUpdateCorAndCancelMessage removes the last tab when no active message
                // is found, so this tab may already be gone; its empty text is then not parsed into
                // the error list of the tab shown. This check, and the removal itself, rely on the
                // new tab having been added last.
                if (!xtraTabControlMain.TabPages.Contains(tabPage))
                {
                    return;
                }

                SelectTabPage(tabPage);

                // The text-changed handler is called directly with null event arguments to run its
                // processing once for the initial text.
                TextChangedRichTextEdit(messageEditControl.RichTextEdit, null);
                messageEditControl.RichTextEdit.SelectionStart = messageEditControl.RichTextEdit.Text.Length;
                await ParseMessage(messageEditControl);
            }
            finally
            {
                if (splashScreenManager.IsSplashFormVisible)
                {
                    // в случае возникновении ошибки, закрываем окно
                    splashScreenManager.CloseWaitForm();
                }
            }
        }

        /// <summary>
        /// Fetches the messages matching msgInfo from the server, with the wait form showing a
        /// fetching description while the request runs. If the splash was already open, it is left
        /// open with the default description restored; otherwise it is closed again. The result
        /// goes unfiltered to the caller, which applies the active-message and foreign-message
        /// filters.
        /// </summary>
        private async Task<List<Msg>> AllMessagesInDatabase(MessageInfo msgInfo, string text)
        {
            var wasSplashFormVisible = splashScreenManager.IsSplashFormVisible;
            if (!wasSplashFormVisible)
            {
                splashScreenManager.ShowWaitForm();
            }

            splashScreenManager.SetWaitFormDescription("Получение сообщений с сервера...");

            try
            {
                return await DatabaseQueryHandler.GetMessagesListFromDatabase(_webApiClient, msgInfo, text);
            }
            finally
            {
                if (wasSplashFormVisible)
                {
                    splashScreenManager.SetWaitFormDescription(SplashFormDefaultDescription);
                }
                else
                {
                    splashScreenManager.CloseWaitForm();
                }
            }
        }

        /// <summary>
        /// Asks the presenter for the next sequence number of the editor text in Actualization
        /// mode, limited by the configured maximum validity in hours, and writes it into the
        /// editor. Nothing happens for a null control or empty text. Server errors and other errors
        /// each get their own message box and are not rethrown.
        /// </summary>
        private async Task HandleCallUpdateMessage(MessageEditUserControl messageEditControl)
        {
            if (messageEditControl == null || messageEditControl.RichTextEdit.Text.Length == 0) return;

            var wasSplashFormVisible = splashScreenManager.IsSplashFormVisible;
            if (!wasSplashFormVisible)
            {
                splashScreenManager.ShowWaitForm();
            }
            splashScreenManager.SetWaitFormDescription("Определение порядкового номера ...");

            try
            {
                var result = await Presenter.UpdateMessageNumber(
                            new MessageEventArgs(
                                                messageEditControl.RichTextEdit.Text,
                                                 messageEditControl.MeteoType,
                                                 ParseMode.Actualization),
                                                 Settings.Default.MaxMsgValidDurationInHours);
                // A null result means no number was found, and the editor text is left unchanged.
                if (result != null)
                {
                    // Получен порядковый номер сообщения
                    MainFormUtils.UpdateMessageNumber(result.Item1, result.Item2, messageEditControl);
                }
            }
            catch (WebApiClientException wace)
            {
                TopMostMessageBox.Show($"Произошла ошибка при попытке доступа к серверу для обновления номера сообщения, текст ошибки : {wace.Message}.");
            }
            catch (Exception ex)
            {
                {
                    TopMostMessageBox.Show($"При попытке обновить номер сообщения произошла ошибка: {ex.Message}.");
                }
            }
            finally
            {
                if (wasSplashFormVisible)
                {
                    splashScreenManager.SetWaitFormDescription(SplashFormDefaultDescription);
                }
                else
                {
                    splashScreenManager.CloseWaitForm();
                }
            }
        }

        /// <summary>
        /// Loads the message that a correction or cancel template refers to and hands it to
        /// OnSendRequest together with the tab that holds the editor. The template text is restored
        /// into the editor only on the paths that reach the last line. Those are the TAF and METAR
        /// cases, a thrown error, and none of the default-branch paths, because its return skips
        /// that line. The finally block still runs CloseSpinnerPopup on that return.
        /// </summary>
        private async Task HandleCallUpdateCorAndCancelMessage(
            MessageEditUserControl messageEditControl,
            string templateText)
        {
            // Сохраняем значение (видна ли была заставка)
            // Чтобы после окончания загрузки выставить в соответствии с тем как было.
            var wasSplashScreenVisible = splashScreenManager.IsSplashFormVisible;
            if (!wasSplashScreenVisible)
            {
                splashScreenManager.ShowWaitForm();
            }

            try
            {
                try
                {
                    // The second argument marks this MessageInfo as built for a correction lookup,
                    // unlike the one built in CreateMsg.
                    MessageInfo msgInfo = new MessageInfo(templateText, true);
                    // The editor's meteo type is taken from the parsed template before the switch,
                    // so it is set on every branch.
                    messageEditControl.MeteoType = msgInfo.MeteoType;
                    switch (msgInfo.MeteoType)
                    {
                        // A TAF template with no COR, AMD or CNL cannot name a message to
                        // correct; TAF corrections and amendments go to the lookup below.
                        case MeteoType.Taf when msgInfo.MsgType.Length == 0:
                            TopMostMessageBox.Show(
                                @"Невозможно найти сообщение по заданным параметрам. Проверьте правильность шаблона.");
                            break;
                        // METAR templates marked FCST or OBS need no lookup; control falls through
                        // to restoring the template text.
                        case MeteoType.Metar when msgInfo.MsgType.Contains("FCST") || msgInfo.MsgType.Contains("OBS"):
                            break;
                        default:
                            // Both the full server list and the filtered active list are kept,
                            // because OnSendRequest receives each of them.
                            var messagesFromDatabase = await DatabaseQueryHandler.GetMessagesListFromDatabase(_webApiClient, msgInfo, templateText);
                            var res = DatabaseQueryHandler.GetActiveMessages(messagesFromDatabase, msgInfo);
                            res = DatabaseQueryHandler.FilterForeignMessages(res, msgInfo);

                            if (!res.Any())
                            {
                                this.InvokeEx(__ => TopMostMessageBox.Show("Не найдены действующие на момент времени UTC " +
                                    $"{DateTime.UtcNow} сообщения " + msgInfo.MeteoTypeAsString + " для " + msgInfo.IcaoAddresses + " ",
                                    @"Результат запроса"));
                                // This removes the last tab, which is the one CreateMsg just
                                // added; CreateMsg then sees that its tab is gone and stops before
                                // parsing.
                                xtraTabControlMain.TabPages.Remove(xtraTabControlMain.TabPages.LastOrDefault());
                            }
                            else
                            {
                                // The cast requires the edit control's direct parent to be an
                                // XtraTabPage, as CreateMsg arranges before calling this method.
                                OnSendRequest(
                                              messagesFromDatabase,
                                              res,
                                              msgInfo,
                                              templateText,
                                              (XtraTabPage)messageEditControl.Parent);
                            }

                            return;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the lookup is reported here and not rethrown, so the method
                    // goes on to restore the template text.
                    TopMostMessageBox.Show("При попытке загрузить сообщения произошла ошибка: " + ex.Message, @"Ошибка загрузки", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                CloseSpinnerPopup(wasSplashScreenVisible);
            }
            // Если ошибки вовремя запроса, то отображаем введенный пользователем текст.
            messageEditControl.RichTextEdit.Text = templateText;
        }

        /// <summary>
        /// A failed load of the forecasters list is only traced; no message is shown and _users
        /// keeps its previous value.
        /// </summary>
        private void LoadUsersList()
        { 
            try
            {
                _users = InputOutputFilesHelper.LoadUsersList();
            }
            catch (Exception e)
            {
                Trace.TraceError($"Ошибка загрузки файла списка синоптиков: {e}");
            }
        }

        private void LoadVipTemplates()
        {
            try
            {
                // On failure the field keeps its previous value, and the user is told with a
                // message box as well as the trace log.
                _vipTemplates = InputOutputFilesHelper.LoadVipTemplates();
            }
            catch (Exception e)
            {
                Trace.TraceError($"Ошибка загрузки файла шаблонов VIP-сообщений: {e}");
                TopMostMessageBox.Show(@"Ошибка загрузки файла шаблонов VIP-сообщений.", Constants.FormTitle);
            }
        }

        private void LoadWarepTemplates()
        {
            try
            {
                _warepTemplates = InputOutputFilesHelper.LoadWarepTemplates();
            }
            catch (Exception e)
            {
                Trace.TraceError($"Ошибка загрузки файла шаблонов WAREP-сообщений: {e}");
                TopMostMessageBox.Show(@"Ошибка загрузки файла шаблонов WAREP-сообщений.", Constants.FormTitle);
            }
        }

        private void LoadhWarepStationIndexTemplates()
        {
            try
            {
                // The loaded replacements are stored in a static member of WarepParser, so they
                // apply to every use of that parser.
                WarepParser.WarepStationIndexTemplates = InputOutputFilesHelper.LoadWarepStationIndexTemplates();
            }
            catch (Exception e)
            {
                Trace.TraceError($"Ошибка загрузки файла списка замен индексов WAREP: {e}");
                TopMostMessageBox.Show(@"Ошибка загрузки файла списка замен индексов WAREP.", Constants.FormTitle);
            }
        }

        /// <summary>
        /// Only queues the message; the array order (message, raw bytes, direction) must match the
        /// casts in AddMessage.
        /// </summary>
        private void ProcessAddMessage(IpMsg ipMsg, byte[] incomingMessageBytes, MessageDirection direction)
        {
            _receivedObjects.Enqueue(new object[] { ipMsg, incomingMessageBytes, direction });
        }

        /// <summary>
        /// Turns one queued array into a stored message. It decodes the message, cuts map messages
        /// down to their header, sets the VIP and WAREP flags and plays the arrival sound. It then
        /// archives the message to XML and queues it for the message grids. A message that fails
        /// decoding or map trimming is traced and dropped before any of the later steps.
        /// </summary>
        private void AddMessage(object parameters)
        {
            var parametersArr = parameters as object[];
            var ipMsg = (IpMsg)parametersArr[0];
            var incomingMessageBytes = (byte[])parametersArr[1];
            var direction = (MessageDirection)parametersArr[2];
            Meteo.Common.UnimasClient.Model.Message message;

            try
            {
                message = MessageProcessor.ProcessIncomingMsg
                    (ipMsg, incomingMessageBytes, Settings.Default.UnimasIpAddress, direction);
            }
            catch (Exception ex)
            {
                Trace.TraceError($"Ошибка при получении сообщения: {ex}");
                return;
            }

            // The setting is a semicolon-separated list, and each entry is compared with the key's
            // first character, so only single-character entries can match.
            var arrayOfExcludedStarts = Settings.Default.MapKeyStartWith.Split(new[] { ';' });
            var firstLetterOfKey = message.Key[0].ToString();

            try
            {
                if (arrayOfExcludedStarts.Contains(firstLetterOfKey))
                {
                    // For a map, only the first line is kept as the header, the map note is
                    // appended, and FullText is emptied. For example "HDR\r\nDATA..." becomes
                    // "HDR\n\nMap was received".
                    string[] linesArray = message.Text.Split(new char[] { '\n' });

                    // trim end of each line
                    linesArray = linesArray.Select(x => x.Trim('\r')).ToArray();

                    message.Text = String.Join("\n", linesArray.Take(1));
                    message.Text += "\n\nMap was received";
                    message.FullText = String.Empty;
                    Trace.TraceWarning($"Incoming message with key {message.Key} is map.");
                }
            }
            catch(Exception)
            {
                Trace.TraceWarning($"Incoming message with key {message.Key} is map. Header cannot be excluded. Do not process.");
                return;
            }

            // Every processed message, incoming or outgoing, starts unread.
            message.IsRead = false;
            foreach (var vipTemplate in _vipTemplates)
            {
                var matches = false;
                try
                {
                    // An invalid VIP expression is traced and treated as no match, so one bad
                    // template does not stop the others from being checked.
                    matches = Regex.IsMatch(message.Text, vipTemplate.Expression);
                }
                catch(Exception ex)
                {
                    Trace.TraceWarning($"Шаблон: {vipTemplate.Name}. Ошибка при создании регулярного выражения для VIP-сообщения: {ex}.");
                }

                // Only incoming messages can be VIP; the first matching template wins and its own
                // sound is played instead of the default one.
                if ((message.MessageDirection == MessageDirection.In) && matches)
                {
                    message.IsVip = true;
                    SoundHelper.PlaySound(vipTemplate.SoundFilePath);
                    break;
                }
            }

            // The default arrival sound plays only for incoming messages that matched no VIP
            // template, so each incoming message plays exactly one sound.
            if (!message.IsVip && message.MessageDirection == MessageDirection.In)
            {
                SoundHelper.PlaySound(Settings.Default.MsgSoundFile);
            }

            // Unlike the VIP loop there is no break: every WAREP template is tried, and any single
            // match on an incoming message sets the flag.
            foreach (var warepTemplate in _warepTemplates)
            {
                var matches = false;
                try
                {
                    matches = Regex.IsMatch(message.Text, warepTemplate.Expression);
                }
                catch(Exception ex)
                {
                    Trace.TraceWarning($"Шаблон: {warepTemplate.Name}. Ошибка при создании регулярного выражения для WAREP-сообщения: {ex}.");
                }

                if (matches && (message.MessageDirection == MessageDirection.In))
                {
                    message.IsWarep = true;
                }
            }

            // The message is archived before it is queued, so it is written to XML even if the
            // grids never show it.
            InputOutputFilesHelper.SerializeMessageToXml(message);
            messageGridsPanelControl.Messages.Enqueue(message);
        }

        private void SendMsgFromStack()
        {
            // Messages are sent in stack order, so the most recently pushed one goes first.
            while (_sendMsgStack.Count > 0)
            {
                var sendedValue = _sendMsgStack.Peek();
                // Peek before send and pop after: if SendMessage throws, the message stays on top
                // of the stack and the loop ends with the remaining messages still queued.
                _unimasClient.SendMessage(sendedValue);
                _sendMsgStack.Pop();

                // Обновляем грид
                messageGridsPanelControl.RefreshQueueGrid(_sendMsgStack.Select(x => x.Item2));
            }
        }

        /// <summary>
        /// Sends a prepared text from the watched folder. It goes through the prepared-message
        /// processor but skips the editor-side checks, confirmation and saving that SendMessage
        /// performs; only the size limit applies.
        /// </summary>
        private void _fileSystemWatcherService_MessageSend(string text)
        {
            Tuple<IpMsg, string, string> processedMsg = MessageProcessor.ProcessOutcomingPreparedMsg(text,
                new UnimasConfigurationModel(Settings.Default.UnimasIpAddress, Settings.Default.UnimasPort,
                    Settings.Default.UnimasTimeout));

            // KOI8-R uses one byte per character, so the limit is in effect a character limit on
            // the processed text.
            var msgBytesCount = Encoding.GetEncoding("KOI8-R").GetBytes(processedMsg.Item2).Length;
            if (msgBytesCount > MaxMessageBytes)
            {
                TopMostMessageBox.Show(
                    @"Длина сообщения превышает максимально допустимую. Сообщение не может быть отправлено.",
                    @"Длинное сообщение");
                return;
            }

            SendMessageToUnimas(
                new Tuple<IpMsg, string>(processedMsg.Item1, processedMsg.Item2));
        }

        /// <summary>
        /// Sends the current editor text. The text is cleaned and given current date-times and a
        /// ZCZC line, then checked for size, parse and date errors, chronology and duplicates. The
        /// user confirms before it is saved and sent. Errors found by the checks are shown as a
        /// warning but do not block the confirmation dialog. On every path past the size check, the
        /// editor ends up showing the processed text without the ZCZC line.
        /// </summary>
        private async Task SendMessage()
        {
            var errors = new List<string>();

            var editControl = GetCurrentMessageEditUserControl();
            string messageText = editControl.RichTextEdit.Text;

            if (messageText.Length == 0)
            {
                TopMostMessageBox.Show(@"Нельзя отправить пустой текст", @"Внимание", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return;
            }

            // The user can stop here when the editor already reports errors; nothing is changed in
            // that case.
            if (DoUserWantToStopIfMsgContainsErrors())
            {
                return;
            }

            // Underscores are removed from the whole text before any other processing.
            messageText = messageText.Replace("_", string.Empty);

            if (messageText.Contains("SIGMET"))
            {
                var lines = messageText.Split(new[] { '\n' });
                var linesList = new List<string>();

                foreach (var line in lines)
                {
                    if (line.Contains("SIGMET"))
                    {
                        // String.Replace handles non-overlapping pairs in one pass, so a run of
                        // spaces is only halved. For example three spaces become two and four
                        // become two.
                        var replacedLine = line.Replace("  ", " ");
                        linesList.Add(replacedLine);
                    }
                    else
                    {
                        linesList.Add(line);
                    }
                }

                messageText = string.Join("\n", linesList);
            }

            if (editControl.IsTrimDoubleSpaces())
            {
                messageText = TrimTo69Helper.TrimDoubleSpaces(messageText, true);
            }

            if (editControl.IsLength69Validation())
            {
                messageText = TrimTo69Helper.RemoveTransfersAndTrimTo69(messageText);
            }

            // The text is copied before date-times are changed to the current time; the duplicate
            // check below uses this copy, while the sent text uses the updated one.
            var originalProcessedText = messageText;
            messageText = SenderHelper.ChangeDatetimeToCurrent(messageText);
            editControl.ZczcLine = SenderHelper.GetZczcString(messageText);
            // The ZCZC line is kept on the control so it can be removed from the text again before
            // printing and before writing back to the editor.
            messageText = editControl.ZczcLine + messageText;
            var originalZczcLine = SenderHelper.GetZczcString(originalProcessedText);
            originalProcessedText = originalZczcLine + originalProcessedText;


            Tuple<IpMsg, string, string> processedMsg = MessageProcessor.ProcessOutcomingMsg(messageText,
                new UnimasConfigurationModel(Settings.Default.UnimasIpAddress, Settings.Default.UnimasPort,
                    Settings.Default.UnimasTimeout));

            var msgBytesCount = Encoding.GetEncoding("KOI8-R").GetBytes(processedMsg.Item2).Length;

            if (msgBytesCount > MaxMessageBytes)
            {
                TopMostMessageBox.Show(
                    @"Длина сообщения превышает максимально допустимую. Сообщение не может быть отправлено.",
                    @"Длинное сообщение");
                return;
            }

            Msg parsedMsg = null;
            var parseException = string.Empty;

            //заливка в модель первоисточник
            try
            {
                // Parsing uses the final text with the ZCZC line, together with the third value
                // from the outgoing processor.
                parsedMsg = MessageParsingHelper.ParseValidation(messageText, processedMsg.Item3);
            }
            catch (Exception e)
            {
                Trace.TraceError($"Message parsing error: {e}. Message text: {messageText}");
                parseException = string.IsNullOrEmpty(e.Message) ? @"Причина неизвестна" : e.Message;
            }

            // Texts starting with WB, WG or their Cyrillic forms ВБ, ВГ skip the date check, as do
            // correction messages.
            var checkDateTime = parsedMsg != null && new List<string> { "WB", "WG", "ВБ", "ВГ" }.Any(parsedMsg.TextWithoutSeparators.StartsWith);
            if (parsedMsg != null
                && !MainFormUtils.IsCorrectionMessage(parsedMsg.TextWithoutSeparators)
                && !checkDateTime)
            {
                // A missing timestamp becomes DateTime.MinValue and is therefore always more than
                // 60 minutes away, so it is reported as a date error.
                var tsSend = parsedMsg.SendTimeStamp.GetValueOrDefault();
                var tsForecast = parsedMsg.ForecastTimeStamp.GetValueOrDefault();

                // The difference is absolute, so a timestamp more than an hour ahead is rejected
                // as well. For example a send time of 10:00 checked at 11:30 UTC gives 90 minutes,
                // above the 60 allowed.
                var dateSendMinutes = Math.Abs((DateTime.UtcNow - tsSend).TotalMinutes);
                var forecastMinutes = Math.Abs((DateTime.UtcNow - tsForecast).TotalMinutes);

                if (dateSendMinutes > 60)
                {
                    parseException = $@"Дата {tsSend:ddHHmm} отличается от текущей более чем на час.";
                }

                // When both dates are off, the forecast message overwrites the send-time one, so
                // only one date error is reported.
                if (forecastMinutes > 60)
                {
                    parseException = $@"Дата {tsForecast:ddHHmm} отличается от текущей более чем на час.";
                }
            }

            if (parsedMsg == null || !string.IsNullOrEmpty(parseException))
            {
                errors.Add(parseException);
            }

            parseException = string.Empty;
            //Проверка ошибок

            try
            {
                parseException = await HandleCheckChronologyError(editControl);
            }
            catch (Exception ex)
            {
                // A thrown chronology error is reported with its stack trace in the same error
                // list.
                parseException = $"{ex.Message}:\n{ex.StackTrace}";
            }
            finally
            {
                if(!string.IsNullOrEmpty(parseException))
                {
                    errors.Add(parseException);
                }
            }

            Msg dbMsg = null;
            try
            {
                //проверка дубликатов сообщений
                dbMsg = await CheckDuplicateSend(editControl, originalProcessedText);
            }
            catch (Exception ex)
            {
                var error = $"Ошибка проверки дубликатов перед отправкой сообщения: {ex}";
                Trace.TraceError(error);
                errors.Add(error);
            }

            if(errors.Any())
            {
                TopMostMessageBox.Show($"В процессе проверки были выявлены ошибки: \n{string.Join("\n", errors)}", @"Внимание", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }

            // When a duplicate was found, its stored text is passed as the third argument so the
            // confirmation window can show both messages.
            var confirmWindow = dbMsg != null ? new ConfirmWindow(messageText, string.Empty, dbMsg.Text) : new ConfirmWindow(messageText, string.Empty);
            if (confirmWindow.ShowDialog() == DialogResult.OK)
            {
                if (confirmWindow.PrintMessageOnBlank())
                {
                    // The ZCZC line is removed before printing, because the blank is printed from
                    // the message body only.
                    var text = editControl.ZczcLine.Length > 0 ? messageText.Replace(editControl.ZczcLine, string.Empty) : messageText;
                    PrintCurrentDocumentOnBlankByMeteoType(text);
                }

                // The message is saved before it is handed to the send queue.
                SaveMessage(true, false, null);
                SendMessageToUnimas(new Tuple<IpMsg, string>(processedMsg.Item1, processedMsg.Item2));
            }

            // This runs whether or not the user confirmed, so the editor keeps the processed text
            // (underscores removed, date-times updated) without its ZCZC line.
            editControl.RichTextEdit.Text = editControl.ZczcLine.Length > 0 ? messageText.Replace(editControl.ZczcLine, string.Empty) : messageText;
        }
    }
}
