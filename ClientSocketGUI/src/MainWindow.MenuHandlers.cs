/*
 * Handles the main window's editor keystrokes, tab switching and the commands behind its menu and
 * toolbar buttons. A key press in the message editor goes through OnKeyPressRichTextEdit. That
 * method detaches TextChangedRichTextEdit, decides from the template options and the date field
 * whether the key is let through or overwrites a date digit, then runs validation itself and
 * re-attaches the handler. TextChangedRichTextEdit is the single re-validation entry point, also
 * called with null arguments by the tab and checkbox handlers. The tab handlers share
 * _isInternalTabChange and each page's Tag, which holds the page to return to on close, and they
 * merge or unmerge the page's own toolbar into bar1. Secondary windows are modeless, and their
 * Closed events reload the lists they edit.
 */
using ClientSocketGUI.MainForm.Presenter;
using ClientSocketGUI.MainForm.View;
using ClientSocketGUI.Model;
using ClientSocketGUI.Properties;
using ClientSocketGUI.Services;
using ClientSocketGUI.UserControls;
using ClientSocketGUI.UserControls.Interfaces;
using ClientSocketGUI.Utils;
using ClientSocketGUI.Windows;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using Meteo.Common.UnimasClient;
using Meteo.Common.UnimasClient.Model;
using Meteo.Common.UnimasClient.Model.Converters;
using ScintillaNET;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ApplicationSettings = ClientSocketGUI.Properties.Settings;
using MethodInvoker = System.Windows.Forms.MethodInvoker;
using Constants = ClientSocketGUI.Utils.Constants;
using AbstractParser.Enums;
using AbstractParser.Utils;
using ClientSocketGUI.Reports.Presenter;
using ClientSocketGUI.Reports.View;
using DevExpress.XtraBars.Docking;

