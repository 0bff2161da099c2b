/*
 * Drives the program's main window end to end. SetUp builds a throw-away folder under the temp
 * path and points the user settings and XDG_CONFIG_HOME at it. It then starts the StandIns servers
 * and runs Program's private CopyRequiredFiles through reflection, and TearDown undoes these steps
 * in reverse order. Open builds a MainWindow, wraps its presenter in DelayMainFormPresenter and,
 * when online, waits for the connected status. Tests act through helpers that find tool-strip
 * items by text or bar-item name, grids by control name and the selected tab's editor. Dialogs are
 * given their answer with WhenShown before the action that raises them. Protected input handlers
 * are invoked by reflection to simulate keys and clicks, and outcomes from other threads are
 * awaited with WaitFor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AbstractParser.Enums;
using ClientSocketGUI;
using ClientSocketGUI.ConstructorForm.Metar;
using ClientSocketGUI.Infrastructure;
using ClientSocketGUI.MainForm.Presenter;
using ClientSocketGUI.Model;
using ClientSocketGUI.Properties;
using ClientSocketGUI.UserControls;
using ClientSocketGUI.Utils;
using ClientSocketGUI.Windows;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using static Meteo.Tests.ClientSocketGUI.Gui;

namespace Meteo.Tests.ClientSocketGUI
{
    using Application = System.Windows.Forms.Application;
    using Program = global::ClientSocketGUI.Program;

    /// <summary>
    /// The main window as the program starts it (jobs 1-5, 7, 8, 10, 11, 13-16, 19-21, 40, 41, 43):
    /// the shipped files copied into a temporary shared folder, the stand-in switch and web archive
    /// on free ports, the window driven through its menus, buttons and editors.
    /// </summary>
    [TestClass]
    public class ProgramTests
    {
        /// <summary>
        /// Per-test root, made unique by a GUID. It holds MeteoData, Outgoing and the config home,
        /// and TearDown deletes it recursively.
        /// </summary>
        private string _folder;
        /// <summary>
        /// XDG_CONFIG_HOME as it was before the test, put back in TearDown. It may be null, and
        /// SetEnvironmentVariable with null removes the variable.
        /// </summary>
        private string _configHome;
        /// <summary>
        /// Working directory from before SetUp changed it, restored in TearDown.
        /// </summary>
        private string _currentDirectory;
        /// <summary>
        /// Servers the window talks to, built on _folder. The switch is started by Open or by the
        /// test itself before it opens the window.
        /// </summary>
        private StandIns _servers;
        /// <summary>
        /// Null until Open runs, so TearDown checks for null and for disposal before it touches the
        /// window.
        /// </summary>
        private MainWindow _window;

        /// <summary>
        /// Runs once for the class. Raising the pool minimum lets the refresh loops get threads at
        /// once, without waiting for the pool's gradual thread injection.
        /// </summary>
        [ClassInitialize]
        public static void Pool(TestContext context)
        {
            // Each main window keeps two grid-refresh loops on pool threads.
            ThreadPool.SetMinThreads(64, 64);
        }

        [TestInitialize]
        public void SetUp()
        {
            // The "N" format gives 32 hex digits with no hyphens, so no two tests share a folder.
            _folder = Path.Combine(Path.GetTempPath(), "program-" + Guid.NewGuid().ToString("N"));
            // MeteoData must exist before the copy below, because CopyRequiredFiles throws
            // DirectoryNotFoundException for a missing shared folder. Outgoing is the folder that
            // FileDroppedInTheWatchedFolderIsSentAndDeleted watches.
            Directory.CreateDirectory(Path.Combine(_folder, "MeteoData"));
            Directory.CreateDirectory(Path.Combine(_folder, "Outgoing"));
            DefaultSettings();

            // The old value is kept before the config root is moved into _folder. Files the window
            // writes under config/Meteo (messages, drafts) therefore land where the tests read
            // them.
            _configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(_folder, "config"));
            // Built after the config root moves and before SwitchPort is read into the settings.
            _servers = new StandIns(_folder);
            // Watching is off unless a test turns it on before Open. The font size starts at a
            // known value, so FontSizeIsAppliedToTheEditorAndSaved can see its change.
            Settings.Default.RoolFolder = Path.Combine(_folder, "MeteoData");
            Settings.Default.UnimasPort = _servers.SwitchPort;
            Settings.Default.IsObserveMessageFolder = false;
            Settings.Default.EditorFontSize = 14;

            // The shipped files are copied from the start folder; the window then works in the
            // temporary one (the switch's message counter is kept in the working folder).
            _currentDirectory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // The method is private and static, so it is invoked with no instance and no
            // arguments. Any exception it throws arrives wrapped in TargetInvocationException.
            typeof(Program).GetMethod("CopyRequiredFiles", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

            BindListFiles();
            // From here on, relative paths the window uses resolve inside _folder and are removed
            // with it.
            Environment.CurrentDirectory = _folder;
        }

        [TestCleanup]
        public void TearDown()
        {
            // Status would throw on a missing or disposed window, hence the checks before it. The
            // connection is dropped while the servers still run.
            if (_window != null && !_window.IsDisposed && Status().Text != "Отключен")
            {
                Bar("Автономный режим").PerformClick();
            }

            CloseAll();
            // The window is closed before the servers stop.
            _servers.Stop();
            // The window saves the settings (the font size as it loads), and under Mono a saved
            // file holds empty values for the settings not read: the defaults are saved over them.
            DefaultSettings();
            Settings.Default.Save();
            BindListFiles();
            // Admin mode is a process-wide flag on a singleton. It is cleared so that the next
            // test does not start in administrator mode.
            GlobalSecurityConfiguration.Instance.IsAdminMode = false;
            // The working directory has to leave _folder before the recursive delete. On Windows a
            // directory cannot be deleted while it is a process's current directory.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _configHome);
            Environment.CurrentDirectory = _currentDirectory;
            Directory.Delete(_folder, true);
        }

        [TestMethod]
        public void StartCopiesTheSharedFilesAndShowsTheWindowConnected()
        {
            Open();

            StringAssert.StartsWith(_window.Text, "АРМ Метеоролога");
            // Counts the template files the copy placed in Templates; a change to the shipped set
            // changes this number.
            Assert.AreEqual(12, Directory.GetFiles(Path.Combine(_folder, "MeteoData", "Templates"), "*.tpl").Length);
            Assert.IsTrue(File.Exists(Path.Combine(_folder, "MeteoData", "VipTemplates.xml")));
            Assert.IsNotNull(Bar("TAF UNKL"));
            // The address and port in the status text show that the window used UnimasPort from
            // SetUp.
            Assert.AreEqual($"Подключен к 127.0.0.1:{_servers.SwitchPort}", Status().Text);
        }

        [TestMethod]
        public void StartWithoutTheSharedFolderIsRefused()
        {
            // The shared folder points at a directory that was never created, and no window is
            // opened.
            Settings.Default.RoolFolder = Path.Combine(_folder, "missing");

            var copy = typeof(Program).GetMethod("CopyRequiredFiles", BindingFlags.NonPublic | BindingFlags.Static);
            // Reflection wraps the method's exception, so the real exception is checked through
            // InnerException.
            var exception = Assert.ThrowsException<TargetInvocationException>(() => copy.Invoke(null, null));

            Assert.IsInstanceOfType(exception.InnerException, typeof(DirectoryNotFoundException));
        }

        [TestMethod]
        public void OfflineModeDisconnectsAndTheStatusItemConnectsAgain()
        {
            Open();

            Bar("Автономный режим").PerformClick();
            WaitFor(() => Status().Text == "Отключен");
            // After going offline, a click on the status item itself reconnects. The wait accepts
            // any "Подключен" text, because the address part is checked in the start-up test.
            Status().PerformClick();

            WaitFor(() => Status().Text.StartsWith("Подключен"));
        }

        [TestMethod]
        public void ReceivedMessagesGoToTheirGridsAndTheWarepOneIsShownDecoded()
        {
            Open();

            // One heading for each grid: the SA message goes to gridMessages, the WS SIGMET to
            // gridVipMessages and the WWHP one to gridWarepMessages, as the wait below requires.
            Receive("SAOS31 UUWW {0}0700\nMETAR UUWW {0}0700Z 27005MPS 9999 SCT030 12/05 Q1015 NOSIG=");
            Receive("WSRA31 RUKR {0}0700\nUNKL SIGMET 1 VALID {0}0700/{0}1100 UNKL-\nUNKL KRASNOYARSK FIR EMBD TS OBS N OF N60 TOP FL380 MOV E 20KMH NC=");
            Receive("WWHP01 UUWW {0}1230\nWWHP {1} {0}1230 27612 10 1361225 789012 90612 00000=");
            WaitFor(() => Rows("gridMessages") == 1 && Rows("gridVipMessages") == 1 && Rows("gridWarepMessages") == 1);

            // The focus is moved off row 0 and back onto it, so the focused-row change fires even
            // when row 0 was already focused, and the decoded text reaches the memo.
            Find<XtraTabControl>(_window, "xtraTabControlMessages").SelectedTabPage = Find<XtraTabPage>(_window, "tabPageWarep");
            View("gridWarepMessages").FocusedRowHandle = -1;
            View("gridWarepMessages").FocusedRowHandle = 0;

            StringAssert.Contains(Find<MemoEdit>(_window, "memoEditSelectedMessage").Text, "Явление: Сильный ветер");
        }

        [TestMethod]
        public void BurstOfReceivedMessagesIsAllInTheLocalStoreAfterARestart()
        {
            Open();
            // Range(10, 12) gives the twelve values 10 to 21. Each one serves as file name,
            // channel number, minute and part of the pressure, so every message text differs.
            var names = Enumerable.Range(10, 12).Select(x => x.ToString()).ToList();
            // Each file is written outside inbox and then moved in whole, so the program never
            // reads it half written. The doubled braces survive interpolation as {0} for Fill.
            names.ForEach(x => File.WriteAllText(Path.Combine(_folder, x), Fill($"ZCZC 0{x}\nSAOS31 UUWW {{0}}07{x}\nMETAR UUWW {{0}}07{x}Z 27005MPS 9999 SCT030 12/05 Q10{x} NOSIG=\n")));
            names.ForEach(x => File.Move(Path.Combine(_folder, x), Path.Combine(_folder, "inbox", x)));
            WaitFor(() => Rows("gridMessages") == 12);

            // As the grids load them at the next start.
            var stored = InputOutputFilesHelper.LoadMessages(InputOutputFilesHelper.ClearOldFiles().Item1);
            // Twelve distinct texts means every message of the burst reached the store.
            Assert.AreEqual(12, stored.Select(x => x.Text).Distinct().Count());
        }

        [TestMethod]
        public void QueryWithThePanelsDefaultDatesFindsAMessageArchivedAfterStartUp()
        {
            Open();
            QueryAMessageArchivedAfterStartUp();

            WaitFor(() => Editor.RichTextEdit.Text.Contains("METAR UUWW"));
        }

        [TestMethod]
        public void ClearOnTheBlankEmptiesItAndAQueryIsThenInsertedThere()
        {
            Open();
            var blank = Editor;
            blank.RichTextEdit.Text = "METAR UUWW";
            // The correction lookup's box, were the Бланк taken for a correction template.
            WhenShown<Form>(box => box.Text == "Результат запроса", box => box.DialogResult = DialogResult.OK);

            // This tab has no template, so clearing leaves it empty. ResetPutsTheTemplateTextBack
            // shows that a template tab gets its template back instead.
            Click(_window, "btnClearText");
            Assert.AreEqual(string.Empty, blank.RichTextEdit.Text);

            QueryAMessageArchivedAfterStartUp();
            WaitFor(() => blank.RichTextEdit.Text.Contains("Q1015"));
            // The query result went into the same blank tab, not into a new one.
            Assert.AreSame(blank, Editor);
        }

        [TestMethod]
        public void MarkAllReadClearsTheUnreadVipMessages()
        {
            Open();
            Receive("WSRA31 RUKR {0}0700\nUNKL SIGMET 1 VALID {0}0700/{0}1100 UNKL-\nUNKL KRASNOYARSK FIR EMBD TS OBS N OF N60 TOP FL380 MOV E 20KMH NC=");
            Receive("WSRA31 RUKR {0}0710\nUNKL SIGMET 2 VALID {0}0710/{0}1100 UNKL-\nUNKL KRASNOYARSK FIR EMBD TS OBS S OF N60 TOP FL380 MOV E 20KMH NC=");
            WaitFor(() => Rows("gridVipMessages") == 2);
            var view = View("gridVipMessages");
            DXPopupMenu menu = null;
            // The menu object is captured from the view's PopupMenuShowing event so its item can
            // be found by caption.
            view.PopupMenuShowing += (s, e) => menu = e.Menu;

            // A right click on the row opens its menu.
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Table("gridVipMessages"), new object[] { new DataGridViewCellMouseEventArgs(0, 0, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)) });
            // DXMenuItem keeps its handlers in a private Click field. Calling that delegate runs
            // the item's action with no real click.
            var item = menu.Items.Single(x => x.Caption == "Отметить все как прочитанные");
            ((EventHandler)typeof(DXMenuItem).GetField("Click", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(item))(item, EventArgs.Empty);

            // The message files are listed once the two SIGMETs are in. The wait needs both rows
            // marked read and every listed file to show IsRead true. A file locked mid-write reads
            // as empty, which only prolongs the wait.
            var files = Directory.GetFiles(Path.Combine(_folder, "config", "Meteo", "Messages"));
            WaitFor(() => new[] { 0, 1 }.All(x => ((Meteo.Common.UnimasClient.Model.Message)view.GetRow(x)).IsRead)
                          && files.All(x => Read(x).Contains("<IsRead>true</IsRead>")));
        }

        [TestMethod]
        public void MessageSentWithoutALinkWaitsInTheQueueUntilTheSwitchIsBack()
        {
            // Open(false) leaves the switch down, so the connection-error box is answered No in
            // advance.
            WhenShown<Form>(box => box.Text == "Ошибка соединения", box => box.DialogResult = DialogResult.No);
            Open(false);
            NewMessage("METAR UNKL");
            Editor.RichTextEdit.AppendText("27005MPS 9999 SCT030 12/05 Q1015 NOSIG");
            WaitForParse();
            // The confirmation and the queued-message notice are both answered before the click
            // that raises them.
            WhenShown<ConfirmWindow>(confirm => Click(confirm, "btnSend"));
            WhenShown<Form>(box => box.Text == "Сообщение помещено в очередь", box => box.DialogResult = DialogResult.OK);

            Click(_window, "btnSend");
            // With no link the message stays in the queue grid. Once the switch starts, the queue
            // must empty and exactly one message must arrive.
            WaitFor(() => Rows("gridQueue") == 1);
            _servers.StartSwitch();

            WaitFor(() => Rows("gridQueue") == 0 && _servers.Switch.Messages.Count == 1);
        }

        [TestMethod]
        public void TemplateFromTheMenuOpensAFilledTab()
        {
            Open();

            NewMessage("METAR UNKL");

            // The expected heading uses the day and hour 30 minutes from now, with minutes 00. For
            // example, at 14:40 UTC on the 5th this gives 0515 and the heading date 051500.
            var hour = DateTime.UtcNow.AddMinutes(30).ToString("ddHH");
            Assert.AreEqual($"САРА31 КРЕМ {hour}00\nMETAR UNKL {hour}00Z ", Editor.RichTextEdit.Text);
            Assert.AreEqual("METAR UNKL", Tabs.SelectedTabPage.Text);
            Assert.AreEqual(MeteoType.Metar, Editor.MeteoType);
        }

        [TestMethod]
        public void NumberedTemplateTakesTheNextNumberOfTheDayFromTheArchive()
        {
            // SIGMET 3 of today is archived before the window opens, so the numbering can read it
            // when the template is filled.
            _servers.StartSwitch();
            Receive("WSRA31 RUKR {0}0700\nUNKL SIGMET 3 VALID {0}0700/{0}1100 UNKL-\nUNKL KRASNOYARSK FIR EMBD TS OBS N OF N60 TOP FL380 MOV E 20KMH NC=");
            Open();
            // The offer of a saved draft is cancelled, so the plain template text is used.
            WhenShown<LoadSavedMsgWindow>(offer => Click(offer, "btnCancel"));

            NewMessage("SIGMET UNKL");

            // Number 4 is one past the SIGMET archived for the day.
            StringAssert.Contains(Editor.RichTextEdit.Text, "UNKL SIGMET 4  VALID ");
        }

        [TestMethod]
        public void ValidationListsAndMarksTheErrorsWhileTyping()
        {
            Open();
            NewMessage("METAR UNKL");

            // A valid METAR body followed by one bad group, Q99X.
            Editor.RichTextEdit.AppendText("27005MPS 9999 SCT030 12/05 Q1015 NOSIG Q99X");
            // Waits for an error whose position lies past the start of the text.
            WaitFor(() => _window.Errors.Any(x => x.StartIndex > 0));

            var error = _window.Errors.Single();
            // The error span, once trimmed, must be exactly the bad group.
            Assert.AreEqual("Q99X", Editor.RichTextEdit.Text.Substring(error.StartIndex, error.Length).Trim());
            // Selecting the span's last character makes SelectionColor report the color drawn
            // there, which is compared with style 2's foreground.
            Editor.RichTextEdit.Select(error.StartIndex + error.Length - 1, 1);
            Assert.AreEqual(Editor.RichTextEdit.Styles[2].ForeColor.ToArgb(), Editor.RichTextEdit.SelectionColor.ToArgb());
            Assert.AreEqual(Color.Red, Tabs.SelectedTabPage.Appearance.Header.ForeColor);

            // Removing the group must empty the error list again.
            Editor.RichTextEdit.Text = Editor.RichTextEdit.Text.Replace(" Q99X", string.Empty);
            WaitFor(() => !_window.Errors.Any());
        }

        [TestMethod]
        public void TemplateTextIsProtectedAndTheHeadingDateIsTypedOver()
        {
            Open();
            NewMessage("METAR UNKL");
            var text = Editor.RichTextEdit.Text;

            // Position 2 is inside the template heading, so the letter is refused there and
            // Backspace at 8 is suppressed. A letter at the end of the text is let through. The
            // text stays unchanged because raising OnKeyPress only runs the handlers and inserts
            // no character.
            Assert.IsTrue(Press(2, 'z').Handled);
            Assert.IsTrue(PressKey(8, Keys.Back).SuppressKeyPress);
            Assert.IsFalse(Press(text.Length, 'a').Handled);
            Assert.AreEqual(text, Editor.RichTextEdit.Text);

            // A digit on the heading's date removes the digit under the caret; the editor puts the
            // typed one in its place.
            Assert.IsFalse(Press(12, '0').Handled);
            // Position 12 is the first digit of the heading date ("САРА31" is 6 characters, a
            // space, "КРЕМ", a space). Only the removal shows, since the raised event types
            // nothing.
            Assert.AreEqual(text.Remove(12, 1), Editor.RichTextEdit.Text);
        }

        /// <summary>
        /// The selector of the SIGMET to cancel is not modal: closed without a choice while another
        /// tab is shown, it takes away the cancellation's tab and leaves the one shown.
        /// </summary>
        [TestMethod]
        public void SelectorClosedWithoutAChoiceRemovesTheCancellationTabOnly()
        {
            _servers.StartSwitch();
            // An archived SIGMET 1 gives the selector a message to list.
            _servers.Receive(ArchiveTests.Sigmet(1));
            Open();
            // The tab open at start-up, kept so it can be selected again.
            var draft = Tabs.SelectedTabPage;

            Bar("SIGMET CNL UNKL").PerformClick();
            WaitFor(() => Application.OpenForms.OfType<MsgSelectorWindow>().Any() && Tabs.SelectedTabPage.Text == "SIGMET CNL UNKL");
            Tabs.SelectedTabPage = draft;
            Application.OpenForms.OfType<MsgSelectorWindow>().Single().Close();

            // The list is compared by reference: only the starting tab remains.
            CollectionAssert.AreEqual(new[] { draft }, Tabs.TabPages.Cast<XtraTabPage>().ToArray());
        }

        [TestMethod]
        public void MapCoordinatesAreInsertedAtTheCaret()
        {
            Open();
            Editor.RichTextEdit.Text = "UNKL SIGMET 1 VALID";
            // The caret is at the end of the text. The expected result shows a space added before
            // the inserted coordinates.
            Editor.RichTextEdit.SelectionStart = Editor.RichTextEdit.TextLength;
            WhenShown<MapForm>(map =>
            {
                Find<Control>(map, "MapCoordinatesRichTextEdit").Text = "WI N5952 E10759 - N6320 E09832 - N5952 E10759";
                Click(map, "InsertInMessageSimpleButton");
            });

            // The map's handler fills in the coordinates and inserts them during this click, so
            // the text is checked at once with no wait.
            Bar("Карта").PerformClick();

            Assert.AreEqual("UNKL SIGMET 1 VALID WI N5952 E10759 - N6320 E09832 - N5952 E10759", Editor.RichTextEdit.Text);
        }

        [TestMethod]
        public void ResetPutsTheTemplateTextBack()
        {
            Open();
            NewMessage("METAR UNKL");
            var text = Editor.RichTextEdit.Text;
            Editor.RichTextEdit.AppendText("27005MPS");

            // On a template tab the same button puts the template back instead of emptying the
            // editor.
            Click(_window, "btnClearText");

            Assert.AreEqual(text, Editor.RichTextEdit.Text);
        }

        [TestMethod]
        public void CopyPutsTheEditorTextOnTheClipboard()
        {
            Open();
            Editor.RichTextEdit.Text = "METAR UNKL 141100Z";

            Click(_window, "btnCopy");

            Assert.AreEqual("METAR UNKL 141100Z", Clipboard.GetText());
        }

        [TestMethod]
        public void FontSizeIsAppliedToTheEditorAndSaved()
        {
            Open();
            // The font spin sits in a ToolStripControlHost on a tool strip, and exactly one
            // SpinEdit is expected there.
            var spin = All(_window).OfType<ToolStrip>().SelectMany(x => x.Items.OfType<ToolStripControlHost>())
                .Select(x => x.Control).OfType<SpinEdit>().Single();

            spin.Value = 30;

            // Setting Value is enough both to store the setting and to resize editor style 32.
            Assert.AreEqual(30, Settings.Default.EditorFontSize);
            Assert.AreEqual(30, Editor.RichTextEdit.Styles[32].Size);
        }

        [TestMethod]
        public void SendChecksConfirmsAndPassesTheFrameToTheSwitch()
        {
            Open();
            NewMessage("METAR UNKL");
            Editor.RichTextEdit.AppendText("27005MPS 9999 SCT030 12/05 Q1015 NOSIG");
            WaitForParse();
            ConfirmWindow confirmation = null;
            WhenShown<ConfirmWindow>(confirm =>
            {
                confirmation = confirm;
                Click(confirm, "btnSend");
            });

            Click(_window, "btnSend");

            // The switch holds raw bytes, which are decoded as KOI8-R before the text is searched.
            WaitFor(() => _servers.Switch.Messages.Any(x => Encoding.GetEncoding("KOI8-R").GetString(x.Text).Contains("METAR UNKL")));
            // The confirmation window was captured in the handler, so its frame can still be read
            // after delivery.
            StringAssert.StartsWith(Find<RichTextBox>(confirmation, "msgRichTextBox").Text, "ЗЦЗЦ ");
            // The sent text is kept under SavedTemplateMsgs, under the template's name.
            Assert.IsTrue(File.Exists(Path.Combine(_folder, "config", "Meteo", "SavedTemplateMsgs", "METAR UNKL")));
        }

        [DataTestMethod]
        [DataRow("", "Внимание")]
        [DataRow("LONG", "Длинное сообщение")]
        public void EmptyOrOverlongTextIsNotSent(string text, string caption)
        {
            Open();
            // The long case is the 18-character heading plus 230 lines of a newline and 68 letters
            // each: 18 + 230 × 69 = 15,888 characters.
            Editor.RichTextEdit.Text = text == "" ? "" : "САРА31 КРЕМ 140700" + string.Concat(Enumerable.Repeat("\n" + new string('A', 68), 230));
            var warned = false;
            WhenShown<Form>(box => box.Text == caption, box =>
            {
                warned = true;
                box.DialogResult = DialogResult.OK;
            });

            Click(_window, "btnSend");

            WaitFor(() => warned);
            // No confirmation window and no message at the switch: the send stopped at the
            // warning.
            Assert.IsFalse(Application.OpenForms.OfType<ConfirmWindow>().Any());
            Assert.AreEqual(0, _servers.Switch.Messages.Count);
        }

        [TestMethod]
        public void FileDroppedInTheWatchedFolderIsSentAndDeleted()
        {
            // Watching is enabled before Open, so the window observes Outgoing from start-up.
            Settings.Default.IsObserveMessageFolder = true;
            Settings.Default.ObserveMessageFolderPath = Path.Combine(_folder, "Outgoing");
            Open();
            var file = Path.Combine(_folder, "Outgoing", "m1.dat");

            File.WriteAllText(file, Fill("ZCZC 044\nSAOS31 UUWW {0}0730\nMETAR UUWW {0}0730Z 09003MPS 9999 BKN020 10/05 Q1010 NOSIG=\n"),
                Encoding.GetEncoding("KOI8-R"));

            WaitFor(() => _servers.Switch.Messages.Count == 1 && !File.Exists(file));
            // The header's ahd is a byte array padded with zero bytes, which are trimmed before
            // the compare. The heading appears there without its space.
            Assert.AreEqual("SAOS31UUWW", Encoding.ASCII.GetString(_servers.Switch.Messages.Single().Header.ahd).TrimEnd('\0'));
        }

        [TestMethod]
        public void DraftSavedOnATabIsOfferedForTheNextMessage()
        {
            Open();
            NewMessage("METAR UNKL");
            Editor.RichTextEdit.AppendText("27005MPS 9999");
            // A key-down is raised at the end of the text after the append, as typing would raise
            // one.
            PressKey(Editor.RichTextEdit.TextLength, Keys.A);

            Click(_window, "btnSave");
            var draft = Editor.RichTextEdit.Text;
            // The unsent draft is stored under SavedTemplateUnsentMsgs, named after the template,
            // and must match the editor text exactly.
            Assert.AreEqual(draft, File.ReadAllText(Path.Combine(_folder, "config", "Meteo", "SavedTemplateUnsentMsgs", "METAR UNKL")));
            // The offer is answered with the last unsent draft before the second METAR tab opens.
            WhenShown<LoadSavedMsgWindow>(offer => Click(offer, "btnUseLastUnsentMsg"));
            NewMessage("METAR UNKL");

            // Three tabs: the start tab, the first METAR tab and the new one filled from the
            // draft.
            Assert.AreEqual(3, Tabs.TabPages.Count);
            Assert.AreEqual(draft, Editor.RichTextEdit.Text);
        }

        [TestMethod]
        public void PanelsAreClosedFromTheToolsMenuAndRestored()
        {
            Open();
            var panel = Find<DockPanel>(_window, "dockPanelFullText");

            // The menu item carrying the panel's caption hides the panel, and the restore item
            // shows it again.
            Bar("Текст сообщения").PerformClick();
            Assert.AreEqual(DockVisibility.Hidden, panel.Visibility);
            Bar("Восстановить окна").PerformClick();

            Assert.AreEqual(DockVisibility.Visible, panel.Visibility);
        }

        [TestMethod]
        public void ClosingATabSavesItsDraftAndTheToolbarFollowsTheTab()
        {
            Open();
            NewMessage("METAR UNKL");
            // The toggle is found by its text, which carries its state: ☑ while a template tab is
            // shown, ☐ once only the start tab remains.
            Assert.IsTrue(((ToolStripButton)Bar("☑ Проверка сообщения")).Checked);
            Editor.RichTextEdit.AppendText("27005MPS");
            PressKey(Editor.RichTextEdit.TextLength, Keys.A);

            // OnMouseUp is raised with the middle button at a point just inside the second tab's
            // header, which closes that tab.
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Tabs, new object[] { new MouseEventArgs(MouseButtons.Middle, 1, Tabs.GetTabRect(1).X + 2, Tabs.GetTabRect(1).Y + 2, 0) });

            Assert.AreEqual(1, Tabs.TabPages.Count);
            StringAssert.EndsWith(File.ReadAllText(Path.Combine(_folder, "config", "Meteo", "SavedTemplateUnsentMsgs", "METAR UNKL")), "27005MPS");
            Assert.IsFalse(((ToolStripButton)Bar("☐ Проверка сообщения")).Checked);
        }

        [TestMethod]
        public void ExitAsksThenSavesTheDraftsAndTheLayout()
        {
            Open();
            NewMessage("METAR UNKL");
            Editor.RichTextEdit.AppendText("27005MPS");
            PressKey(Editor.RichTextEdit.TextLength, Keys.A);
            Tabs.SelectedTabPageIndex = 0;
            Bar("Автономный режим").PerformClick();
            // The question box is told apart from the main window by reference, since both
            // captions begin with the program title.
            WhenShown<Form>(box => box.Text.StartsWith("АРМ Метеоролога") && box != _window, box => box.DialogResult = DialogResult.Yes);

            _window.Close();

            // Close returned with the window disposed, so the exit was accepted.
            Assert.IsTrue(_window.IsDisposed);
            StringAssert.EndsWith(File.ReadAllText(Path.Combine(_folder, "config", "Meteo", "SavedTemplateUnsentMsgs", "METAR UNKL")), "27005MPS");
            // The bar layout is saved into the shared folder under the file name taken from
            // settings.
            Assert.IsTrue(File.Exists(Path.Combine(_folder, "MeteoData", "Configuration", "Layouts", Settings.Default.BarLayoutFile)));
        }

        [TestMethod]
        public void EmptyPasswordDoesNotOpenAdministratorModeWithoutAToken()
        {
            Open();
            // Precondition: no admin token is stored.
            Assert.IsNull(Settings.Default.AdminToken);
            // The password prompt is confirmed with its field left empty.
            WhenShown<PasswordPromptWindow>(prompt => Click(prompt, "btnOk"));
            var refused = false;
            WhenShown<Form>(box => box.Text == Constants.FormTitle && box != _window, box =>
            {
                refused = true;
                box.DialogResult = DialogResult.OK;
            });

            Bar("Режим администратора").PerformClick();

            WaitFor(() => refused);
            Assert.IsFalse(GlobalSecurityConfiguration.Instance.IsAdminMode);
        }

        [TestMethod]
        public void BrokenTemplateFileIsLeftOutOfTheMenuWithANotice()
        {
            // The SPECI template file is replaced by XML that ends after its opening tag, written
            // as UTF-16.
            File.WriteAllText(Path.Combine(_folder, "MeteoData", "Templates", "speci_unkl.tpl"), "<MsgTemplate>", Encoding.Unicode);
            var noticed = false;
            WhenShown<Form>(box => box.Text == Constants.FormTitle && box != _window, box =>
            {
                noticed = true;
                box.DialogResult = DialogResult.OK;
            });

            Open();

            // The notice appeared during Open, and the other templates still loaded.
            Assert.IsTrue(noticed);
            Assert.IsNotNull(Bar("METAR UNKL"));
            Assert.IsNull(Bar("SPECI UNKL"));
        }

        [TestMethod]
        public void CategoryMovedIntoTheRootEntryIsAMenuOfItsOwn()
        {
            var list = Path.Combine(_folder, "MeteoData", "templates.pls");
            var text = File.ReadAllText(list);
            // The nil ParentId after the METAR / SPECI file name becomes 1. "$1" keeps the
            // FileName element and the whitespace after it.
            File.WriteAllText(list, System.Text.RegularExpressions.Regex.Replace(text, @"(<FileName>METAR / SPECI</FileName>\s*)<ParentId xsi:nil=""true"" />", "$1<ParentId>1</ParentId>"), Encoding.UTF8);
            // Shows that the pattern matched, so the test cannot pass on an unchanged list.
            Assert.AreNotEqual(text, File.ReadAllText(list));

            Open();

            Assert.IsNotNull(Bar("METAR / SPECI"));
            Assert.IsNotNull(Bar("METAR UNKL"));
        }

        [TestMethod]
        public void ConstructorBlockGivesItsGroupText()
        {
            // The block is built on its own, with no main window.
            var block = new MetarTemperatureUserControl();
            Find<SpinEdit>(block, "airTempSpinEdit").EditValue = 5;
            Find<CheckEdit>(block, "AirTempNegativeCheckEdit").Checked = true;
            Find<SpinEdit>(block, "dewPointTempSpinEdit").EditValue = 12;

            // Air temperature 5 marked negative gives M05, and dew point 12 gives 12, joined by a
            // slash.
            Assert.AreEqual("M05/12", block.TextToInsert);
        }

        [TestMethod]
        public void HeadingDateAfterTheLastHourOfTheMonthRollsOverToTheFirst()
        {
            var now = DateTime.UtcNow;
            var option = new TemplateOption
            {
                Position = 40, ItemLength = 4, IsDate = true, DateFormatString = "ddHH",
                AvailableHours = new List<int> { 0, 3, 6, 9, 12, 15, 18, 21 },
                DateTimeNow = new DateTime(now.Year, now.Month, DateTime.DaysInMonth(now.Year, now.Month), 23, 30, 0)
            };

            // At 23:30 on the month's last day the single option must be day 01 at hour 03, rolled
            // into the next month rather than staying in this one.
            Assert.AreEqual("0103", option.Options.Single());
            var hourOnly = new TemplateOption
            {
                IsDate = true, DateFormatString = "yyyy'-'MM'-'dd HH", AvailableHours = new List<int> { 0, 12 },
                DateTimeNow = option.DateTimeNow
            };
            // With a full-date format and hours 0 and 12, the same clock gives the next day's date
            // at hour 00.
            Assert.AreEqual(option.DateTimeNow.Value.AddDays(1).ToString("yyyy'-'MM'-'dd") + " 00", hourOnly.Options.Single());
        }

        /// <summary>
        /// The editor is taken as the first control of the selected tab; the cast throws if that
        /// tab holds anything else.
        /// </summary>
        private MessageEditUserControl Editor => (MessageEditUserControl)Tabs.SelectedTabPage.Controls[0];

        private XtraTabControl Tabs => Find<XtraTabControl>(_window, "xtraTabControlMain");

        /// <summary>
        /// Shows the main window as Program.Run does, with the switch started unless online is false.
        /// </summary>
        private void Open(bool online = true)
        {
            if (online)
            {
                _servers.StartSwitch();
                // A link that fails anyway asks to go offline; No lets the wait below fail the test.
                WhenShown<Form>(box => box.Text == "Ошибка соединения", box => box.DialogResult = DialogResult.No);
            }

            _window = new MainWindow();
            // The window's presenter is set before Show, so start-up already runs through
            // DelayMainFormPresenter.
            _window.Presenter = new DelayMainFormPresenter(new MainWindowPresenter(_window));
            ((Form)_window).Show();
            // The test thread runs no message loop of its own, so one DoEvents pass lets the shown
            // window handle its pending messages.
            Application.DoEvents();
            if (online)
            {
                WaitFor(() => Status().Text.StartsWith("Подключен"));
            }
        }

        private void NewMessage(string template)
        {
            // The tab count is taken before the click, so the wait ends only when a new tab exists
            // and is selected with the template's caption.
            var tabs = Tabs.TabPages.Count;
            Bar(template).PerformClick();
            WaitFor(() => Tabs.TabPages.Count > tabs && Tabs.SelectedTabPage.Text == template);
        }

        private void WaitForParse()
        {
            // Sleeping for the parsing delay first keeps the error list from before the delayed
            // parse from satisfying the wait at once.
            Thread.Sleep(Settings.Default.ParsingDelayMilliseconds);
            WaitFor(() => !_window.Errors.Any());
        }

        private void Receive(string text) => _servers.Receive(Fill(text));

        private void QueryAMessageArchivedAfterStartUp()
        {
            Receive("SAOS31 UUWW {0}0700\nMETAR UUWW {0}0700Z 27005MPS 9999 SCT030 12/05 Q1015 NOSIG=");
            // Taken in before the test ends; the dates reach the archive in whole seconds.
            WaitFor(() => Rows("gridMessages") == 1);
            Thread.Sleep(1000);

            var panel = Find<RequestPanelControl>(_window, "requestPanelControl");
            // The type and station select the SA message from UUWW received just above.
            Find<ComboBox>(panel, "cmbTypes").Text = "SA";
            Find<ComboBox>(panel, "cmbAddress").Text = "UUWW";
            // Without the message, or without the editor, the program says so; the test then fails.
            WhenShown<Form>(box => box.Text == "Результат запроса", box => box.DialogResult = DialogResult.OK);
            Click(panel, "btnSendRequest");
        }

        /// <summary>
        /// A file the program may be writing on a pool thread; empty while it is.
        /// </summary>
        private static string Read(string path)
        {
            try
            {
                return File.ReadAllText(path, Encoding.Unicode);
            }
            catch (IOException)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// {0} becomes today's UTC day and {1} the UTC year and month as yyMM. On the 5th of a
        /// month, a heading time {0}0700 reads 050700.
        /// </summary>
        private static string Fill(string text) => string.Format(text, DateTime.UtcNow.ToString("dd"), DateTime.UtcNow.ToString("yyMM"));

        private KeyPressEventArgs Press(int caret, char key)
        {
            Editor.RichTextEdit.SelectionStart = caret;
            var args = new KeyPressEventArgs(key);
            // OnKeyPress is protected, so it is invoked by reflection. The args are returned so
            // the caller can read Handled.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Editor.RichTextEdit, new object[] { args });
            return args;
        }

        private KeyEventArgs PressKey(int caret, Keys key)
        {
            Editor.RichTextEdit.SelectionStart = caret;
            var args = new KeyEventArgs(key);
            // Same as Press, but for OnKeyDown; the caller reads SuppressKeyPress.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Editor.RichTextEdit, new object[] { args });
            return args;
        }

        /// <summary>
        /// The status item is found through the name of the bar item its Tag links to, because its
        /// text changes with the connection. First throws if no such item exists.
        /// </summary>
        private ToolStripItem Status() => Items().First(x => (x.Tag as BarItemLink)?.Item.Name == "barBtnConnectionState");

        /// <summary>
        /// A menu, tool-bar or status item of the window by its text.
        /// </summary>
        private ToolStripItem Bar(string text) => Items().FirstOrDefault(x => x.Text == text);

        /// <summary>
        /// Covers every ToolStrip anywhere in the window's control tree.
        /// </summary>
        private IEnumerable<ToolStripItem> Items() => All(_window).OfType<ToolStrip>().SelectMany(x => Items(x.Items));

        /// <summary>
        /// Each item comes before the items of its drop-down, so nested menu entries are found too.
        /// Bar takes the first text match in this order, or null when none matches.
        /// </summary>
        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items) =>
            items.Cast<ToolStripItem>().SelectMany(x => new[] { x }.Concat(x is ToolStripDropDownItem menu ? Items(menu.DropDownItems) : new ToolStripItem[0]));

        private GridView View(string grid) => (GridView)Find<GridControl>(_window, grid).MainView;

        /// <summary>
        /// Row counts come from the single DataGridView inside the GridControl, not from the
        /// GridView.
        /// </summary>
        private int Rows(string grid) => Table(grid).RowCount;

        private DataGridView Table(string grid) => Find<GridControl>(_window, grid).Controls.OfType<DataGridView>().Single();

        /// <summary>
        /// Depth-first list of all descendants; the root itself is not included.
        /// </summary>
        private static IEnumerable<Control> All(Control root) => root.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
    }
}
