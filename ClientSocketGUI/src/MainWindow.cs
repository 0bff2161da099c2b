/*
 * Main form of a desktop message client: it hosts a draft editor and template-message tabs, marks
 * template fields and parser errors in a Scintilla editor, and manages a connection to a Unimas
 * server. On load it captures the default dock layout, restores saved settings and templates,
 * builds the Unimas client and queues the first connect on the UI thread. Connecting runs the
 * client's Connect on the thread pool with a fresh cancellation token, and state-change events are
 * marshalled back to the UI thread to update the status-bar caption. The fields _isConnectRequired
 * and _isFirstConnection are shared by ConnectUnimas, DisconnectUnimas and ConnectionStateChanged,
 * so they decide whether a lost connection prompts the user, shows an error caption, or shows the
 * disconnected caption.
 */
using AbstractParser;
using ClientSocketGUI.Extensions;
using ClientSocketGUI.MainForm.Presenter;
using System;
using System.Diagnostics;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AbstractParser.Enums;
using Meteo.Common.UnimasClient;
using DevExpress.XtraEditors;
using System.Diagnostics;
using ClientSocketGUI.Enums;
using ClientSocketGUI.Infrastructure;
using ClientSocketGUI.MainForm.View;
using ClientSocketGUI.Model;
using ClientSocketGUI.Properties;
using ClientSocketGUI.Services;
using ClientSocketGUI.UserControls;
using ClientSocketGUI.Utils;
using ClientSocketGUI.WebService;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;
using Meteo.Common.UnimasClient.Model;
using ScintillaNET;
using IContainer = System.ComponentModel.IContainer;

namespace ClientSocketGUI
{
    public partial class MainWindow : XtraForm, IMainWindow
    {
        /// <summary>
        /// ConcurrentQueue lets items be added and taken from different threads without extra
        /// locking.
        /// </summary>
        private readonly ConcurrentQueue<object> _receivedObjects = new ConcurrentQueue<object>();
        private readonly List<AftnAddress> _aftnAddresses = new List<AftnAddress>();
        /// <summary>
        /// Pairs of request message and reply text. SendMsgFromStack is called whenever the
        /// connection comes up, and as a Stack the most recently pushed pair comes out first.
        /// </summary>
        private readonly Stack<Tuple<IpMsg /*reqMsg*/, string /*replyMsg*/>> _sendMsgStack = new Stack<Tuple<IpMsg, string>>();
        private readonly NotificationService _notificationService = new NotificationService();
        /// <summary>
        /// Filled once in OnFormLoad before RestoreWindowConfiguration runs, so it holds the
        /// designer's dock layout rather than the user's saved one.
        /// </summary>
        private readonly Stream _defaultDockLayout = new MemoryStream();
        /// <summary>
        /// 15360 is 15 × 1024.
        /// </summary>
        private const int MaxMessageBytes = 15360;
        private UnimasClient _unimasClient;
        private List<User> _users;
        private List<VipTemplate> _vipTemplates;
        private List<WarepTemplate> _warepTemplates;
        /// <summary>
        /// A new source is created on every ConnectUnimas; DisconnectUnimas cancels the current one
        /// to stop the thread-pool Connect call.
        /// </summary>
        private CancellationTokenSource _cts;
        private bool _isInternalTabChange;
        /// <summary>
        /// True after ConnectUnimas and false after DisconnectUnimas. ConnectionStateChanged reads
        /// it to choose between the connection captions and the plain disconnected caption.
        /// </summary>
        private bool _isConnectRequired;
        private bool _disableEditing = true;
        /// <summary>
        /// Set straight to true in OnFormLoad. The IsFirstConnection property only lets it change
        /// while it is still true, so it can drop to false once and cannot be raised again through
        /// the property.
        /// </summary>
        private bool _isFirstConnection;
        private System.Timers.Timer _timerIncomingMsg;
        private FileSystemWatcherService _fileSystemWatcherService;
        private ICollection<ErrorInfo> _errors = new List<ErrorInfo>();
        private readonly GlobalSecurityConfiguration _globalSecurityConfiguration = GlobalSecurityConfiguration.Instance;
        private readonly IWebApiClient _webApiClient = WebApIClientUtils.CreateWebApiClient();
        private string _gridSelectedMessage;
        /// <summary>
        /// Text shown in the splash wait form while an operation runs.
        /// </summary>
        private const string SplashFormDefaultDescription = "Операция выполняется...";

