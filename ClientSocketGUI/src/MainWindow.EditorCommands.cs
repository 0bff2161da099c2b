/*
 * Runs the main window's editor commands. Before a send, it asks the user whether to continue when
 * there are errors, looks up duplicates and checks chronology through the web API, and hands the
 * message to Unimas, keeping it on a retry stack if that fails. It builds caret-sensitive context
 * menus that swap template option values, limits cut, paste and delete to the text after the
 * template, and saves, loads and prints messages. It also runs timers for the clock and for
 * draining incoming messages, and saves and restores the panel layout. Most methods get the active
 * editor through GetCurrentMessageEditUserControl. Methods that show a wait form close it only
 * when they were the ones that opened it.
 */
using AbstractParser;
using AbstractParser.Enums;
using AbstractParser.Utils;
using ClientSocketGUI.Extensions;
using ClientSocketGUI.Infrastructure;
using ClientSocketGUI.MainForm.Presenter;
using ClientSocketGUI.MainForm.View;
using ClientSocketGUI.Model;
using ClientSocketGUI.Model.Dto;
using ClientSocketGUI.Reports.Presenter;
using ClientSocketGUI.Reports.View;
using ClientSocketGUI.Utils;
using ClientSocketGUI.UserControls;
using ClientSocketGUI.WebService;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;
using Meteo.Common.UnimasClient;
using Meteo.Common.UnimasClient.Model;
using Meteo.Domain.Model;
using Newtonsoft.Json;
using ScintillaNET;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors.ButtonPanel;
using Task = System.Threading.Tasks.Task;
using Timer = System.Timers.Timer;
using Constants = ClientSocketGUI.Utils.Constants;