namespace ClientSocketGUI
{
    public partial class MainWindow : DevExpress.XtraEditors.XtraForm, IMainWindow
    {
        /// <summary>
        /// Нажатие кнопки на редакторе 
        /// </summary>
        private void OnKeyPressRichTextEdit(object sender, KeyPressEventArgs e)
        {
            // The TextChanged handler is detached for the whole method so that text changes made
            // here do not start a second parse. Every exit path, including both early returns,
            // attaches it again.
            var editUserControl = GetCurrentMessageEditUserControl();
            editUserControl.RichTextEdit.TextChanged-=TextChangedRichTextEdit;
            // The caret position is read before anything changes and is used for every template
            // check below.
            var caretPosition = editUserControl.RichTextEdit.SelectionStart;            
            // By default the key is suppressed whenever _disableEditing is set. Later branches
            // clear e.Handled to let the key through.
            e.Handled = _disableEditing;
            var previousText = ((Scintilla) sender).Text;
            // nextText models the editor text with the typed character appended. It is compared
            // with previousText to tell a typed character from no change.
            var nextText = ((Scintilla) sender).Text + e.KeyChar;
            // This is the template option carrying the YYGGgg date mask, or null when the template
            // has no date field. Its Position and ItemLength define the date's character range.
            var dateOption = editUserControl.EditableObject.TemplateOptions.FirstOrDefault(x => x.RegexMask == ClientSocketGUI.Utils.Constants.Regexp.Keys.DateYYGGGG);
            var datePosition = dateOption?.Position;
            // Set once the key has been accepted as free typing. It makes the date-digit overwrite
            // block below skip this key.
            bool disableHandling = false;
            
            //если введенный символ является часть YYGGgg - то вводится не в той позиции и определенных позиций, кроме конца шаблона, запрещается (19.06.2025)
            if (!editUserControl.IsAllowTemplateEdit() && datePosition != null)
            {
                
                // This is true when the caret sits just past the date field, e.g. Position 10 with
                // ItemLength 6 gives caret 16.
                var isPositionDateFinished = caretPosition == datePosition + dateOption.ItemLength;

                if (isPositionDateFinished)
                {
                    // This is true if any non-date field starts after the caret, meaning editable
                    // template fields still lie ahead.
                    var isAtEditable = editUserControl.EditableObject.TemplateOptions
                        .Where(x => !x.IsDate)
                        .Any(x => caretPosition < x.Position);
                    
                    if (!isAtEditable)
                    {
                        // With no editable field ahead, the caret jumps to the end of the template
                        // and the key is let through, so typing continues after the template.
                        editUserControl.RichTextEdit.SelectionStart = editUserControl.EditableObject.Template.Length;
                        e.Handled = false;
                        disableHandling = true;
                    }
                }
            }
            
            //привести введенный символ к верхнему регистру
            if (char.IsLower(e.KeyChar))
                e.KeyChar = char.ToUpper(e.KeyChar);
            
            
            
            // In template mode a caret outside every editable field ends handling here. The key
            // keeps the suppression state taken from _disableEditing.
            if (!editUserControl.IsAllowTemplateEdit() && !editUserControl.IsEditableCaret(caretPosition))
            {
                editUserControl.RichTextEdit.TextChanged+=TextChangedRichTextEdit;
                return;
            }
            
            if (!editUserControl.IsAllowTemplateEdit())
            {
                // && binds tighter than ||, so the key is accepted either when the caret is at or
                // beyond the template end or when the editor is empty.
                if (editUserControl.EditableObject != null && caretPosition >= editUserControl.EditableObject.Template.Length ||
                    string.IsNullOrEmpty(editUserControl.RichTextEdit.Text))
                {
                    e.Handled = false;
                    disableHandling = true;
                }
            }
            else
            {
                // When template editing is allowed, every key is accepted as-is and the date logic
                // is skipped.
                e.Handled = false;
                disableHandling = true;
            }

            // Date handling runs only in template mode, when a date field exists and the key was
            // not already accepted.
            if (!editUserControl.IsAllowTemplateEdit()  && dateOption != null && !disableHandling)
            {
                // A date field with AllowChanges off takes no typing at all.
                if (!dateOption.AllowChanges)
                {
                    editUserControl.RichTextEdit.TextChanged+=TextChangedRichTextEdit;
                    return;
                }
                
                // When GetDateOptionsList yields an offset with options, the two characters at
                // that offset are excluded from overwrite. E.g. date at 10, length 6 gives
                // positions 10–15. An offset of 12 removes 12 and 13, leaving 10, 11, 14 and 15.
                var (offset, dateTimeOptions, _) = this.GetDateOptionsList(caretPosition, dateOption);
                var datePositions = new List<int>();

                for (int i = 0; i < dateOption.ItemLength; i++)
                {
                    datePositions.Add(datePosition.GetValueOrDefault() + i);
                }
                
                if (offset != null && dateTimeOptions.Any())
                {
                    for (int i = 0; i < 2; i++)
                    {
                        var positionInString = offset.GetValueOrDefault() + i;
                        if (datePositions.Contains(positionInString))
                        {
                            datePositions.Remove(positionInString);
                        }
                    }
                }
                
                var isNotify = false;

                if (datePositions.Contains(caretPosition))
                {
                    if (nextText.Length > previousText.Length)
                    {
                        // Only the digits '0'–'9' (codes 48–57) overwrite date characters, and
                        // backspace is excluded.
                        if (e.KeyChar != '\b' && e.KeyChar >= 48 && e.KeyChar <= 57)
                        {
                            // The character under the caret is removed before the key is let
                            // through. The new digit then takes its place instead of shifting the
                            // date right, e.g. "211200" with the caret on the first digit becomes
                            // "311200" after typing 3.
                            var cleanText = editUserControl.RichTextEdit.Text.Remove(caretPosition, 1);
                            MainEditorHelper.UpdateEditorText(editUserControl.RichTextEdit,
                                cleanText, false);
                            e.Handled = false;
                            isNotify = true;
                        }
                    }
                }
                
                if (isNotify)
                {
                    // UpdateEditorText replaces the whole text, so the caret is put back where the
                    // key was pressed.
                    editUserControl.RichTextEdit.SelectionStart = caretPosition;
                    TextChangedRichTextEdit(null, null);
                }
            }
            if (e.Handled)
                BeginInvoke(new MethodInvoker(() =>
                {
                }));
            
            // Validation is called explicitly because the TextChanged handler is still detached at
            // this point.
            TextChangedRichTextEdit(null, null);
            editUserControl.RichTextEdit.TextChanged+=TextChangedRichTextEdit;
        }