        private Bar bar1;
        private BarEditItem barAftnAddr;
        private BarButtonItem barBtnAbout;
        private BarButtonItem barBtnAdminMode;
        private BarButtonItem barBtnCheckUpdate;
        private BarButtonItem barBtnConnectionState;
        private BarButtonItem barBtnFlightReportForm;
        private BarButtonItem barBtnForecastGroups;
        private BarButtonItem barBtnGametRegions;
        private BarButtonItem barBtnLoad;
        private BarButtonItem barBtnNewMessage;
        private BarButtonItem barBtnParseGamet;
        private BarButtonItem barBtnPrint;
        private BarButtonItem barBtnPrintOnBlank;
        private BarCheckItem barBtnRequestPanel;
        private BarButtonItem barBtnRestoreLayout;
        private BarButtonItem barBtnSaveAs;
        private BarButtonItem barBtnSaveMsg;
        private BarButtonItem barBtnSendMsg;
        private BarButtonItem barBtnSettings;
        private BarCheckItem barBtnShowFullTextPanel;
        private BarCheckItem barBtnShowMessages;
        private BarButtonItem barBtnShowReport;
        private BarButtonItem barBtnSigmetRegions;
        private BarButtonItem barBtnTemplates;
        private BarButtonItem barBtnTimeNotification;
        private BarButtonItem barBtnUnprocessedMsgs;
        private BarButtonItem barBtnUserManual;
        private BarButtonItem barBtnVipSettings;
        private BarButtonItem barBtnVisualFlightReport;
        private BarButtonItem barBtnVisualFlightReportStorage;
        private BarButtonItem barBtnWarepSettings;
        private BarButtonItem barBtnWarepStationIndexes;
        private BarButtonItem barButtonAirepIndexes;
        private BarButtonItem barButtonItem4;
        private BarEditItem barChannel;
        private BarCheckItem barChkDisconnectedMode;
        private BarStaticItem barCurrentDateTime;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControlTop;
        private BarStaticItem barLblFontSize;
        private BarManager barManager;
        private Bar barMenu;
        private BarSubItem barMenuActions;
        private BarSubItem barMenuHelp;
        private BarSubItem barMenuNewMessage;
        private BarSubItem barMenuReports;
        private BarSubItem barMenuSettings;
        private BarSubItem barMenuTools;
        private BarEditItem barSpinFontSize;
        private BarStaticItem barStaticItem1;
        private Bar barStatus;
        private SimpleButton btnClearText;
        private SimpleButton btnCopy;
        private SimpleButton btnSave;
        private SimpleButton btnSend;
        private ControlContainer controlContainer1;
        private DockManager dockManager;
        private ControlContainer dockPanel1_Container;
        private ControlContainer dockPanel2_Container;
        private DockPanel dockPanelFullText;
        private DockPanel dockPanelMessages;
        private DockPanel dockPanelRequest;
        private DropDownButton dropDownBtnPrint;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem3;
        private EmptySpaceItem emptySpaceItem4;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlGroup layoutControlGroupMain;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem16;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem5;
        private LayoutControl layoutControlMain;
        private BarStaticItem lblChannel;
        private BarButtonItem MapBarButton;
        private MemoEdit memoEditSelectedMessage;
        private MessageGridsPanelControl messageGridsPanelControl;
        private DockPanel panelContainer1;
        private BarButtonItem popupMenuBtnLPrint;
        private BarButtonItem popupMenuBtnPrint;
        private PopupMenu popupMenuPrint;
        private RepositoryItemLookUpEdit repositoryItemCmbAftnAddr;
        private RepositoryItemLookUpEdit repositoryItemCmbChannels;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private RepositoryItemSpinEdit repositoryItemSpinFontSize;
        private RequestPanelControl requestPanelControl;
        private SplashScreenManager splashScreenManager;
        private XtraTabControl xtraTabControlMain;
        private XtraTabPage xtraTabPageDraft;
        private SimpleButton btnCopyText;
        private LayoutControlItem layoutControlItem4;
        private BarButtonItem barBtnPrintOnBlankByMeteoType;
        private Bar bar2;
        private BarButtonItem barBtnRegisterUser;