namespace ClientSocketGUI
{
    public partial class MainWindow : XtraForm, IMainWindow
    {
        /// <summary>
        /// Returns true when the user chooses to abort, which happens only when Errors has entries
        /// and the user answers No. With no errors it returns false without asking.
        /// </summary>
        private bool DoUserWantToStopIfMsgContainsErrors()
        {
            if (Errors.Any() && MessageBox.Show("Сообщение содержит ошибки. Продолжить?", "Ошибки", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a MessageInfo from the editor text, flagged when the template is a correction
        /// message, and fetches candidate messages from the database through the web API. The list
        /// is narrowed to active messages and then stripped of foreign ones before the duplicate
        /// search; the result is the Msg that GetDuplicate returns.
        /// </summary>
        private async System.Threading.Tasks.Task<Msg> CheckDuplicateSend(MessageEditUserControl editControl, string originalProcessedText)
        {
            bool isSignalMsg = MainFormUtils.IsCorrectionMessage(editControl.EditableObject.Template);
            var msgInfo = new MessageInfo(editControl.RichTextEdit.Text, isSignalMsg);
            var msgList = await DatabaseQueryHandler.GetMessagesListFromDatabase(_webApiClient, msgInfo, editControl.RichTextEdit.Text);
            var activeMsgList = DatabaseQueryHandler.GetActiveMessages(msgList, msgInfo);
            activeMsgList = DatabaseQueryHandler.FilterForeignMessages(activeMsgList, msgInfo);
            // The duplicate search holds MainWindowPresenter.ParseLock, so it never overlaps other
            // code that parses under that lock. Running it through Task.Run keeps the caller's
            // thread from blocking while it waits for the lock.
            return await Task.Run(() => { lock (MainWindowPresenter.ParseLock) return SenderHelper.GetDuplicate(originalProcessedText, msgInfo.MeteoType, activeMsgList); });
        }

        /// <summary>
        /// Returns the presenter's chronology error text. When the editor has no MeteoType, the
        /// type is derived from the message text. A WebApiClientException is turned into an
        /// explanatory string rather than rethrown, so the caller treats an unreachable server like
        /// any other chronology message.
        /// </summary>
        private async System.Threading.Tasks.Task<string> HandleCheckChronologyError(MessageEditUserControl editControl)
        {
            // Records whether the wait form was already showing, so that the finally block closes
            // it only if this call opened it.
            bool wasSplashScreenVisible = splashScreenManager.IsSplashFormVisible;
            if (!wasSplashScreenVisible) { splashScreenManager.ShowWaitForm(); }
            try
            {
                var meteoType = editControl.MeteoType == MeteoType.None
                    ? MeteoTypeFabricMethods.GetMeteoTypeByTemplate(editControl.RichTextEdit.Text)
                    : editControl.MeteoType;
                return await Presenter.CheckChronologyError(new MessageEventArgs(editControl.RichTextEdit.Text, meteoType, ParseMode.Check));
            }
            catch (WebApiClientException webApiClientException)
            {
                return $"Удаленный сервер не отвечает либо недоступен({webApiClientException.Message}). Невозможно проверить хронологическую корректность сообщения";
            }
            finally
            {
                CloseSpinnerPopup(wasSplashScreenVisible);
            }
        }

        /// <summary>
        /// The message is pushed before sending and popped only after SendMessage returns. If
        /// sending throws, the entry stays on _sendMsgStack, and the queue grid is refreshed with
        /// the second item of every pending entry.
        /// </summary>
        private void SendMessageToUnimas(Tuple<IpMsg, string> message)
        {
            _sendMsgStack.Push(message);
            try
            {
                _unimasClient.SendMessage(message);
            }
            catch (Exception)
            {
                TopMostMessageBox.Show("При отправке сообщения возникли ошибки. Сообщение помещено в очередь и будет отправлено при появлении связи с Unimas.",
                    "Сообщение помещено в очередь");
                messageGridsPanelControl.RefreshQueueGrid(_sendMsgStack.Select(x => x.Item2));
                return;
            }
            // Pop removes the top entry, which is this message as long as nothing else was pushed
            // while it was being sent.
            _sendMsgStack.Pop();
        }

        /// <summary>
        /// Builds a context menu from the template options whose span covers the caret, that is
        /// Position &lt;= caret &lt; Position + ItemLength. A plain option gets one item per value,
        /// tagged with its index. A date option gets the values of the date part under the caret.
        /// Without an EditableObject the menu comes back empty.
        /// </summary>
        private DXPopupMenu GetPopupMenu()
        {
            var editUserControl = GetCurrentMessageEditUserControl();
            var contextMenu = new DXPopupMenu();

            if (editUserControl.EditableObject == null)
            {
                return contextMenu;
            }

            foreach (var templateOption in editUserControl.EditableObject.TemplateOptions)
            {
                // The caret is captured when the menu is built, so each click handler can put it
                // back after rewriting the text.
                var caretPosOld = editUserControl.RichTextEdit.SelectionStart;

                if (!templateOption.IsDate)
                {
                    //обычные шаблонные поля
                    if (editUserControl.RichTextEdit.SelectionStart >= templateOption.Position 
                        && editUserControl.RichTextEdit.SelectionStart < templateOption.Position + templateOption.ItemLength)
                    {
                        var optIndex = 0;
                        foreach (var option in templateOption.Options)
                        {
                            var item = new DXMenuItem(option, (o, args) =>
                            {
                                _disableEditing = false;//выключаем форматирование на время обновления

                                // Splits the text around the option span. Example: with Position
                                // 5, ItemLength 4 and text "ABCDE1234XYZ", head is "ABCDE", body
                                // "1234" and tail "XYZ". The body is then replaced whole by the
                                // chosen value.
                                var head = editUserControl.RichTextEdit.Text.Substring(0, templateOption.Position);
                                var body = editUserControl.RichTextEdit.Text.Substring(templateOption.Position, templateOption.ItemLength);
                                var tail = editUserControl.RichTextEdit.Text.Substring(templateOption.Position + templateOption.ItemLength);
                                body = body.Replace(body, option);
                                editUserControl.RichTextEdit.Text = head + body + tail;
                                // Passes the clicked item's Tag, its index within Options, so date
                                // options linked to this position can switch to the value at the
                                // same index.
                                ChangeOtherSelectedOption(templateOption.Position, Convert.ToInt32(((DXMenuItem)o).Tag));
                                editUserControl.RichTextEdit.SelectionStart = caretPosOld;

                                _disableEditing = true;
                                // The text was changed in code, so the change handler is called by
                                // hand once editing is enabled again.
                                TextChangedRichTextEdit(null, null);
                            })
                            { Tag = optIndex };

                            ((DXSubMenuItem)contextMenu).Items.Add(item);

                            optIndex++;
                        }
                    }
                }
                else if (editUserControl.RichTextEdit.SelectionStart >= templateOption.Position
                         && editUserControl.RichTextEdit.SelectionStart < templateOption.Position + templateOption.ItemLength)
                {
                    // Asks which date part (hour, day or minute) the caret is on, where that part
                    // starts, and which values it allows.
                    var (optStartPos, options, currentPart) =
                        GetDateOptionsList(editUserControl.RichTextEdit.SelectionStart, templateOption);

                    // A caret on a character that is not h, d or m, or beyond the date format,
                    // gives no start. The menu is then returned at once, so later template options
                    // are not examined.
                    if (!optStartPos.HasValue)
                    {
                        return contextMenu;
                    }


                    var optIndex = 0;
                    foreach (var option in options)
                    {
                        var item = new DXMenuItem(option, (o, args) =>
                        {

                            _disableEditing = false;//выключаем форматирование на время обновления

                            // The two characters currently at the start of the part become the
                            // pattern. Replace with count 1 changes only the first match in a tail
                            // that begins at that start, so normally just that part changes.
                            // Example: "121530" with the hour at offset 0, choosing "18", gives
                            // "181530".
                            var optPattern = new Regex(editUserControl.RichTextEdit.Text.Substring(optStartPos.Value, 2));

                            var head = editUserControl.RichTextEdit.Text.Substring(0, optStartPos.Value);
                            var tail = editUserControl.RichTextEdit.Text.Substring(optStartPos.Value);

                            tail = optPattern.Replace(tail, option, 1);

                            editUserControl.RichTextEdit.UpdateEditorText(head + tail);

                            editUserControl.RichTextEdit.SelectionStart = caretPosOld;

                            _disableEditing = true;

                            TextChangedRichTextEdit(null, null);
                        })
                        { Tag = optIndex };

                        ((DXSubMenuItem)contextMenu).Items.Add(item);

                        optIndex++;
                    }
                }
            }

            return contextMenu;
        }

        /// <summary>
        /// Maps the caret to a character of DateFormatString through its offset from Position,
        /// lowercased. Example: Position 10, format "ddhhmm", caret 13 gives offset 3, which is
        /// 'h'. IndexOf("h") is 2, so the start is 12, and AvailableHours {0, 6} yields "00" and
        /// "06".
        /// </summary>
        private Tuple<int?, List<string>, string> GetDateOptionsList(int caretPos,
            TemplateOption templateOption)
        {
            int? optStartPos = null;
            var options = new List<string>();

            // Out-of-span carets return a null start, an empty list and an empty part.
            if (caretPos < templateOption.Position ||
                caretPos > templateOption.Position + templateOption.ItemLength)
            {
                return Tuple.Create(optStartPos, options, string.Empty);
            }

            var relativeCaretPosition = caretPos - templateOption.Position;

            // The span check admits caret == Position + ItemLength; this check stops any offset
            // that does not index into the format string.
            if (templateOption.DateFormatString.Length <= relativeCaretPosition)
            {
                return Tuple.Create(optStartPos, options, string.Empty);
            }

            var currentPart = templateOption.DateFormatString[relativeCaretPosition].ToString()
                .ToLower();
            int indexOfPart;

            // Any other format character leaves the start null and the list empty, but is still
            // returned as the current part.
            switch (currentPart)
            {
                case "h"://час
                    indexOfPart = templateOption.DateFormatString.IndexOf("h",
                        StringComparison.InvariantCultureIgnoreCase);
                    optStartPos = templateOption.Position + indexOfPart;

                    templateOption.AvailableHours.ForEach(x => options.Add(x.ToString("00")));
                    break;
                case "d"://дата
                    indexOfPart = templateOption.DateFormatString.IndexOf("d",
                        StringComparison.InvariantCultureIgnoreCase);
                    optStartPos = templateOption.Position + indexOfPart;

                    templateOption.AvailableDays.ForEach(x => options.Add(x.ToString("00")));
                    break;
                case "m"://минуты
                    indexOfPart = templateOption.DateFormatString.IndexOf("m",
                        StringComparison.InvariantCultureIgnoreCase);
                    optStartPos = templateOption.Position + indexOfPart;

                    templateOption.AvailableMinutes.ForEach(x => options.Add(x.ToString("00")));
                    break;
            }

            return Tuple.Create(optStartPos, options, currentPart);
        }

        /// <summary>
        /// Finds date options whose ValueToActualizeIndices equals the position of the option that
        /// changed. Each one has its current text replaced by the value at selectedOptionIndex.
        /// Example: index 3 against two Options falls back to Options.Last().
        /// </summary>
        private void ChangeOtherSelectedOption(int changedTemplateOptionPosition,
            int selectedOptionIndex)
        {
            var editUserControl = GetCurrentMessageEditUserControl();

            var optionToChange = editUserControl.EditableObject.TemplateOptions
                .Where(x => x.IsDate
                         && x.ValueToActualizeIndices != null
                         && x.ValueToActualizeIndices.Value == changedTemplateOptionPosition)
                .ToList();

            foreach (var option in optionToChange)
            {
                // The text is read again on every pass, so each replacement sees the result of the
                // one before it.
                var pattern = new Regex(editUserControl.RichTextEdit.Text.Substring(option.Position, option.ItemLength));

                var head = editUserControl.RichTextEdit.Text.Substring(0, option.Position);
                var tail = editUserControl.RichTextEdit.Text.Substring(option.Position);

                var replacement = option.Options.Last();
                if (selectedOptionIndex < option.Options.Count())
                {
                    replacement = option.Options[selectedOptionIndex];
                }

                tail = pattern.Replace(tail, replacement, 1);
                editUserControl.RichTextEdit.UpdateEditorText(head + tail);
            }
        }

        /// <summary>
        /// Uses the first control of the given page, or of the selected page. The result is null
        /// when nothing is selected or when that control is not a MessageEditUserControl.
        /// </summary>
        private MessageEditUserControl GetCurrentMessageEditUserControl(XtraTabPage page = null)
        {
            return page != null
                ? page.Controls[0] as MessageEditUserControl
                : xtraTabControlMain.SelectedTabPage?.Controls[0] as MessageEditUserControl;
        }

        private void RefreshTitle()
        {
            // The title is the constant, then the user name in parentheses if it is not empty,
            // then the administrator suffix in admin mode.
            Text = Constants.FormTitle
                   + (Properties.Settings.Default.CurrentUserName.Length > 0 ? $" ({Properties.Settings.Default.CurrentUserName})" : "")
                   + (_globalSecurityConfiguration.IsAdminMode ? " (режим администратора)" : "");
        }

        private void RefreshSecurityButtonCaption()
        {
            barBtnAdminMode.Caption = _globalSecurityConfiguration.IsAdminMode
                ? "Режим пользователя"
                : "Режим администратора";
        }

        /// <summary>
        /// Tab index 0 is treated specially: saving requires an editor on another tab with unsaved
        /// changes, while loading is allowed only on tab 0. The send, print, clear and copy buttons
        /// follow whether the selected tab is the draft or holds an editor.
        /// </summary>
        public void RefreshControlsEnabled()
        {
            var editUserControl = GetCurrentMessageEditUserControl();

            barAftnAddr.Enabled = Convert.ToInt32(barChannel.EditValue) == (int)SendChannel.Aftn;
            barBtnSaveMsg.Enabled = editUserControl != null && xtraTabControlMain.SelectedTabPageIndex != 0 && editUserControl.IsMessageChanged;
            barSpinFontSize.Enabled = editUserControl != null || xtraTabControlMain.SelectedTabPageIndex == 0;
            barChannel.Enabled = false;
            btnSave.Enabled = editUserControl != null && xtraTabControlMain.SelectedTabPageIndex != 0 && editUserControl.IsMessageChanged;
            barBtnSaveAs.Enabled = xtraTabControlMain.SelectedTabPageIndex == 0 || editUserControl != null;
            barBtnLoad.Enabled = xtraTabControlMain.SelectedTabPageIndex == 0;
            if (xtraTabControlMain.SelectedTabPage == xtraTabPageDraft
                || xtraTabControlMain.SelectedTabPage?.Controls[0] is MessageEditUserControl)
            {
                btnSend.Enabled = true;
                barBtnSendMsg.Enabled = true;
                barBtnPrint.Enabled = true;
                barBtnPrintOnBlank.Enabled = true;
                dropDownBtnPrint.Enabled = true;
                btnClearText.Enabled = true;
                btnCopy.Enabled = true;
            }
            else
            {
                btnSend.Enabled = false;
                barBtnSendMsg.Enabled = false;
                barBtnPrint.Enabled = false;
                barBtnPrintOnBlank.Enabled = false;
                dropDownBtnPrint.Enabled = false;
                btnClearText.Enabled = false;
                btnCopy.Enabled = false;
            }
            // The flight report storage button stays disabled while any tab named
            // "FlightRulesReportGrid" is open.
            barBtnVisualFlightReportStorage.Enabled =
                xtraTabControlMain.TabPages.All(x => x.Name != "FlightRulesReportGrid");

            // barChannel is disabled a few lines above, so this branch runs on every call and
            // resets the channel each time.
            if (!barChannel.Enabled)
            {
                ResetChannel();
            }

            // A null _gridSelectedMessage gives a null comparison, which counts as false and
            // disables the button.
            barBtnParseGamet.Enabled = _gridSelectedMessage?.Length > 0;
        }

        /// <summary>
        /// The handler is detached while EditValue is set, so the reset to Distribute does not
        /// raise barChannel_EditValueChanged. It is attached again afterwards.
        /// </summary>
        private void ResetChannel()
        {
            barChannel.EditValueChanged -= barChannel_EditValueChanged;
            barChannel.EditValue = (int)SendChannel.Distribute;//UNIMAS
            barChannel.EditValueChanged += barChannel_EditValueChanged;
        }

        /// <summary>
        /// BeginUpdate/EndUpdate batch the selection and scrolling into one update. The header
        /// buttons are hidden on the page that has just been selected.
        /// </summary>
        private void SelectTabPage(XtraTabPage tabPage)
        {
            xtraTabControlMain.BeginUpdate();
            xtraTabControlMain.SelectedTabPage = tabPage;
            xtraTabControlMain.MakePageVisible(tabPage);
            if (tabPage.Text.IsTemplatesTab())
            {
                GetCurrentMessageEditUserControl().HideAllHeaderEditButtons();
            }
            xtraTabControlMain.EndUpdate();
        }
        /// <summary>
        /// Needs at least two snapshots. The top one is popped; if the next is not empty it is
        /// popped too and used, otherwise the first popped text is restored.
        /// </summary>
        private void UndoAction()
        {
            var editUserControl = GetCurrentMessageEditUserControl();

            if (editUserControl.UndoStack.Count < 2)
            {
                return;
            }

            var scintilla = editUserControl.RichTextEdit;

            // Computes the start of the caret's line before the text changes. Example: caret 25 at
            // column 5 gives 20; if the column afterwards is 3, the caret goes to 23.
            var startOfLinePosition = scintilla.SelectionStart - scintilla.GetColumn(scintilla.CurrentPosition);

            var textToReplace = editUserControl.UndoStack.Pop();
            if (!string.IsNullOrEmpty(editUserControl.UndoStack.Peek()))
            {
                textToReplace = editUserControl.UndoStack.Pop();
            }

            scintilla.UpdateEditorText(textToReplace);


            var caretPosition = scintilla.GetColumn(scintilla.CurrentPosition) + startOfLinePosition;
            scintilla.SelectionStart = caretPosition;
        }

        private void CutAction()
        {
            var editUserControl = GetCurrentMessageEditUserControl();

            var scintilla = editUserControl.RichTextEdit;

            // Passes the template length, the same boundary PasteAction checks, to CutText.
            var badTemplateMessageAreaStartPos = editUserControl.EditableObject.Template.Length;

            scintilla.CutText(badTemplateMessageAreaStartPos);
        }

        private void PasteAction()
        {
            var editUserControl = GetCurrentMessageEditUserControl();

            // An empty clipboard makes paste do nothing.
            if (string.IsNullOrEmpty(Clipboard.GetText())) return;

            var caretPosition = editUserControl.RichTextEdit.SelectionStart;
            
            // A paste is applied only at or after the end of the template; a caret inside the
            // template makes it silently ignored.
            if(caretPosition >= editUserControl.EditableObject.Template.Length)
            {
                editUserControl.RichTextEdit.PasteText(caretPosition);

                //отслеживаем перевод в новую строку после 69 символа
                GetCurrentMessageEditUserControl().ValidFor69();
                // The paste happens in code, so the change handler is called by hand.
                TextChangedRichTextEdit(null, null);
            }
        }

        private void DeleteAction()
        {
            var editUserControl = GetCurrentMessageEditUserControl();

            var scintilla = editUserControl.RichTextEdit;

            var badTemplateMessageAreaStartPos = editUserControl.EditableObject.Template.Length;

            scintilla.DeleteText(badTemplateMessageAreaStartPos);
        }

        /// <summary>
        /// Without a given editor the current one is saved, tab 0 skipped. Empty text stops only a
        /// forced save. A sent message is always saved, an unsent one only when changed.
        /// </summary>
        private void SaveMessage(bool isSentMessage, bool isForcedSaving = false, MessageEditUserControl control = null)
        {
            var editUserControl = control ?? GetCurrentMessageEditUserControl();
            // && binds tighter than ||, so this reads (no editor passed and tab 0 selected) or no
            // editor found.
            if (control == null && xtraTabControlMain.SelectedTabPageIndex == 0 || editUserControl == null)
                return;

            if (string.IsNullOrEmpty(editUserControl.RichTextEdit.Text) & isForcedSaving)
            {
                TopMostMessageBox.Show("Не введен текст сообщения.", "Отсутствует текст сообщения", MessageBoxButtons.OK);
                return;
            }

            if (isSentMessage)
            {
                SaveMessageHelper.SaveSentMessage(editUserControl);
            }
            else if (editUserControl.IsMessageChanged)
            {
                SaveMessageHelper.SaveUnsentMessage(editUserControl, isForcedSaving);
            }

            // Runs after either save path, so the save buttons reflect the new IsMessageChanged
            // state.
            RefreshControlsEnabled();
        }

        /// <summary>
        /// Builds the path from the user data folder, the folder for sent or unsent messages chosen
        /// by loadSentMessages, and the editor's FilenameToSaveMsg. A null editor or a missing file
        /// both return an empty string, so callers cannot tell either case from an empty saved
        /// file.
        /// </summary>
        private string LoadSavedMsg(MessageEditUserControl editUserControl, bool loadSentMessages = false)
        {
            if (editUserControl == null)
            {
                return string.Empty;
            }

            var fileName = editUserControl.EditableObject.FilenameToSaveMsg;

            string pathToFile = loadSentMessages
                ? Path.Combine(UserStorageHelper.GetUserDataPath(), Properties.Settings.Default.SavedTemplateMsgsFolder, fileName)
                : Path.Combine(UserStorageHelper.GetUserDataPath(), Properties.Settings.Default.SavedTemplateUnsentMsgsFolder, fileName);

            if (!File.Exists(pathToFile))
            {
                return string.Empty;
            }

            return File.ReadAllText(pathToFile);
        }

        private void PrintCurrentDocument()
        {
            var editUserControl = GetCurrentMessageEditUserControl();
            // Prints the raw editor text with PrintType.Auto.
            MessagePrintHelper.Print(editUserControl.RichTextEdit.Text, PrintType.Auto);
        }

        private void PrintCurrentDocumentOnBlank()
        {
            var editUserControl = GetCurrentMessageEditUserControl();

            // Makes one MeteoBlankDto per editor line, each wrapping a single PrintDto.
            var presenter = new MeteoBlankReportPresenter
            {
                //для METEO бланка передаем все строки из редактора
                DataSource = editUserControl.RichTextEdit.Lines.Select(x => new MeteoBlankDto()
                {
                    Line = new List<PrintDto>()
                    {
                        new PrintDto()
                        {
                            Line = x.Text,
                        }
                    }
                }).ToList()
            };

            var report = new MeteoBlankReportView(presenter.DataSource);

            var form = new XtraForm();
            form.Width = 1024;
            form.Height = 768;
            form.Text = "Печать на бланке";
            var previewControl = new ReportContainerView(report) { Dock = DockStyle.Fill };
            form.Controls.Add(previewControl);
            // Show is modeless, so the preview opens alongside the main window without blocking
            // it.
            form.Show();
        }

        /// <summary>
        /// Non-empty text overwrites the editor before printing. The meteo type comes from the
        /// text. The ICAO is filled in only when the type is known and neither the parser nor its
        /// result is the empty variant. A parse failure is reported, but printing continues with an
        /// empty ICAO.
        /// </summary>
        private void PrintCurrentDocumentOnBlankByMeteoType(string text = "")
        {
            var editUserControl = GetCurrentMessageEditUserControl();
            if (editUserControl == null)
            {
                return;
            }

            if (text.Length > 0)
            {
                //обновляем содержимое по переданному извне тексту
                editUserControl.RichTextEdit.Text = text;
            }


            var meteoType = MeteoTypeFabricMethods.GetMeteoTypeByTemplate(editUserControl.RichTextEdit.Text);

            string icao = string.Empty;
            if (meteoType != MeteoType.None)
            {
                try
                {
                    var parser = MainWindowPresenter.GetParserByMeteoType(meteoType);
                    if (!(parser is AbstractParser.EmptyParser.EmptyParser))
                    {
                        var result = parser.Parse(editUserControl.RichTextEdit.Text);
                        if (!(result is AbstractParser.EmptyParser.EmptyParserResult))
                        {
                            icao = result.IndexIcao;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The inner exception's message is preferred when there is one.
                    var innerTxt = ex.InnerException != null
                        ? ex.InnerException.Message
                        : ex.Message;

                    TopMostMessageBox.Show($"Ошибка при попытке определить ICAO: {innerTxt}", "Ошибка");
                }
                
            }

            try
            {
                var presenter = new MeteoBlankReportPresenter();
                presenter.DataSource = editUserControl.RichTextEdit.Lines.Select(x => new MeteoBlankDto()
                {
                    //для METEO бланка передаем все строки из редактора
                    Line = new List<PrintDto>()
                    {
                        new PrintDto()
                        {
                            Line = x.Text,
                        }
                    },
                    Icao = icao,
                    Type = meteoType,
                }).ToList();

                var report = new MeteoTypeBlankReportView(presenter.DataSource);

                // This path prints straight from the report with no preview form. Any failure is
                // reported with the same inner-message preference.
                var control = new ReportContainerView(report) { Dock = DockStyle.Fill };
                ((IReport)control.DocumentSource).Print();
            }
            catch (Exception ex)
            {
                var innerTxt = ex.InnerException != null
                    ? ex.InnerException.Message
                    : ex.Message;

                TopMostMessageBox.Show($"Ошибка при попытке распечатать сообщение: {innerTxt}", "Ошибка");
            }
        }

        private void SetCurrentTimeTimer()
        {
            // A System.Timers.Timer raises Elapsed on a pool thread, so InvokeEx moves the caption
            // update onto the UI thread. The clock shows UTC and refreshes every second.
            var timerCurrentTime = new Timer(new TimeSpan(0, 0, 1).TotalMilliseconds);
            timerCurrentTime.Elapsed += (sender, args) =>
            {
                this.InvokeEx(___ => barCurrentDateTime.Caption = DateTime.UtcNow.ToString("HH:mm:ss dd [dddd] MM [MMMM] yyyy г."));
            };
            timerCurrentTime.Start();
        }

        /// <summary>
        /// With AutoReset false and Start called again at the end of the handler, drains never
        /// overlap. The next one begins two seconds after the previous drain finishes.
        /// </summary>
        private void SetProcessIncomingMessagesTimer()
        {
            _timerIncomingMsg = new Timer();
            _timerIncomingMsg.Elapsed += (o, args) =>
            {
                // Empties _receivedObjects completely on each tick, passing each dequeued object
                // to AddMessage.
                while (!_receivedObjects.IsEmpty)
                {
                    _receivedObjects.TryDequeue(out object msg);
                    AddMessage(msg);
                }
                _timerIncomingMsg.Start();
            };
            _timerIncomingMsg.Interval = new TimeSpan(0, 0, 2).TotalMilliseconds;
            _timerIncomingMsg.AutoReset = false;
            _timerIncomingMsg.Start();
        }

        /// <summary>
        /// Saves the dock layout to the configured file and then the grid settings. Any exception
        /// is traced and shown to the user instead of being rethrown.
        /// </summary>
        private void SaveWindowConfiguration()
        {
            try
            {
                dockManager.SaveLayoutToXml(Path.Combine(ConfigurationStorageHelper.GetLayoutConfigurationPath(),
                    Properties.Settings.Default.BarLayoutFile));
                messageGridsPanelControl.SaveGridConfigurations();
            }
            catch (Exception ex)
            {
                Trace.TraceError($"Ошибка сохранения конфигурации панелей: {ex}");
                TopMostMessageBox.Show(
                    "Ошибка сохранения конфигурации. Конфигурация не будет сохранена.",
                    "Ошибка сохранения конфигурации");
            }
        }

        private void RestoreWindowConfiguration()
        {
            var layoutPath = Path.Combine(ConfigurationStorageHelper.GetLayoutConfigurationPath(),
                Properties.Settings.Default.BarLayoutFile);
            // The dock layout is restored only when its file exists, while the grid configurations
            // are restored in every case.
            if (File.Exists(layoutPath))
            {
                dockManager.RestoreLayoutFromXml(layoutPath);
            }
            messageGridsPanelControl.RestoreGridConfigurations();
        }

        /// <summary>
        /// Runs the query on a thread pool worker. Results go to the grid or to the editor
        /// depending on requestPanelControl.ShowResultInGrid. Errors are shown on the UI thread
        /// through InvokeEx, and the wait form is closed in finally whatever the outcome.
        /// </summary>
        private void OnSendRequest(QueryParameters parameters)
        {
            bool wasSplashScreenVisible = splashScreenManager.IsSplashFormVisible;
            if (!wasSplashScreenVisible) { splashScreenManager.ShowWaitForm(); }

            ThreadPool.QueueUserWorkItem(async _ =>
            {
                try
                {
                    if (requestPanelControl.ShowResultInGrid)
                    {
                        await ShowInGrid(parameters);
                    }
                    else
                    {
                        await ShowInEditor(parameters);
                    }
                }
                catch (Exception ex)
                {
                    this.InvokeEx(__ =>
                    {
                        TopMostMessageBox.Show(ex.Message, "Ошибка при выполнении запроса", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    });
                }
                finally
                {
                    CloseSpinnerPopup(wasSplashScreenVisible);
                }
            });
        }

        /// <summary>
        /// Closes the wait form only when the caller did not find it already open and it is still
        /// visible. An outer operation's form therefore stays open until that operation closes it.
        /// </summary>
        private void CloseSpinnerPopup(bool wasVisible)
        {
            if (!wasVisible && splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.CloseWaitForm();
            }
        }
    }
}