        /// <summary>
        /// Изменение текста в поле редактирования
        /// </summary>
        private async void TextChangedRichTextEdit(object sender, EventArgs e)
        {
            // This handler is async void and is also called directly with null arguments. It does
            // nothing when the current tab holds no message editor.
            var userControl = GetCurrentMessageEditUserControl();
            
            if (userControl == null)
                return;
            
            // The 69 check runs before the validation switch is read, so it applies even when
            // message validation is turned off.
            MainEditorHelper.ValidFor69(userControl);

            // With message validation switched off, old errors are cleared and the message is not
            // parsed.
            if (!userControl.IsMsgValidation())
            {
                Presenter.ClearErrorList();
                return;
            }

            await ParseMessage(userControl);
        }
        
        private void barBtnTemplates_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The templates window is modeless. Its Closed handler reloads the templates
            // afterwards.
            var templateForm = new Windows.Templates();
            templateForm.Closed += templatesForm_Closed;
            templateForm.Show();
            templateForm.BringToFront();
        }
        private void templatesForm_Closed(object sender, EventArgs e)
        {
            ((Form)sender).Closed -= templatesForm_Closed;

            // Templates are reloaded only if the list file exists under RoolFolder. A missing file
            // leaves the current list as it is.
            var templatesFile = Path.Combine(ApplicationSettings.Default.RoolFolder,
                ApplicationSettings.Default.TemplatesListFile);

            if (File.Exists(templatesFile))
            {
                LoadMessageTemplates();
            }
        }

        private void barAftnAddr_EditValueChanged(object sender, EventArgs e)
        {
            var editMessageUserControl = GetCurrentMessageEditUserControl();

            // The address is not rewritten on the first tab or in an empty editor.
            if (editMessageUserControl == null || string.IsNullOrEmpty(editMessageUserControl.RichTextEdit.Text) ||
                xtraTabControlMain.SelectedTabPageIndex == 0)
                return;

            var editValue = Convert.ToInt32(barAftnAddr.EditValue);
            
            // _disableEditing is cleared while the text is rewritten and set to true again at the
            // end.
            _disableEditing = false;

            //TRANSIT TO AFTN
            var regex = new Regex("TRANSIT TO AFTN");

            var matches = regex.Matches(editMessageUserControl.RichTextEdit.Text);
            if (matches.Count < 1)
            {
                TopMostMessageBox.Show("Некорректный текст шаблона", "Ошибка");
                return;
            }

            // The 8 characters after "TRANSIT TO AFTN" plus one separator are used as a regex
            // pattern. Every occurrence of them in the text is then replaced, e.g. "TRANSIT TO
            // AFTN ABCDEFGH" makes every "ABCDEFGH" become the selected address key.
            var regex1 = new Regex(editMessageUserControl.RichTextEdit.Text.Substring(matches[0].Index + matches[0].Length + 1,8));
            // First throws InvalidOperationException if no loaded address has the selected Id.
            var replacedText = regex1.Replace(editMessageUserControl.RichTextEdit.Text, _aftnAddresses.First(x => x.Id == editValue).Key);
            MainEditorHelper.UpdateEditorText(editMessageUserControl.RichTextEdit, replacedText, false);

            _disableEditing = true;
        }