        public MainWindow()
        {
            // InitializeComponent must come first, because CreateEmptyMessageEditUserControl adds
            // the editor to xtraTabPageDraft, which it creates.
            InitializeComponent();
            RegisterIsAdminModeChanged();
            CreateEmptyMessageEditUserControl();
        }

        private void RegisterIsAdminModeChanged()
        {
            // The flag argument is ignored; any admin-mode change refreshes the window title and
            // the security button caption. The handler stays attached to the shared configuration
            // instance.
            _globalSecurityConfiguration.IsAdminModeChanged += isSecurityMode =>
            {
                RefreshTitle();
                RefreshSecurityButtonCaption();
            };
        }

        private void CreateEmptyMessageEditUserControl()
        {
            // The draft editor is built with a null object and IsBlank set, so HighlightErrors
            // leaves the errors tab unopened for it.
            var messageEditUserControl = new MessageEditUserControl(null) { IsBlank = true };
            messageEditUserControl.checkLength69Validation.CheckedChanged += CheckLength69ValidationOnCheckedChanged;
            messageEditUserControl.checkDoubleSpaceTrimming.CheckedChanged += CheckDoubleSpaceTrimmingOnCheckedChanged;
            messageEditUserControl.checkMsgValidation.CheckedChanged += CheckMsgValidationOnCheckedChanged;
            SetEventsForScintilla(messageEditUserControl.RichTextEdit);
            xtraTabPageDraft.Controls.Add(messageEditUserControl);
        }

        /// <summary>
        /// Reruns the text-changed handler with null arguments, so validation is redone at once
        /// when the checkbox is toggled.
        /// </summary>
        private void CheckMsgValidationOnCheckedChanged(object sender, ItemClickEventArgs e)
        {
            TextChangedRichTextEdit(null, null);
        }

        private void SetEventsForScintilla(Scintilla richTextEdit)
        {
            richTextEdit.KeyPress += OnKeyPressRichTextEdit;
            richTextEdit.KeyDown += OnKeyDownRichTextEdit;
            richTextEdit.KeyUp += OnKeyUpRichTextEdit;
            richTextEdit.MouseDown += OnMouseDownTextEdit;
            // Two MouseDown handlers are attached; WinForms calls them in subscription order, so
            // OnMouseDownTextEdit runs before the highlight and validation update.
            richTextEdit.MouseDown += UpdateTextHighlightAndValidation;
            richTextEdit.TextChanged += TextChangedRichTextEdit;
        }

        /// <summary>
        /// Application.Run makes this form the main form and blocks until it closes, so the call
        /// returns only at application exit.
        /// </summary>
        public void Show() => Application.Run(this);

        #region IMainWindow implementation

        /// <summary>
        /// Win32 call that writes the caret position, in client coordinates, into p.
        /// </summary>
        [DllImport("user32")]
        private static extern int GetCaretPos(out Point p);

        /// <summary>
        /// Win32 call that writes the path of the executable associated with lpFile into lpResult.
        /// </summary>
        [DllImport("shell32.dll")]
        private static extern int FindExecutable(string lpFile, string lpDirectory, [Out] StringBuilder lpResult);

