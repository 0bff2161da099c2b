/*
 * Implements the main form's query, channel and editor-key handling. Query results come from the
 * web API client. They are either bound to a reusable "MessagesGrid" tab or inserted as text at
 * the caret of the current message editor. Picks for corrections go through a MsgSelectorWindow
 * whose Closed handler writes the choice back into the tab the request came from. The editor's
 * template header is rewritten when the send channel changes. Key, mouse and context-menu handlers
 * guard the template part of the text, toggle _disableEditing around programmatic text changes,
 * and push each key-down onto the undo stack.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using AbstractParser.Enums;
using AbstractParser.Utils;
using ClientSocketGUI.Extensions;
using ClientSocketGUI.Filters;
using ClientSocketGUI.MainForm.Presenter;
using ClientSocketGUI.MainForm.View;
using ClientSocketGUI.Model;
using ClientSocketGUI.Model.Dto;
using ClientSocketGUI.Properties;
using ClientSocketGUI.Utils;
using ClientSocketGUI.UserControls;
using ClientSocketGUI.Windows;
using ClientSocketGUI.WebService;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;
using Meteo.Application.DTO;
using Meteo.Common.UnimasClient;
using Meteo.Domain.Model;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using ScintillaNET;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using static ClientSocketGUI.Extensions.SynchronizeInvokeExtensions;
using static ClientSocketGUI.Filters.Constants.DbMessageFilterConstants;
using static ClientSocketGUI.Utils.MainEditorHelper;
using static ClientSocketGUI.Utils.NetworkUtils;
using static ClientSocketGUI.Utils.TextEditHelpers;
using static MetarParser.Extensions.StringExtension;
using Constants = ClientSocketGUI.Utils.Constants;

namespace ClientSocketGUI
{
    public partial class MainWindow : XtraForm, IMainWindow
    {
        private void OnSendRequest(List<Msg> unProcessedMsgList, List<Msg> processedMsgList, MessageInfo msgInfo, string templateMsg, XtraTabPage requestPage)
        {
            // The visibility is read before ShowWaitForm, so the flag reflects whether a wait form
            // was already open before this request; it is passed on to CloseSpinnerPopup in the
            // finally block.
            var isSplashFormVisible = splashScreenManager.IsSplashFormVisible;
            if (!isSplashFormVisible)
            {
                splashScreenManager.ShowWaitForm();
            }
            try
            {
                // Errors thrown while building the selector window are shown in a warning box.
                // They are not rethrown, so the caller continues normally.
                ShowMessagesInNewWindow(unProcessedMsgList, processedMsgList, msgInfo, templateMsg, requestPage);
            }
            catch (Exception exception)
            {
                this.InvokeEx(xx => { TopMostMessageBox.Show(exception.Message, @"Ошибка при выполнении запроса", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
            }
            finally
            {
                CloseSpinnerPopup(isSplashFormVisible);
            }
        }

        private void ShowMessagesInNewWindow(List<Msg> unProcessedMsgList, List<Msg> processedMsgList, MessageInfo msgInfo, string templateMsg, XtraTabPage requestPage)
        {
            // The wait form is closed before the selector window is shown, so it does not stay
            // over the new window.
            this.InvokeEx(xx =>
                          {
                              if (splashScreenManager.IsSplashFormVisible)
                              {
                                  splashScreenManager.CloseWaitForm();
                              }

                              var msgSelectorWindow = new MsgSelectorWindow(processedMsgList, unProcessedMsgList, msgInfo.MsgType, msgInfo.MeteoType, templateMsg);
                              // The request tab travels on Tag so that MsgSelectorWindow_Closed
                              // can find the page to update or remove without any other shared
                              // field.
                              msgSelectorWindow.Tag = requestPage;
                              // Subscribed once per window; the handler unsubscribes itself, so a
                              // closed window keeps no reference to this form through the event.
                              msgSelectorWindow.Closed += MsgSelectorWindow_Closed;
                              msgSelectorWindow.Show();
                              RefreshControlsEnabled();
                          });
        }

        private void MsgSelectorWindow_Closed(object sender, EventArgs eventArgs)
        {
            ((MsgSelectorWindow)sender).Closed -= MsgSelectorWindow_Closed;
            // The sender must be the MsgSelectorWindow created in ShowMessagesInNewWindow, because
            // both the cast and the Tag cast to XtraTabPage rely on it.
            var msgSelectorWindow = (MsgSelectorWindow)sender;
            var requestPage = (XtraTabPage)msgSelectorWindow.Tag;
            // If the user picked nothing, the tab this request was made from is removed.
            if (!msgSelectorWindow.MsgSelectByUser)
            {
                xtraTabControlMain.TabPages.Remove(requestPage);
            }
            else
            {
                // The chosen message, its type, the amendment mark, the actual message number
                // computed from the window's message list and the template are all written into
                // the editor on the original request tab.
                MainFormUtils.UpdateCorrectionMsg(GetCurrentMessageEditUserControl(requestPage),
                                                  msgSelectorWindow.SelectedMsg,
                                                  msgSelectorWindow.MsgType,
                                                  msgSelectorWindow.AmdActualMark,
                                                  DatabaseQueryHandler.GetActualMsgNumber(msgSelectorWindow._msgList, msgSelectorWindow._meteoType, msgSelectorWindow.SelectedMsg),
                                                  msgSelectorWindow.TemplateMsg);

                // The message update is started only for templates that are not correction
                // messages. The returned task is not awaited here, so the Closed handler returns
                // before the update finishes.
                if (!MainFormUtils.IsCorrectionMessage(msgSelectorWindow.TemplateMsg))
                {
                    HandleCallUpdateMessage(GetCurrentMessageEditUserControl(requestPage)).GetAwaiter();
                }
            }
        }

        private async Task ShowInGrid(QueryParameters parameters)
        {
            // Null dates become default(DateTime) through GetValueOrDefault, so an open date bound
            // is sent as DateTime.MinValue.
            var response = await _webApiClient.GetDbMessages(parameters.Types,
                                                             parameters.Addresses,
                                                             parameters.FilterText,
                                                             parameters.DateFrom.GetValueOrDefault(),
                                                             parameters.DateTo.GetValueOrDefault(),
                                                             parameters.Amount,
                                                             parameters.IsGlobalArchiveMode,
                                                             parameters.IsIncludeRemoved);

            List<Msg> queryMsgResult = response.Data;
            this.InvokeEx(xx =>
                          {
                              if (splashScreenManager.IsSplashFormVisible)
                              {
                                  splashScreenManager.CloseWaitForm();
                              }

                              // An empty result only triggers the notice. Execution continues, so
                              // an existing grid is still rebound to the empty list, or a new
                              // empty grid tab is still created.
                              if (!queryMsgResult.Any())
                              {
                                  this.InvokeEx(x => { TopMostMessageBox.Show("Нет данных для отображения.", "Результат запроса"); });
                              }

                              // The grid tab is found by its Name, so at most one "MessagesGrid"
                              // page is expected. When it exists, its first control is assumed to
                              // be the MessageGridControl and only the data source is swapped.
                              var gridTabPage = xtraTabControlMain.TabPages.FirstOrDefault(x => x.Name == "MessagesGrid");
                              if (gridTabPage != null)
                              {
                                  ((MessageGridControl)gridTabPage.Controls[0]).DataSource = queryMsgResult;
                                  SelectTabPage(gridTabPage);
                              }
                              else
                              {
                                  var messagesControlTabPage = new XtraTabPage
                                                               {
                                                                   Text = "Список сообщений",
                                                                   Name = "MessagesGrid"
                                                               };
                                  var gridControl = new MessageGridControl();
                                  // Wired only when the grid is first created, so reusing the tab
                                  // later does not add duplicate handlers. Toggling a message's
                                  // removed flag sends the new state together with this machine's
                                  // IP address.
                                  gridControl.UpdateIsRemovedState += async updatedMessage =>
                                                                      {
                                                                          if (!splashScreenManager.IsSplashFormVisible)
                                                                          {
                                                                              splashScreenManager.ShowWaitForm();
                                                                          }
                                                                          
                                                                          var model = new NewMessageStateDto
                                                                                      {
                                                                                          IpAddress = GetIpAddress(),
                                                                                          State = updatedMessage.IsRemoved
                                                                                      };

                                                                          var isUpdateSuccess = await _webApiClient.UpdateMsgIsRemovedState(updatedMessage.Id, model);

                                                                          // A negative Data value in the response is treated
                                                                          // as a failed save. Any zero or positive value
                                                                          // counts as success.
                                                                          if (isUpdateSuccess.Data < 0)
                                                                          {
                                                                              MessageBox.Show(@"Возникла ошибка при сохранении сообщения.", Constants.FormTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                          }

                                                                          if (splashScreenManager.IsSplashFormVisible)
                                                                          {
                                                                              splashScreenManager.CloseWaitForm();
                                                                          }
                                                                      };

                                  // The selection is kept in _gridSelectedMessage and the controls
                                  // are refreshed, so buttons depending on a grid selection update
                                  // on every change.
                                  gridControl.SelectedMessageChanged += s =>
                                                                        {
                                                                            _gridSelectedMessage = s;
                                                                            RefreshControlsEnabled();
                                                                        };

                                  gridControl.DataSource = queryMsgResult;

                                  messagesControlTabPage.Controls.Add(gridControl);
                                  xtraTabControlMain.TabPages.Add(messagesControlTabPage);
                                  SelectTabPage(messagesControlTabPage);
                                  RefreshControlsEnabled();
                              }
                          });
        }

        private async Task ShowInEditor(QueryParameters parameters)
        {
            List<string> queryResult;
            // For failed messages in global archive mode, a separate endpoint is used that only
            // takes the filter text and the date range. Types, addresses, amount and the other
            // flags are ignored on that path.
            if (parameters.Types == "FAILED" && requestPanelControl.IsGlobalArchiveMode)
            {
                var response = await _webApiClient.GetUnprocessedMessages(parameters.FilterText, parameters.DateFrom.GetValueOrDefault(), parameters.DateTo.GetValueOrDefault());
                queryResult = response.Data.Select(x => x.Text).ToList();
            }
            else
            {
                var response = await _webApiClient.GetMessages(parameters.Types,
                                                               parameters.Addresses,
                                                               parameters.FilterText,
                                                               parameters.DateFrom.GetValueOrDefault(),
                                                               parameters.DateTo.GetValueOrDefault(),
                                                               parameters.Amount,
                                                               parameters.IncludeFirstLine,
                                                               parameters.IsGlobalArchiveMode,
                                                               parameters.IsIncludeRemoved);

                queryResult = response.Data.Select(x => x.Text).ToList();
            }

            this.InvokeEx(xx =>
                          {
                              var sb = new StringBuilder();
                              // Each message is wrapped in a leading and a trailing newline. For
                              // ["A","B"] on Windows the result is "\r\nA\r\n\r\nB\r\n", so two
                              // messages end up separated by a blank line. Because every message
                              // adds at least two newlines, resultString is empty only when the
                              // query returned nothing.
                              foreach (var message in queryResult)
                              {
                                  sb.Append(Environment.NewLine);
                                  sb.Append(message);
                                  sb.Append(Environment.NewLine);
                              }

                              var resultString = sb.ToString();

                              var control = xtraTabControlMain.TabPages.FirstOrDefault(x => x.Name == "MessagesGrid");
                              if (control != null)
                              {
                                  // Before the grid tab is removed, it is hidden and the selection
                                  // is moved to the page stored in its Tag. Tag must therefore
                                  // hold an XtraTabPage whenever a grid tab exists.
                                  control.PageVisible = false;
                                  xtraTabControlMain.SelectedTabPage = (XtraTabPage)control.Tag;
                                  xtraTabControlMain.TabPages.Remove(control);
                              }

                              var editUserControl = GetCurrentMessageEditUserControl(null);

                              // _disableEditing is cleared only around the programmatic text
                              // update and set again right after it.
                              _disableEditing = false;

                              var cursorIndex = editUserControl.RichTextEdit.SelectionStart;

                              // The result is inserted at the caret's selection start, not
                              // appended. The last argument tells UpdateEditorText whether the
                              // insertion happened at the very beginning of the text.
                              UpdateEditorText(editUserControl.RichTextEdit, editUserControl.RichTextEdit.Text.Insert(cursorIndex, resultString), cursorIndex == 0);

                              _disableEditing = true;

                              if (splashScreenManager.IsSplashFormVisible)
                              {
                                  splashScreenManager.CloseWaitForm();
                              }

                              // The "no data" notice comes after the (empty) insert and after the
                              // wait form is closed.
                              if (string.IsNullOrEmpty(resultString))
                              {
                                  this.InvokeEx(x => { TopMostMessageBox.Show("Нет данных для отображения.", "Результат запроса"); });
                              }
                          });
        }

        private void ChangeChannel()
        {
            RefreshControlsEnabled();

            var currentTab = GetCurrentMessageEditUserControl(null);
            // Nothing is rewritten for a missing editor, an empty text or the first tab (index 0).
            // Controls are still refreshed before this check.
            if (currentTab == null || string.IsNullOrEmpty(currentTab.RichTextEdit.Text) || xtraTabControlMain.SelectedTabPageIndex == 0)
            {
                return;
            }

            // Line breaks are located by their "\n" positions. The header rewrite below needs at
            // least two of them, meaning at least a first line, a second line and the start of a
            // third.
            var regex = new Regex("\n");
            var matches = regex.Matches(currentTab.RichTextEdit.Text);

            if (matches.Count < 2)
            {
                TopMostMessageBox.Show("Некорректный текст шаблона", "Ошибка");
                return;
            }

            if (Convert.ToInt32(barChannel.EditValue) == (int)SendChannel.Aftn)
            {
                _disableEditing = false;

                var firstMatch = matches[0];

                // The six characters right after the first newline (the start of the second line)
                // are taken as-is and used as a regex pattern. Every match in the text, and later
                // in the template, is replaced by "ГА0000".
                var headingRegex = new Regex(currentTab.RichTextEdit.Text.Substring(firstMatch.Index + firstMatch.Length, 6));
                currentTab.RichTextEdit.Text = headingRegex.Replace(currentTab.RichTextEdit.Text, "ГА0000");

                var secondMatch = matches[1];
                // The transit line is inserted right after the second newline, becoming the new
                // third line. The string "TRANSIT TO AFTN ________\n" is 25 characters long.
                currentTab.RichTextEdit.Text = currentTab.RichTextEdit.Text.Insert(secondMatch.Index + secondMatch.Length, "TRANSIT TO AFTN ________\n");

                currentTab.EditableObject.Template = headingRegex.Replace(currentTab.EditableObject.Template, "ГА0000");
                // The template receives the insertion at the offset computed from the editor text,
                // so this relies on text and template sharing the same first two lines.
                currentTab.EditableObject.Template = currentTab.EditableObject.Template.Insert(secondMatch.Index + secondMatch.Length, "TRANSIT TO AFTN ________\n");

                // Options at or after the second newline move right by 25. For example, with the
                // second newline at 30, an option at 40 becomes 65, while one at 12 stays put.
                foreach (var templateOption in currentTab.EditableObject.TemplateOptions.Where(x => x.Position >= secondMatch.Index))
                {
                    templateOption.Position += "TRANSIT TO AFTN ________\n".Length;
                }

                _disableEditing = true;
            }

            if (Convert.ToInt32(barChannel.EditValue) == (int)SendChannel.Distribute)
            {
                _disableEditing = false;

                var firstMatch = matches[0];

                // The original six-character code is read from EditableObject.Name at the same
                // offset as the start of the text's second line. It then replaces every "ГА0000"
                // in the text and in the template.
                var currentCentralAirport = currentTab.EditableObject.Name.Substring(firstMatch.Index + firstMatch.Length, 6);
                var regex6X0 = new Regex("ГА0000");
                currentTab.RichTextEdit.Text = regex6X0.Replace(currentTab.RichTextEdit.Text, currentCentralAirport);
                var secondMatch = matches[1];

                // The text's third line (the one the AFTN branch inserted) is dropped. With only
                // two newlines, everything after the second newline is cut off. Otherwise, the
                // part between the end of the second and the end of the third newline is removed.
                if (matches.Count < 3)
                {
                    currentTab.RichTextEdit.Text = currentTab.RichTextEdit.Text.Substring(0, secondMatch.Index + secondMatch.Length);
                }
                else
                {
                    var thirdMatch = matches[2];

                    var replaceText = currentTab.RichTextEdit.Text.Substring(0, secondMatch.Index + secondMatch.Length);
                    var subTextAfterReplace = currentTab.RichTextEdit.Text.Substring(thirdMatch.Index + thirdMatch.Length);
                    currentTab.RichTextEdit.Text = replaceText + subTextAfterReplace;
                }

                // The template is split with its own newline positions rather than the text's, so
                // the same third-line removal is applied to it independently.
                var templateMatches = regex.Matches(currentTab.EditableObject.Template);

                if (templateMatches.Count < 2)
                {
                    TopMostMessageBox.Show("Некорректный текст шаблона", "Ошибка");
                    return;
                }

                currentTab.EditableObject.Template = regex6X0.Replace(currentTab.EditableObject.Template, currentCentralAirport);

                if (templateMatches.Count < 3)
                {
                    currentTab.EditableObject.Template = currentTab.EditableObject.Template.Substring(0, templateMatches[1].Index + templateMatches[1].Length);
                }
                else
                {
                    var replaceText = currentTab.EditableObject.Template.Substring(0, templateMatches[1].Index + templateMatches[1].Length);
                    var subTextAfterReplace = currentTab.EditableObject.Template.Substring(templateMatches[2].Index + templateMatches[2].Length);

                    currentTab.EditableObject.Template = replaceText + subTextAfterReplace;
                }

                // This mirrors the AFTN shift: options at or after the template's second newline
                // move left by 25. An option at 65 with the second newline at 30 returns to 40.
                foreach (var templateOption in currentTab.EditableObject.TemplateOptions.Where(x => x.Position >= templateMatches[1].Index))
                {
                    templateOption.Position -= "TRANSIT TO AFTN ________\n".Length;
                }

                _disableEditing = true;
            }
        }

        private async void OnClearText()
        {
            var editUserControl = GetCurrentMessageEditUserControl(null);
            if (editUserControl == null)
            {
                return;
            }

            // The editor is reset to the template's text, and the message update is then awaited,
            // so the cleared state is processed before the correction fields are touched.
            editUserControl.RichTextEdit.Text = editUserControl.EditableObject.GetText();
            await HandleCallUpdateMessage(editUserControl);

            // With no template options, the correction and cancellation fields are also refreshed
            // from the template text; the Бланк is not a correction template and is only emptied.
            if (editUserControl.EditableObject.TemplateOptions.Count == 0 && !editUserControl.IsBlank)
            {
                // Correction and cancellation fields are regenerated from the template text only
                // when the template has no options.
                await HandleCallUpdateCorAndCancelMessage(editUserControl, editUserControl.EditableObject.GetText());
            }

            // The text-changed handler is called directly with null sender and args, so it must
            // tolerate nulls.
            TextChangedRichTextEdit(null, null);
        }

        private static void ShowOpenWithDialog(string path)
        {
            // The command line becomes "<system folder>\shell32.dll,OpenAs_RunDLL <path>", which
            // rundll32 runs to show the Windows "Open with" dialog for that file.
            var systemRoot = Environment.GetFolderPath(Environment.SpecialFolder.System);
            var argument = Path.Combine(systemRoot, "shell32.dll");
            argument = argument + ",OpenAs_RunDLL " + path;
            Process.Start("rundll32.exe", argument);
        }

        private async void UpdateTextHighlightAndValidation(object sender, MouseEventArgs e)
        {
            var editUserControl = GetCurrentMessageEditUserControl(null);
            // When validation is turned off for this editor, the presenter's error list is cleared
            // so old errors do not linger, and no parse is done.
            if (!editUserControl.IsMsgValidation())
            {
                Presenter.ClearErrorList();
                return;
            }

            // ValidFor69 runs before the asynchronous parse on each mouse event this handler is
            // attached to.
            ValidFor69(editUserControl);

            await ParseMessage(editUserControl);
        }

        private async Task ParseMessage(MessageEditUserControl editUserControl)
        {
            // APPEND editors carry no fixed type, so the type is inferred from the current text.
            // Other editors use their own MeteoType. The parser mode comes from the user settings.
            var meteoType = editUserControl.MeteoType == MeteoType.APPEND ? MeteoTypeFabricMethods.GetMeteoTypeByTemplate(editUserControl.RichTextEdit.Text) : editUserControl.MeteoType;
            var eventArgs = new MessageEventArgs(editUserControl.RichTextEdit.Text, meteoType, Settings.Default.ParserMode);
            await Presenter.ParseMessage(eventArgs);
        }

        private void OnMouseDownTextEdit(object sender, MouseEventArgs e)
        {
            // The current editor is looked up before the button check, so it is needed even for
            // non-right clicks.
            var currentMessage = GetCurrentMessageEditUserControl(null);
            var richTextEdit = currentMessage.RichTextEdit;

            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            // A new menu is built on each right mouse-down and set on the sender. This lets the
            // Enabled states reflect the text, selection, undo stack and clipboard at that moment.
            var cms = new ContextMenuStrip();

            var toolStripMenu = new ToolStripMenuItem("Отменить")
                                {
                                    Tag = sender,
                                    Image = Image.FromFile(Path.Combine(Environment.CurrentDirectory, "Images", "Undo_32x32.png")),
                                    Enabled = richTextEdit.Text.Length > 0 && currentMessage.UndoStack.Count > 0
                                };

            toolStripMenu.Click += (_, eventArgs) =>
                                   {
                                       // The current state is pushed onto the undo stack before
                                       // UndoAction runs.
                                       AddToUndoStack(GetCurrentMessageEditUserControl(null));
                                       UndoAction();
                                   };

            cms.Items.Add(toolStripMenu);

            var separator = new ToolStripSeparator();

            cms.Items.Add(separator);

            toolStripMenu = new ToolStripMenuItem("Вырезать")
                            {
                                Tag = sender,
                                Image = Image.FromFile(Path.Combine(Environment.CurrentDirectory, "Images", "Cut_32x32.png")),
                                Enabled = richTextEdit.SelectedText.Length > 0
                            };

            toolStripMenu.Click += (s, eventArgs) => CutAction();
            cms.Items.Add(toolStripMenu);

            toolStripMenu = new ToolStripMenuItem("Копировать")
                            {
                                Tag = sender,
                                Image = Image.FromFile(Path.Combine(Environment.CurrentDirectory, "Images", "Copy_32x32.png")),
                                Enabled = richTextEdit.SelectedText.Length > 0
                            };

            // Copy reads the selection from the Scintilla stored in the item's Tag (the sender).
            // The other items act on the current editor.
            toolStripMenu.Click += (s, eventArgs) => Clipboard.SetText(((Scintilla)((ToolStripMenuItem)s).Tag).SelectedText);
            cms.Items.Add(toolStripMenu);

            toolStripMenu = new ToolStripMenuItem("Вставить")
                            {
                                Tag = sender,
                                Image = Image.FromFile(Path.Combine(Environment.CurrentDirectory, "Images", "Paste_32x32.png")),
                                Enabled = Clipboard.ContainsText(TextDataFormat.UnicodeText)
                            };

            toolStripMenu.Click += (s, eventArgs) => PasteAction();
            cms.Items.Add(toolStripMenu);

            toolStripMenu = new ToolStripMenuItem("Удалить")
                            {
                                Tag = sender,
                                Image = Image.FromFile(Path.Combine(Environment.CurrentDirectory, "Images", "Delete_32x32.png")),
                                Enabled = richTextEdit.SelectedText.Length > 0
                            };

            toolStripMenu.Click += (s, eventArgs) => DeleteAction();
            cms.Items.Add(toolStripMenu);

            cms.Items.Add(new ToolStripSeparator());

            toolStripMenu = new ToolStripMenuItem("Выделить всё")
                            {
                                Tag = sender
                            };

            toolStripMenu.Click += (x, eventArgs) => { GetCurrentMessageEditUserControl(null).RichTextEdit.SelectAll(); };
            cms.Items.Add(toolStripMenu);

            ((Scintilla)sender).ContextMenuStrip = cms;
        }

        private void barBtnConnectionState_ItemClick(object sender, ItemClickEventArgs e)
        {
            var isProviderConnected = false;
            try
            {
                // Any exception from reading the connection state counts as disconnected. The
                // button then tries to connect instead of disconnecting.
                isProviderConnected = _unimasClient.IsConnected;
            }
            catch (Exception)
            {
            }

            if (isProviderConnected)
            {
                DisconnectUnimas();
            }
            else
            {
                ConnectUnimas();
            }
        }

        private void barBtnAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            new AboutBox().Show();
        }

        private void OnKeyUpRichTextEdit(object sender, KeyEventArgs e)
        {
            // Pure caret-movement keys are skipped, so ValidFor69 runs only after keys that can
            // change the text.
            var _keysArray = new[]
                             {
                                 Keys.Left,
                                 Keys.Right,
                                 Keys.Up,
                                 Keys.Down,
                                 Keys.PageUp,
                                 Keys.PageDown,
                                 Keys.Home,
                                 Keys.End
                             };

            if (_keysArray.Contains(e.KeyCode))
            {
                return;
            }

            ValidFor69(GetCurrentMessageEditUserControl(null));
        }

        private void OnKeyDownRichTextEdit(object sender, KeyEventArgs e)
        {
            // Modifiers are matched exactly, so Shift alone or Control alone route to their
            // handlers; combinations like Ctrl+Shift match neither. The key-code switch below
            // still runs afterwards.
            switch (e.Modifiers)
            {
                case Keys.Shift:
                    HandleShiftKey(e);
                    break;
                case Keys.Control:
                    HandleCtrlKey(e);
                    break;
            }

            switch (e.KeyCode)
            {
                case Keys.Delete:
                case Keys.Back:
                    HandleDeleteKey(e);
                    break;
                case Keys.Space:
                    HandleSpaceKey(e);
                    break;
                case Keys.Return:
                    HandleEnterKey(e);
                    break;
                case Keys.Tab:
                    HandleTabKey(e);
                    break;
            }

            // Every key-down, including navigation and keys already suppressed above, marks the
            // message as changed, refreshes the controls and pushes an undo entry.
            GetCurrentMessageEditUserControl(null).IsMessageChanged = true;
            RefreshControlsEnabled();

            AddToUndoStack(GetCurrentMessageEditUserControl(null));
        }

        private void HandleTabKey(KeyEventArgs e)
        {
            var editUserControl = GetCurrentMessageEditUserControl(null);
            var richTextEdit = editUserControl.RichTextEdit;

            // Tab never reaches the editor. A literal tab is inserted at the caret only in a
            // non-empty aerodrome warning; otherwise the key is just swallowed.
            if (editUserControl.MeteoType == MeteoType.AERODROME_WARNING && richTextEdit.Text.Length > 0)
            {
                PasteText(richTextEdit, richTextEdit.CurrentPosition, "\t");
            }

            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        private void HandleCtrlKey(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.X:
                    CutAction();
                    break;
                case Keys.Z:
                    UndoAction();
                    break;
                case Keys.V:
                    PasteAction();
                    break;
                // Other Control shortcuts return without suppression, so the editor's own handling
                // (for example Ctrl+C) still runs.
                default:
                    return;
            }

            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        private void HandleShiftKey(KeyEventArgs e)
        {
            // Shift+Insert is routed to the same paste handler as Ctrl+V. Any other Shift
            // combination is left to the editor.
            if (e.KeyCode == Keys.Insert)
            {
                PasteAction();
            }
            else
            {
                return;
            }

            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        private void HandleDeleteKey(KeyEventArgs e)
        {
            var editUserControl = GetCurrentMessageEditUserControl(null);
            var richTextEdit = editUserControl.RichTextEdit;

            if (richTextEdit.SelectedText.Length > 0)
            {
                // With a selection, DeleteText receives the template length and does the removal
                // itself. The key is then suppressed so the editor does not delete again.
                DeleteText(richTextEdit, editUserControl.EditableObject.Template.Length);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            else
            {
                // Without a selection, both Delete and Backspace are blocked when the caret is
                // inside the template or exactly at its end. With a template length of 20, caret
                // 20 is blocked and caret 21 is allowed.
                if (richTextEdit.CurrentPosition <= editUserControl.EditableObject.Template.Length && !editUserControl.IsAllowTemplateEdit())
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void HandleSpaceKey(KeyEventArgs e)
        {
            var editUserControl = GetCurrentMessageEditUserControl(null);
            var richTextEdit = editUserControl.RichTextEdit;

            // Double-space trimming is skipped for wind shift warnings and for editors where
            // trimming is turned off.
            if (MeteoTypeFabricMethods.GetMeteoTypeByTemplate(richTextEdit.Text) == MeteoType.WIND_SHIFT_WARNING || !editUserControl.IsTrimDoubleSpaces())
            {
                return;
            }

            var currentPosition = richTextEdit.CurrentPosition;
            var currentLine = richTextEdit.Lines[richTextEdit.CurrentLine];

            // Group 1 captures the line's leading spaces. IsSpaceInEmptySequence lets spaces be
            // typed anywhere inside that indentation, including at position 0.
            var regex = new Regex(@"^( *).*", RegexOptions.Compiled);
            var result = regex.Match(currentLine.Text);

            bool IsNextSpaseLastSymbolInText() => currentPosition == richTextEdit.Text.Length - 1;
            bool IsSpaceInEmptySequence() => result.Groups[1].Value.Length + currentLine.Position >= currentPosition;
            // A space is suppressed when the character before or at the caret is already a space.
            // The length check guards the index at the caret.
            bool IsSpaceAfterSpace() => richTextEdit.Text[currentPosition - 1].Equals(' ') || (richTextEdit.Text.Length >= currentPosition + 1 && richTextEdit.Text[currentPosition].Equals(' '));

            if (IsSpaceInEmptySequence())
            {
                return;
            }

            if (IsSpaceAfterSpace())
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                // When the caret sits just before the last character of the text, the caret steps
                // over that space instead. For example, in "AB " with the caret at 2, the space is
                // suppressed and the caret moves to 3.
                if (IsNextSpaseLastSymbolInText())
                {
                    richTextEdit.CurrentPosition += 1;
                    richTextEdit.SelectionStart = richTextEdit.CurrentPosition;
                    richTextEdit.SelectionEnd = richTextEdit.CurrentPosition;
                }
            }
        }

        private void HandleEnterKey(KeyEventArgs e)
        {
            var editUserControl = GetCurrentMessageEditUserControl(null);

            // When template editing is allowed, Enter is never intercepted.
            if (editUserControl.IsAllowTemplateEdit())
            {
                return;
            }

            var richTextEdit = editUserControl.RichTextEdit;
            var currentText = richTextEdit.Text;
            var currentPosition = richTextEdit.CurrentPosition;

            // Enter is blocked inside the template or when CanStopInsertEnter says so. In that
            // case the caret may be advanced by one instead of inserting a line break.
            if (currentPosition < GetCurrentMessageEditUserControl(null).EditableObject.Template.Length || CanStopInsertEnter(currentPosition, currentText))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                if (CanExecutePositionShift(currentPosition, currentText))
                {
                    richTextEdit.CurrentPosition += 1;
                    richTextEdit.SelectionStart = richTextEdit.CurrentPosition;
                    richTextEdit.SelectionEnd = richTextEdit.CurrentPosition;
                }
            }
        }
    }
}