        private void barChannel_EditValueChanged(object sender, EventArgs e)
        {
            ChangeChannel();
        }

        private void barBtnVipSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            var formVipConfiguration = new VipMessagesConfWindow();
            formVipConfiguration.Closed += vipConfigurationWindow_Closed;
            formVipConfiguration.Show();
        }
        private void vipConfigurationWindow_Closed(object sender, EventArgs e)
        {
            ((Form)sender).Closed -= vipConfigurationWindow_Closed;
            LoadVipTemplates();
        }

        private void xtraTabControlMain_CloseButtonClick(object sender, EventArgs e)
        {
            // The flag keeps SelectedPageChanged from overwriting the Tag history while this
            // handler switches pages itself.
            _isInternalTabChange = true;
            if (e is ClosePageButtonEventArgs args)
            {
                var page = (XtraTabPage)args.Page;

                // A page whose TabIndex is 0 is never closed. Any other page saves its message and
                // is hidden. The page stored in its Tag, which was active when it was opened, is
                // then selected before the page is removed.
                if (page.TabIndex != 0)
                {
                    SaveMessage(false, false);
                    page.PageVisible = false;

                    xtraTabControlMain.SelectedTabPage = (XtraTabPage)page.Tag;
                    xtraTabControlMain.MakePageVisible(xtraTabControlMain.SelectedTabPage);

                    xtraTabControlMain.TabPages.Remove(page);
                }

                RefreshControlsEnabled();

                //Разбор тулбара у закрываемой страницы
                if (page.Controls.Count > 0 && page.Controls[0] is IBarUserControl)
                {
                    var barManager = ((IBarUserControl)page.Controls[0]).GetBarManager();

                    UIHelper.MergeToolbars(false, barManager, bar1);
                }

                if (xtraTabControlMain.SelectedTabPage != null && xtraTabControlMain.SelectedTabPage.Controls.Count > 0
                                                                && xtraTabControlMain.SelectedTabPage.Controls[0]
                                                                    is IBarUserControl)
                {
                    var barManager =
                        ((IBarUserControl)xtraTabControlMain.SelectedTabPage.Controls[0]).GetBarManager();

                    UIHelper.MergeToolbars(true, barManager, bar1);
                }
            }

            _isInternalTabChange = false;
        }

        private void btnClearText_Click(object sender, EventArgs e)
        {
            OnClearText();
        }

        /// <summary>
        /// Selecting a page by the user records the previous page in the new page's Tag. Closing
        /// that tab later returns to that page.
        /// </summary>
        private void xtraTabControlMain_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (!_isInternalTabChange && e.Page != null)
                e.Page.Tag = e.PrevPage;

            var pageMessageEditObject = GetCurrentMessageEditUserControl(e.PrevPage);


            if (pageMessageEditObject != null)
            {
                // The checkbox handlers are moved from the previous editor to the new one, so only
                // the visible editor's options trigger re-validation.
                pageMessageEditObject.checkLength69Validation.CheckedChanged -=
                    CheckLength69ValidationOnCheckedChanged;
                pageMessageEditObject.checkDoubleSpaceTrimming.CheckedChanged -=
                    CheckDoubleSpaceTrimmingOnCheckedChanged;
                pageMessageEditObject.checkMsgValidation.CheckedChanged -= CheckMsgValidationOnCheckedChanged;
            }

            RefreshControlsEnabled();
            var editUserControl = GetCurrentMessageEditUserControl();

            if (editUserControl != null)
            {
                var v = editUserControl.RichTextEdit.Font;
                editUserControl.RichTextEdit.Font = new Font(v.FontFamily, 50);
                // The newly shown message is validated again as soon as its tab becomes active.
                TextChangedRichTextEdit(null, null);
                editUserControl.checkLength69Validation.CheckedChanged += CheckLength69ValidationOnCheckedChanged;
                editUserControl.checkDoubleSpaceTrimming.CheckedChanged += CheckDoubleSpaceTrimmingOnCheckedChanged;
                editUserControl.checkMsgValidation.CheckedChanged += CheckMsgValidationOnCheckedChanged;
            }
            // The previous page's toolbar is removed from bar1. ShowOptionsBar merges the new
            // page's toolbar only when it has an IBarUserControl.
            if (e.PrevPage != null && e.PrevPage.Controls.Count > 0 && e.PrevPage.Controls[0] is IBarUserControl)
            {
                var barManager = ((IBarUserControl) e.PrevPage.Controls[0]).GetBarManager();

                UIHelper.MergeToolbars(false, barManager, bar1);
            }

            if (xtraTabControlMain.SelectedTabPage != null && xtraTabControlMain.SelectedTabPage.Controls.Count > 0
                                                           && xtraTabControlMain.SelectedTabPage.Controls[0] is
                                                               IBarUserControl)
                ShowOptionsBar(editUserControl);
        }

        /// <summary>
        /// Toggling double-space trimming re-runs validation and parsing on the current editor.
        /// </summary>
        private void CheckDoubleSpaceTrimmingOnCheckedChanged(object sender, ItemClickEventArgs e)
        {
            TextChangedRichTextEdit(null, null);
        }

        /// <summary>
        /// Toggling the 69 check re-runs validation and parsing on the current editor.
        /// </summary>
        private void CheckLength69ValidationOnCheckedChanged(object sender, ItemClickEventArgs e)
        {
            TextChangedRichTextEdit(null, null);
        }

        /// <summary>
        /// Sets the option checkboxes for the current editor and merges its toolbar into bar1. The
        /// caller checks that the selected page holds an IBarUserControl.
        /// </summary>
        private void ShowOptionsBar(MessageEditUserControl editUserControl)
        {
            var pageMessageEditObject = editUserControl;

            if (pageMessageEditObject == null)
                return;

            var barManager =
                ((IBarUserControl) xtraTabControlMain.SelectedTabPage.Controls[0]).GetBarManager();

            // An editor with MeteoType Unknown gets its type derived from its text. If that is
            // still Unknown on any tab but the first, the toolbar is not merged.
            var meteoType = pageMessageEditObject.MeteoType == MeteoType.Unknown
                ? MeteoTypeFabricMethods.GetMeteoTypeByTemplate(pageMessageEditObject.RichTextEdit.Text)
                : pageMessageEditObject.MeteoType;

            if (meteoType == MeteoType.Unknown && xtraTabControlMain.SelectedTabPageIndex != 0)
                return;

            // The first tab gets one fixed set of checkbox states.
            if (xtraTabControlMain.SelectedTabPageIndex == 0)
            {
                pageMessageEditObject.SetStateOfCheckAllowTemplateEdit(false, true, true);
                pageMessageEditObject.SetStateOfCheckOffMsgValidation(true, false, true);
                pageMessageEditObject.SetStateOfCheckOff69Validation(true, false, true);
                pageMessageEditObject.SetStateOfCheckOffDoubleSpaceTrimming(true, false, true);
            }
            else
            {
                // Other tabs set the 69 checkbox from whether the type is Reas, and the validation
                // and trimming checkboxes from whether it is Observation.
                var readonlyChk = meteoType == MeteoType.Reas;
                var readonlyValidChk = meteoType == MeteoType.Observation;

                pageMessageEditObject.SetStateOfCheckAllowTemplateEdit(true, false, true);
                pageMessageEditObject.SetStateOfCheckOffMsgValidation(true, !readonlyValidChk, true);
                pageMessageEditObject.SetStateOfCheckOff69Validation(true, !readonlyChk, !readonlyChk);
                pageMessageEditObject.SetStateOfCheckOffDoubleSpaceTrimming(true, !readonlyValidChk, true);
            }

            UIHelper.MergeToolbars(true, barManager, bar1);
        }

        private void barSpinFontSize_EditValueChanged(object sender, EventArgs e)
        {
            // The font size is saved to settings at once and then applied to style 32, Scintilla's
            // default style, of the current editor.
            ApplicationSettings.Default.EditorFontSize = Convert.ToInt32(barSpinFontSize.EditValue);
            ApplicationSettings.Default.Save();

            GetCurrentMessageEditUserControl().RichTextEdit.Styles[32].Size = ApplicationSettings.Default.EditorFontSize;
        }

        private void barBtnShowReport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The report opens in a new tab each time, and that tab is not selected.
            var presenter = new TestReportPresenter();
            
            var reportContainer = new ReportContainerView(new TestReportView(presenter.DataSource));
            var page = new XtraTabPage
            {
                Text = presenter.Title
            };

            page.Controls.Add(reportContainer);
            xtraTabControlMain.TabPages.Add(page);
        }

        private void barBtnFlightReportForm_ItemClick(object sender, ItemClickEventArgs e)
        {
            var visualFlightRulesReportForm = new VisualFlightRulesReportForm(requestPanelControl.GametTemplates, true);
            visualFlightRulesReportForm.Show();
        }

        private void barBtnSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            var formSettings = new SettingsWindow();
            // Each time the settings window closes, control visibility and the file watcher are
            // refreshed.
            formSettings.Closed += (s1, args) =>
            {
                requestPanelControl.SetControlsVisibility();
                if (_unimasClient != null)
                {
                    // The Unimas client is rebuilt only when the saved IP address or port differ
                    // from the live client's.
                    if (_unimasClient.UnimasIpAddress != ApplicationSettings.Default.UnimasIpAddress ||
                        _unimasClient.UnimasPort != ApplicationSettings.Default.UnimasPort)
                    {
                        // The connection flag is read before DisconnectUnimas, so the earlier
                        // state decides whether to reconnect.
                        var connectRequired = _isConnectRequired;
                        //Если адреса отличаются, заново инициализируем клиента
                        DisconnectUnimas();
                        _unimasClient = null;

                        InitializeUnimasClient();

                        if (connectRequired)
                        {
                            ConnectUnimas();
                        }
                    }
                }
                
                SetupFileWatcher();
            };
            formSettings.Show();
        }

        private void barBtnGametRegions_ItemClick(object sender, ItemClickEventArgs e)
        {
            var formGametRegions = new GametIndexesGridWindow();
            formGametRegions.Closed += (o, args) =>
            {
                requestPanelControl.FillCmbAddressWithRegions(true);
            };
            formGametRegions.Show();
        }
        
        private void barButtonAirepIndexes_ItemClick(object sender, ItemClickEventArgs e)
        {
            var formAirepIndexesGridWindow = new AirepIndexesGridWindow ();
            formAirepIndexesGridWindow.Show();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveMessage(false, true);
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintCurrentDocument();
        }

        private void barBtnPrintOnBlank_ItemClick(object sender, ItemClickEventArgs e)
        {
            PrintCurrentDocumentOnBlank();
        }
        
        private void barBtnPrintOnBlankByMeteoType_ItemClick(object sender, ItemClickEventArgs e)
        {
            PrintCurrentDocumentOnBlankByMeteoType("");
        }

        private void dropDownBtnPrint_Click(object sender, EventArgs e)
        {
            PrintCurrentDocument();
        }

        private void popupMenuBtnPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            PrintCurrentDocument();
        }

        private void popupMenuBtnLPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            MessagePrintHelper.Print(GetCurrentMessageEditUserControl().RichTextEdit.Text, PrintType.Line);
        }

        private void barBtnCheckUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The update runs synchronously. The wait form is shown and hidden through the
            // updater's events, which are detached again afterwards.
            var updater = new AppUpdater();
            updater.UpdateStart += ShowUpdateWaitForm;
            updater.UpdateStop += HideUpdateWaitForm;
            var isUpdated = updater.InstallUpdateSyncWithInfo();
            updater.UpdateStart -= ShowUpdateWaitForm;
            updater.UpdateStop -= HideUpdateWaitForm;

            if (isUpdated)
            {
                // Before restarting, the closing handler is removed so the restart skips the exit
                // confirmation and message saving.
                FormClosing -= MainWindow_FormClosing;
                Program.Restart();
            }

        }

        /// <summary>
        /// A new splash manager is created for each update run. Hiding checks that the wait form is
        /// actually visible before closing it.
        /// </summary>
        private SplashScreenManager _updateScreenManager;

        private void ShowUpdateWaitForm()
        {
            _updateScreenManager = 
                new SplashScreenManager(this, typeof(UpdateWaitForm), true, true);
            _updateScreenManager.ShowWaitForm();
        }

        private void HideUpdateWaitForm()
        {
            if (_updateScreenManager != null && _updateScreenManager.IsSplashFormVisible)
            {
                _updateScreenManager.CloseWaitForm();
            }
        }

        private void barBtnSaveAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            var editUserControl = GetCurrentMessageEditUserControl();
            
            if (editUserControl == null)
                return;

            var text = editUserControl.RichTextEdit.Text;
            var saveFileDialog = new SaveFileDialog
            {
                FileName = "message.txt",
                Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*",
                FilterIndex = 1,
                RestoreDirectory = true
            };

            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The editor text is written as-is. StreamWriter defaults to UTF-8 without a byte
            // order mark.
            using (var sw = new StreamWriter(saveFileDialog.FileName))
            {
                sw.Write(text);
            }
        }

        private void barBtnLoad_ItemClick(object sender, ItemClickEventArgs e)
        {
            var openFileDialog = new OpenFileDialog
            {
                Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*",
                FilterIndex = 1,
                RestoreDirectory = true
            };

            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            using (var sr = new StreamReader(openFileDialog.FileName))
            {
                // The loaded file replaces the current editor's text directly, which raises its
                // TextChanged event.
                GetCurrentMessageEditUserControl().RichTextEdit.Text = sr.ReadToEnd();
            }
        }

        private void barBtnVisualFlightReportStorage_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The archive tab is kept to a single instance by its Name. An existing tab is
            // selected instead of a second one being created.
            var filghtRulesGridPageTab =
                xtraTabControlMain.TabPages.FirstOrDefault(x => x.Name == "FlightRulesReportGrid");

            if (filghtRulesGridPageTab != null)
            {
                SelectTabPage(filghtRulesGridPageTab);
                return;
            }
            else
            {
                var page = new XtraTabPage
                {
                    Text = "Архив полётной документации",
                    Name = "FlightRulesReportGrid"
                };

                var flightRulesReportGrid = new VisualFlightRulesReportGridControl();
                
                page.Controls.Add(flightRulesReportGrid);

                xtraTabControlMain.TabPages.Add(page);
                SelectTabPage(page);
            }

            // Only the new-tab path gets here, because the existing-tab path returns early.
            RefreshControlsEnabled();
        }

        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No cancels closing, so nothing is saved.
            if (TopMostMessageBox.Show("Вы действительно хотите завершить работу?", Constants.FormTitle,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }

            if (xtraTabControlMain.SelectedTabPage?.Controls != null)
            {
                // Every tab except the first that holds a message editor saves its message before
                // the window configuration is stored.
                foreach (var page in xtraTabControlMain.TabPages.Where(x => x != xtraTabControlMain.TabPages.FirstOrDefault()))
                {
                    if (page.Controls[0] is MessageEditUserControl editUserControl)
                    {
                        SaveMessage(false, false, editUserControl);
                    }
                }
            }

            SaveWindowConfiguration();
        }
        
        private void barBtnTimeNotification_ItemClick(object sender, ItemClickEventArgs e)
        {
            var UserNotificationsGridWindow = new UserNotificationsGridWindow();
            UserNotificationsGridWindow.Closed += (o, args) =>
            {
                _notificationService.ReloadNotificationList();
            };
            UserNotificationsGridWindow.Show();
        }

        private void barBtnUserManual_ItemClick(object sender, ItemClickEventArgs e)
        {
            var path = Path.Combine(Environment.CurrentDirectory, "Docs", "АРМ_Метеоролога_Руководство_пользователя.pdf");

            // On Windows Vista and later (major version 6 or higher), the shell opens the PDF
            // directly.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                Process.Start(new ProcessStartInfo(path));
                return;
            }

            var result = new StringBuilder();
            // On older systems FindExecutable looks up the program registered for the PDF. Its
            // return value is a ShellExecute-style code, and the program path comes back in
            // result.
            var reason = FindExecutable(path, "", result);

            //File not found
            if (reason == 2 || reason == 3 || reason == 5 || reason == 8)
            {
                TopMostMessageBox.Show("Ошибка при открытии файла справки", Constants.FormTitle);
                return;
            }

            //Not assossiated file
            if (reason == 31)
            {
                ShowOpenWithDialog(path);
                return;
            }

            Process.Start(new ProcessStartInfo(result.ToString(), path));
        }
        
        private void barBtnForecastGroups_ItemClick(object sender, ItemClickEventArgs e)
        {
            var localWindow = new ForecastGroupsGridWindow();
            localWindow.Closed += (o, args) =>
            {
                requestPanelControl.LoadQueryGroups();
            };
            localWindow.Show();
        }

        private void barChkDisconnectedMode_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // The checkbox switches between offline mode and a live Unimas connection.
            if (barChkDisconnectedMode.Checked)
            {
                DisconnectUnimas();
            }
            else
            {
                ConnectUnimas();
            }
        }

        private void barBtnWarepSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The WAREP window is modeless. Its WAREP templates are reloaded after it closes.
            var formVipConfiguration = new WarepMessagesConfWindow();
            formVipConfiguration.Closed += WarepConfigurationWindow_Closed;
            formVipConfiguration.Show();
        }

        private void WarepConfigurationWindow_Closed(object sender, EventArgs eventArgs)
        {
            ((Form)sender).Closed -= WarepConfigurationWindow_Closed;
            LoadWarepTemplates();
        }

        private void barBtnUnprocessedMsgs_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The unprocessed-messages tab is kept to a single instance by its Name, just like the
            // archive tab.
            var unprocessedGridPageTab =
                xtraTabControlMain.TabPages.FirstOrDefault(x => x.Name == "UnprocessedMessagesGrid");

            if (unprocessedGridPageTab != null)
            {
                SelectTabPage(unprocessedGridPageTab);
                return;
            }
            else
            {
                var page = new XtraTabPage
                {
                    Text = "Список неразобранных сообщений",
                    Name = "UnprocessedMessagesGrid"
                };

                var uproccessedMessageGridPageContent = new UnprocessedMessageGridControl();

                page.Controls.Add(uproccessedMessageGridPageContent);

                xtraTabControlMain.TabPages.Add(page);
                SelectTabPage(page);
            }

            RefreshControlsEnabled();
        }

        private void messageGridsPanelControl_SelectedMessageTextChanged(string text)
        {
            // The log records the thread the text change arrives on and whether it is a pool
            // thread.
            Trace.TraceInformation("messageGridsPanelControl_SelectedMessageTextChanged (main window). Thread ID:" + $"{Thread.CurrentThread.GetHashCode()}, is pool: {Thread.CurrentThread.IsThreadPoolThread}");
            memoEditSelectedMessage.Text = text;
        }

        private void dockManager_StartDocking(object sender, DockPanelCancelEventArgs e)
        {
            // Every docking drag is cancelled, so panels stay where they are laid out.
            e.Cancel = true;
        }
    }
}