        public ICollection<ErrorInfo> Errors
        {
            get { return _errors; }
            // A null assignment is ignored, so Errors never becomes null through this setter.
            set
            {
                if (value != null)
                {
                    _errors = value;
                }
            }
        }

        /// <summary>
        /// Applies style 1 to each template option's range in the current editor. Nothing is done
        /// when there is no current editor, when the text is empty or shorter than the template, or
        /// when template editing is allowed.
        /// </summary>
        public void HighlightOptions(MeteoType type, ParserResult parserResult)
        {
            MessageEditUserControl currentControl = GetCurrentMessageEditUserControl();
            if (currentControl == null)
                return;

            var editor = currentControl.RichTextEdit;
            var selectedTemplate = currentControl.EditableObject;
            if (string.IsNullOrEmpty(editor.Text) || editor.Text.Length < selectedTemplate.Template.Length ||
                currentControl.IsAllowTemplateEdit())
                return;

            int? prevOffset = null;
            // Sorting by Position ascending makes the METAR offset found below apply only to
            // options after the identifier.
            selectedTemplate.TemplateOptions.Sort((o1, o2) => o1.Position > o2.Position ? 1 : -1);
            selectedTemplate.TemplateOptions.ForEach(option =>
            {
                // Position is mapped through the parser result, so it can differ from the option's
                // raw template Position.
                int position = MainFormUtils.GetMsgOptionPosition(parserResult, type, option.Position);
                int length = option.ItemLength;
                // Once prevOffset is set, the METAR branch is never checked again and every later
                // option shifts left by the stored amount.
                if (prevOffset != null)
                {
                    position -= (int)prevOffset;
                }
                else if (parserResult != null && type == MeteoType.METAR
                                              && option.Position == parserResult.Returns.IdPosition
                                              && option.ItemLength > parserResult.Returns.IdLength
                                              && editor.Text[option.Position + 1] != ' ')
                {
                    // When the parsed identifier is shorter than the template slot, only the
                    // parsed length is styled. Example: ItemLength 4 and IdLength 3 style 3
                    // characters and set prevOffset to 1, so every following option starts one
                    // character earlier.
                    length = (int)parserResult.Returns.IdLength;
                    prevOffset = option.ItemLength - parserResult.Returns.IdLength;
                }


                editor.StartStyling(position);
                editor.SetStyling(length, 1);
            });
        }

        /// <summary>
        /// Only errors with StartIndex above -1 are styled in the editor, but the grid receives the
        /// full collection, so errors without a position are still listed.
        /// </summary>
        public void HighlightErrors(ICollection<ErrorInfo> errorInfos)
        {
            foreach (var errorInfo in errorInfos.Where(u => u.StartIndex > -1).ToArray())
            {
                ShowError(errorInfo);
            }

            messageGridsPanelControl.SetMessageErrorTabColor(Color.DarkRed);
            messageGridsPanelControl.SetErrorMessages(errorInfos);
            // The errors tab is brought forward only for template-message editors, never for the
            // blank draft.
            if (GetCurrentMessageEditUserControl().IsBlank == false)
            {
                messageGridsPanelControl.ShowMessageErrorsTab();
            }

            // Turns the selected editor tab's header red as a visible marker; ClearErrors sets it
            // back to black.
            xtraTabControlMain.SelectedTabPage.Appearance.Header.ForeColor = Color.Red;
        }

        /// <summary>
        /// Undoes HighlightErrors: green error tab, empty error list and black tab header. The
        /// editor highlighting is cleared only if a current editor exists.
        /// </summary>
        public void ClearErrors()
        {
            messageGridsPanelControl.SetMessageErrorTabColor(Color.ForestGreen);
            messageGridsPanelControl.SetErrorMessages(null);
            xtraTabControlMain.SelectedTabPage.Appearance.Header.ForeColor = Color.Black;

            GetCurrentMessageEditUserControl()?.ClearHighlighting();
        }

        public IMainWindowPresenter Presenter { get; set; }

        public EditorType CurrentEditorType
        {
            get
            {
                // The check uses the selected page's TabIndex property, not its place in the page
                // list.
                if (xtraTabControlMain.SelectedTabPage.TabIndex == 0)
                    return EditorType.Blank;

                return EditorType.TemplateMessage;
            }
        }

        /// <summary>
        /// Style 2 marks errors, keeping them apart from style 1, which HighlightOptions uses for
        /// template options.
        /// </summary>
        private void ShowError(ErrorInfo errorInfo)
        {
            MessageEditUserControl currentControl = GetCurrentMessageEditUserControl();
            if (currentControl == null)
                return;

            currentControl.RichTextEdit.StartStyling(errorInfo.StartIndex);
            try
            {
                // An out-of-range length is swallowed, so an error whose range runs past the text
                // gets no highlight while staying in the error list.
                currentControl.RichTextEdit.SetStyling(errorInfo.Length, 2);
            }
            catch (ArgumentOutOfRangeException)
            {
            }
        }

        #endregion

        #region events handlers

        private void MapBarButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The wait form covers the construction of MapForm and is closed before the modal
            // dialog opens. The chosen value is inserted only when the dialog returns OK.
            splashScreenManager.ShowWaitForm();
            using (var mapForm = new Windows.MapForm())
            {
                splashScreenManager.CloseWaitForm();
                if (mapForm.ShowDialog() == DialogResult.OK)
                    MainEditorHelper.InsertIntoTextEdit(GetCurrentMessageEditUserControl(), mapForm.ReturnValue);
            }
        }

        //Метод необходим, так как после отмены переключения в UI потоке остаётся флажок checked в меню
        private void SyncCheckboxesAndPanels()
        {
            // Each handler is detached while Checked is set and then reattached, so the sync does
            // not call ChangePanel and toggle the panel again.
            barBtnRequestPanel.CheckedChanged -= barBtnRequestPanel_CheckedChanged;
            barBtnRequestPanel.Checked = dockPanelRequest.Visibility == DockVisibility.Visible;
            barBtnRequestPanel.CheckedChanged += barBtnRequestPanel_CheckedChanged;

            barBtnShowFullTextPanel.CheckedChanged -= barBtnShowFullTextPanel_CheckedChanged;
            barBtnShowFullTextPanel.Checked = dockPanelFullText.Visibility == DockVisibility.Visible;
            barBtnShowFullTextPanel.CheckedChanged += barBtnShowFullTextPanel_CheckedChanged;

            barBtnShowMessages.CheckedChanged -= barBtnShowMessages_CheckedChanged;
            // The messages panel is read through Visible, while the other two panels use
            // DockVisibility.
            barBtnShowMessages.Checked = dockPanelMessages.Visible;
            barBtnShowMessages.CheckedChanged += barBtnShowMessages_CheckedChanged;
        }

        /// <summary>
        /// Shows or hides the request panel to match the new checked state; the two handlers below
        /// do the same for their panels.
        /// </summary>
        private void barBtnRequestPanel_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            MainFormUtils.ChangePanel(dockPanelRequest, ((BarCheckItem)sender).Checked);
        }

        private void barBtnShowFullTextPanel_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            MainFormUtils.ChangePanel(dockPanelFullText, ((BarCheckItem)sender).Checked);
        }

        private void barBtnShowMessages_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            MainFormUtils.ChangePanel(dockPanelMessages, ((BarCheckItem)sender).Checked);
        }

        /// <summary>
        /// Being async void, this handler lets the UI thread continue while SendMessage is awaited.
        /// </summary>
        private async void SendMessageClick(object sender, EventArgs e)
        {
            await SendMessage();
        }

        private void btnCopyText_Click(object sender, EventArgs e)
        {
            // The empty check matters because Clipboard.SetText throws on a null or empty string.
            var text = GetCurrentMessageEditUserControl().RichTextEdit.Text;
            if (!string.IsNullOrEmpty(text))
                Clipboard.SetText(text);
        }

        #endregion

        #region IsFirstConnection Property

        private bool IsFirstConnection
        {
            get { return _isFirstConnection; }

            set
            {
                // Writes are ignored once the flag is false, so it moves from true to false at
                // most once.
                if (!_isFirstConnection)
                {
                    return;
                }
                _isFirstConnection = value;
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Order matters: the dock layout is saved to _defaultDockLayout after ForceInitialize but
        /// before RestoreWindowConfiguration, and the Unimas client is built before the connect
        /// call that needs it.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            RefreshTitle();
            messageGridsPanelControl.SaveGridConfigurations(true);
            dockManager.ForceInitialize();
            dockManager.SaveToStream(_defaultDockLayout);
            SetupFileWatcher();
            SetControlsVisibility();
            RestoreWindowConfiguration();
            LoadMessageTemplates();
            // A stored size of zero or less falls back to 22.
            barSpinFontSize.EditValue =
                Settings.Default.EditorFontSize > 0 ? Settings.Default.EditorFontSize : 22;
            LoadUsersList();
            LoadVipTemplates();
            LoadWarepTemplates();
            LoadhWarepStationIndexTemplates();
            InitializeUnimasClient();

            // The field is set directly because the property setter would refuse to raise it back
            // to true.
            _isFirstConnection = true;
            // Connecting is queued through InvokeAsyncEx instead of being called inline, so it
            // runs after the load handler returns.
            SynchronizeInvokeExtensions.InvokeAsyncEx(this, _ => ConnectUnimas());

            RefreshControlsEnabled();
            SetCurrentTimeTimer();
            SetProcessIncomingMessagesTimer();
            // Runs last, so the menu check items match the panels as they are after the layout is
            // restored.
            SyncCheckboxesAndPanels();
        }

        /// <summary>
        /// Panel visibility follows the saved menu check states, while the messages check item
        /// follows the panel's actual visibility.
        /// </summary>
        private void SetControlsVisibility()
        {
            dockPanelRequest.Visibility =
                barBtnRequestPanel.Checked ? DockVisibility.Visible : DockVisibility.Hidden;

            dockPanelFullText.Visibility =
                barBtnShowFullTextPanel.Checked ? DockVisibility.Visible : DockVisibility.Hidden;

            barBtnShowMessages.Checked = dockPanelMessages.Visible;

            requestPanelControl.SetControlsVisibility();
            ShowOptionsBar(GetCurrentMessageEditUserControl());
        }

        private void InitializeUnimasClient()
        {
            // ProcessAddMessage is handed to the client as its message callback. Address, port and
            // timeout are read from settings only here, so later setting changes need a new
            // client.
            _unimasClient = new UnimasClient(ProcessAddMessage, Settings.Default.UnimasIpAddress,
                Settings.Default.UnimasPort, Settings.Default.UnimasTimeout);

            _unimasClient.ConnectionStateChanged += unimasClient_ConnectionStateChanged;
        }

        private void unimasClient_ConnectionStateChanged()
        {
            ConnectionStateChanged();
        }

        /// <summary>
        /// State changes can arrive from the thread-pool Connect call, so all UI updates are
        /// marshalled through InvokeAsyncEx.
        /// </summary>
        private void ConnectionStateChanged()
        {
            SynchronizeInvokeExtensions.InvokeAsyncEx(this, f =>
            {
                try
                {
                    if (_isConnectRequired && !_unimasClient.IsConnected)
                    {
                        // On the first lost connection the user is asked once whether to go
                        // offline. The method returns whether they agree or not, so no error
                        // caption is shown that time.
                        if (IsFirstConnection)
                        {
                            IsFirstConnection = false;
                            if (
                                TopMostMessageBox.Show("Нет подключения к Unimas. Переключиться в автономный режим?",
                                    "Ошибка соединения",
                                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                DisconnectUnimas();
                            }
                            return;
                        }

                        // From the second lost connection on, the caption turns red with a
                        // no-connection text and no prompt.
                        barBtnConnectionState.ItemAppearance.Normal.ForeColor = Color.Red;
                        barBtnConnectionState.Caption = "Нет соединения";
                    }

                    if (_isConnectRequired && _unimasClient.IsConnected)
                    {
                        barBtnConnectionState.ItemAppearance.Normal.ForeColor = Color.Black;
                        barBtnConnectionState.Caption = string.Format("Подключен к {0}:{1}",
                            _unimasClient.UnimasIpAddress,
                            _unimasClient.UnimasPort);

                        // Once connected, the messages pushed onto _sendMsgStack are sent.
                        SendMsgFromStack();
                    }
                }
                catch (NullReferenceException ex)
                {
                    // here is NOTHING WRONG.
                    // If app is already closing, we can met this exception. TraceWarning is for devs.
                    Trace.TraceWarning("Connection state changed. I think nothing wrong here. Error: {0}.", ex);
                }

                // When no connection is wanted, the caption is always reset to the black
                // disconnected text, even after a caught exception.
                if (_isConnectRequired)
                    return;

                barBtnConnectionState.ItemAppearance.Normal.ForeColor = Color.Black;
                barBtnConnectionState.Caption = "Отключен";
            });
        }

        private void ConnectUnimas()
        {
            // Set before the connect starts, so state events raised during the attempt are read as
            // a wanted connection.
            _isConnectRequired = true;

            // The disconnected-mode check item is unchecked with its handler detached, so this
            // does not loop back into a disconnect.
            barChkDisconnectedMode.CheckedChanged -= barChkDisconnectedMode_CheckedChanged;
            barChkDisconnectedMode.Checked = false;
            barChkDisconnectedMode.CheckedChanged += barChkDisconnectedMode_CheckedChanged;

            _cts = new CancellationTokenSource();
            // The token is passed as the thread-pool state object, and Connect runs off the UI
            // thread.
            ThreadPool.QueueUserWorkItem(_unimasClient.Connect, _cts.Token);
        }

        private void DisconnectUnimas()
        {
            _isConnectRequired = false;

            try
            {
                // If _cts is null or already disposed, the exception is logged and the disconnect
                // still goes on.
                _cts.Cancel();
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.ToString());
            }

            _unimasClient.Disconnect();

            barChkDisconnectedMode.CheckedChanged -= barChkDisconnectedMode_CheckedChanged;
            barChkDisconnectedMode.Checked = true;
            barChkDisconnectedMode.CheckedChanged += barChkDisconnectedMode_CheckedChanged;

            // The caption is set here directly rather than waiting for a state-change event.
            barBtnConnectionState.ItemAppearance.Normal.ForeColor = Color.Black;
            barBtnConnectionState.Caption = "Отключен";
        }

        private void SetupFileWatcher()
        {
            // Any previous watcher is unregistered first, so repeated calls do not stack watchers.
            // If the feature is off, the path is empty or the folder is missing, the method
            // returns with no active watcher.
            _fileSystemWatcherService?.UnregisterWatcher();
            if (!Settings.Default.IsObserveMessageFolder ||
                string.IsNullOrEmpty(Settings.Default.ObserveMessageFolderPath) ||
                !Directory.Exists(Settings.Default.ObserveMessageFolderPath))
            {
                return;
            }

            _fileSystemWatcherService = new FileSystemWatcherService(Settings.Default.ObserveMessageFolderPath);
            _fileSystemWatcherService.RegisterWatcher();
            // Messages found by the watcher are routed to _fileSystemWatcherService_MessageSend,
            // which is subscribed after RegisterWatcher.
            _fileSystemWatcherService.MessageSend += _fileSystemWatcherService_MessageSend;
        }

        #endregion
    }
}
