/*
 * Drives the program's settings and dialog windows through their WinForms and DevExpress controls
 * and checks what they write to files or to Settings.Default. SetUp gives each test a new temp
 * folder with a Templates subfolder, points Settings.Default.RoolFolder at it and swaps each
 * settings property's provider for NoSaveSettingsProvider, keeping the old ones in _providers;
 * TearDown undoes these steps in reverse and deletes the folder. A test first writes the list file
 * it needs with PrepareList or WriteTemplates, then opens the window with Open, fills fields,
 * clicks buttons and reads the result back through InputOutputFilesHelper or Read. For modal
 * windows the handler is registered with WhenShown before the call that shows the window, because
 * that call blocks until the window closes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ClientSocketGUI.Model;
using ClientSocketGUI.Properties;
using ClientSocketGUI.Services;
using ClientSocketGUI.Utils;
using ClientSocketGUI.Windows;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using Meteo.Application.Logic;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json;
using static Meteo.Tests.ClientSocketGUI.Gui;

namespace Meteo.Tests.ClientSocketGUI
{
    using Application = System.Windows.Forms.Application;

    /// <summary>
    /// The program's dialogs and settings windows (jobs 6, 19, 31, 33-39, 42), driven through their
    /// controls as the forecaster uses them.
    /// </summary>
    [TestClass]
    public class WindowsTests
    {
        /// <summary>
        /// Per-test folder made unique by a GUID, so runs never share list files; TearDown deletes
        /// it with everything in it.
        /// </summary>
        private string _folder;
        /// <summary>
        /// Set only by the AIREP test and null in the others, which is why TearDown stops it
        /// through the null-conditional operator.
        /// </summary>
        private StandIns _servers;
        /// <summary>
        /// Each settings property's own provider, recorded before it is replaced, so TearDown can
        /// hand back exactly the provider the property had.
        /// </summary>
        private readonly Dictionary<SettingsProperty, SettingsProvider> _providers = new Dictionary<SettingsProperty, SettingsProvider>();

        [TestInitialize]
        public void SetUp()
        {
            // The "N" format gives 32 hex digits with no hyphens, so the folder name holds no
            // separators.
            _folder = Path.Combine(Path.GetTempPath(), "windows-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(_folder, "Templates"));
            // From here on, the list and template files written under _folder are the ones the
            // windows and InputOutputFilesHelper load and save.
            Settings.Default.RoolFolder = _folder;
            // The windows call Settings.Save; in a test it must not write the user's settings file.
            foreach (SettingsProperty property in Settings.Default.Properties)
            {
                // Recorded before the swap, since once the swap is done the original provider can
                // no longer be read.
                _providers[property] = property.Provider;
                property.Provider = new NoSaveSettingsProvider();
            }
            // Runs once the folder setting is in place, and runs again in TearDown after the
            // defaults come back, so each run sees the folder setting current at that moment.
            BindListFiles();
        }

        [TestCleanup]
        public void TearDown()
        {
            // Stopped before the windows close, while the test's own objects are still alive.
            _servers?.Stop();
            // Windows close while the no-save providers are still in place, so any Save made by a
            // closing window changes nothing on disk.
            CloseAll();
            // Defaults are set before the original providers come back, for the same reason.
            DefaultSettings();
            foreach (var provider in _providers)
            {
                provider.Key.Provider = provider.Value;
            }
            BindListFiles();
            // Recursive, so the Templates subfolder and every list file written by the test go
            // with it.
            Directory.Delete(_folder, true);
        }

        [TestMethod]
        public void VipRuleAddedInTheWindowIsSavedToTheVipFile()
        {
            // An empty array, so Single() below proves the window added exactly one rule.
            PrepareList(Settings.Default.VipTemplatesFileName, "<ArrayOfVipTemplate />");
            var window = Open(new VipMessagesConfWindow());

            Find<TextEdit>(window, "txtName").Text = "SIGMET UNKL";
            Find<TextEdit>(window, "txtExpression").Text = "WS.. UNKL";
            Find<TextEdit>(window, "txtSoundFilePath").Text = "Sound/vip.wav";
            Click(window, "btnAdd");
            Click(window, "btnSave");

            var saved = InputOutputFilesHelper.LoadVipTemplates().Single();
            // Joining the fields with "|" checks all three in one assertion and shows them all
            // when it fails.
            Assert.AreEqual("SIGMET UNKL|WS.. UNKL|Sound/vip.wav", $"{saved.Name}|{saved.Expression}|{saved.SoundFilePath}");
            // Save also closes and disposes the window.
            Assert.IsTrue(window.IsDisposed);
        }

        [TestMethod]
        public void WarepRuleIsChangedAndAnEmptyNameCannotBeAdded()
        {
            // Apply changes the rule that has focus when the window opens, the first one; row 1
            // ("OLD") is then focused and removed, so one rule is left.
            PrepareList(Settings.Default.WarepTemplatesFileName, Xml(new List<WarepTemplate>
            {
                new WarepTemplate { Name = "WAREP", Expression = "WAREP" },
                new WarepTemplate { Name = "OLD", Expression = "OLD" }
            }));
            var window = Open(new WarepMessagesConfWindow());

            Find<TextEdit>(window, "txtExpression").Text = @"\d{5} WAREP";
            Click(window, "btnApply");
            Focus(window, 1);
            Click(window, "btnRemove");
            // A name made only of whitespace must keep btnAdd disabled.
            Find<TextEdit>(window, "txtName").Text = " ";
            Assert.IsFalse(Find<SimpleButton>(window, "btnAdd").Enabled);
            Click(window, "btnSave");

            var saved = InputOutputFilesHelper.LoadWarepTemplates().Single();
            Assert.AreEqual(@"WAREP|\d{5} WAREP", $"{saved.Name}|{saved.Expression}");
        }

        [TestMethod]
        public void ClosingAListWindowWithoutSavingKeepsTheFile()
        {
            PrepareList(Settings.Default.SigmetTemplatesFileName, "<ArrayOfSigmetTemplate />");
            var window = Open(new SigmetIndexesConfWindow());

            Find<TextEdit>(window, "txtReplacedIndex").Text = "UNKL";
            Click(window, "btnAdd");
            // Close without Save throws the added row away, so the file stays empty.
            Click(window, "btnClose");

            Assert.AreEqual(0, InputOutputFilesHelper.LoadSigmetTemplates().Count);
        }

        [TestMethod]
        public void IndexReplacementsAreSavedAndAStationIndexMustBeANumber()
        {
            PrepareList(Settings.Default.SigmetTemplatesFileName, "<ArrayOfSigmetTemplate />");
            PrepareList(Settings.Default.WarepStationIndexTemplatesFileName, "<ArrayOfWarepStationIndexTemplate />");

            var sigmet = Open(new SigmetIndexesConfWindow());
            Find<TextEdit>(sigmet, "txtName").Text = "Красноярск";
            Find<TextEdit>(sigmet, "txtReplacedIndex").Text = "UNKL";
            Find<TextEdit>(sigmet, "txtReplaceValue").Text = "UNKR";
            Click(sigmet, "btnAdd");
            Click(sigmet, "btnSave");

            var warep = Open(new WarepStationIndexesConfWindow());
            // A letter in the station index disables btnAdd; the five-digit "29574" on the next
            // line enables it again.
            Find<TextEdit>(warep, "txtStationIndex").Text = "29A74";
            Assert.IsFalse(Find<SimpleButton>(warep, "btnAdd").Enabled);
            Find<TextEdit>(warep, "txtStationIndex").Text = "29574";
            Find<TextEdit>(warep, "txtStationName").Text = "Красноярск";
            Find<TextEdit>(warep, "txtName").Text = "UNKL";
            Click(warep, "btnAdd");
            Click(warep, "btnSave");

            var replacement = InputOutputFilesHelper.LoadSigmetTemplates().Single();
            Assert.AreEqual("Красноярск|UNKL|UNKR", $"{replacement.Name}|{replacement.ReplacedIndex}|{replacement.ReplaceValue}");
            var station = InputOutputFilesHelper.LoadWarepStationIndexTemplates().Single();
            Assert.AreEqual("29574|Красноярск|UNKL", $"{station.StationIndex}|{station.StationName}|{station.Name}");
        }

        [TestMethod]
        public void GametRegionAndQueryGroupKeepTheirListsAndGetNewIds()
        {
            // The existing region has Id 4, so the new one is expected to get 5: one above the
            // existing Id, not the row count plus one (which would be 2).
            PrepareList(Settings.Default.GametTemplatesFileName, Xml(new List<GametTemplate>
            {
                new GametTemplate { Id = 4, Name = "Север", FirName = "UNKL", GametHeaders = new List<string> { "FARA51 UNKL" } }
            }));
            // An empty groups file, so the first group is expected to get Id 1.
            PrepareList(Settings.Default.ForecastGroupsFileNane, "<ArrayOfGroup />");

            var gamet = Open(new GametIndexesGridWindow());
            Find<TextEdit>(gamet, "txtName").Text = "Юг";
            // Headers split on ";" and the trailing ";" adds no empty entry: the result is two
            // headers.
            Find<TextEdit>(gamet, "txtGametHeaders").Text = "FARA52 UNKL; FARA53 UNKL;";
            Click(gamet, "btnAdd");
            Click(gamet, "btnSave");

            var groups = Open(new ForecastGroupsGridWindow());
            Find<TextEdit>(groups, "txtName").Text = "Аэродромы";
            Find<TextEdit>(groups, "txtAddressList").Text = "UNKL; UNKY";
            Find<TextEdit>(groups, "txtTypeList").Text = "SA";
            Click(groups, "btnAdd");
            Click(groups, "btnSave");

            // Last(), because the new region is added after the existing one.
            var region = InputOutputFilesHelper.LoadGametTemplates().Last();
            Assert.AreEqual("5|Юг|UNKL|FARA52 UNKL,FARA53 UNKL", $"{region.Id}|{region.Name}|{region.FirName}|{string.Join(",", region.GametHeaders)}");
            var group = InputOutputFilesHelper.LoadQueryGroups().Single();
            // "UNKL; UNKY" is stored as two addresses, joined here with "," for the comparison.
            Assert.AreEqual("1|Аэродромы|UNKL,UNKY|SA", $"{group.Id}|{group.Name}|{string.Join(",", group.AddressList)}|{string.Join(",", group.TypeList)}");
        }

        [TestMethod]
        public void AirepHeadersAreAddedChangedAndRemovedInTheWebArchive()
        {
            // The AIREP window works against the servers started on the test folder, not against a
            // list file, so this test prepares no list.
            _servers = new StandIns(_folder);
            var window = Open(new AirepIndexesGridWindow());
            var view = (GridView)Find<GridControl>(window, "gridControl1").MainView;

            Find<TextEdit>(window, "txtName").Text = "UARR01 UNKL";
            Find<TextEdit>(window, "txtIcaoCodes").Text = "UNKL UNKY";
            Click(window, "btnAdd");
            // The grid fills only after the request comes back, so each step waits for its row
            // before it goes on.
            WaitFor(() => view.GetRow(0) != null);
            // Codes separated by commas and spaces replace the first two codes; after Apply, row 0
            // holds three.
            Find<TextEdit>(window, "txtIcaoCodes").Text = "UNKL, UNKY, UNKM";
            Click(window, "btnApply");
            WaitFor(() => ((Meteo.Application.DTO.AirepHeaderDto)view.GetRow(0)).IcaoCodes.Count == 3);
            Find<TextEdit>(window, "txtName").Text = "UARR02 UNKL";
            Click(window, "btnAdd");
            WaitFor(() => view.GetRow(1) != null);
            // Removing row 0 moves the second header up to row 0, so row 1 ends up empty.
            Focus(window, 0);
            Click(window, "btnRemove");
            WaitFor(() => view.GetRow(1) == null);

            var header = (Meteo.Application.DTO.AirepHeaderDto)view.GetRow(0);
            // The second header was added while txtIcaoCodes still held the three codes, so it
            // carries them, and IcaoCodesStr shows them joined by spaces.
            Assert.AreEqual("2|UARR02 UNKL|UNKL UNKY UNKM", $"{header.Id}|{header.Name}|{header.IcaoCodesStr}");
        }

        [TestMethod]
        public void ReminderIsSavedWithItsDaysHoursAndMinutesAndNeedsAMinute()
        {
            PrepareList(Settings.Default.UserNotificationsListFileName, "<ArrayOfUserNotification />");
            var window = Open(new UserNotificationsGridWindow());

            Find<TextEdit>(window, "txtName").Text = "Сводка";
            Find<TextEdit>(window, "txtMessage").Text = "Передать сводку";
            // Days alone, with no minutes, leave btnAdd disabled; a minute that is not a number
            // ("x") leaves it disabled too.
            Find<TextEdit>(window, "txtDays").Text = "1; 7";
            Assert.IsFalse(Find<SimpleButton>(window, "btnAdd").Enabled);
            Find<TextEdit>(window, "txtMinutes").Text = "0; x";
            Assert.IsFalse(Find<SimpleButton>(window, "btnAdd").Enabled);
            Find<TextEdit>(window, "txtMinutes").Text = "0; 30";
            Click(window, "btnAdd");
            Click(window, "btnSave");

            var reminder = InputOutputFilesHelper.LoadUserNotifications().Single();
            // HoursStr is empty because no hours were typed; the day and minute lists come back as
            // "1; 7" and "0; 30".
            Assert.AreEqual("1|Сводка|Передать сводку|1; 7||0; 30",
                $"{reminder.Id}|{reminder.Name}|{reminder.Message}|{reminder.DaysStr}|{reminder.HoursStr}|{reminder.MinutesStr}");
        }

        [TestMethod]
        public void RemindersOfOneMinuteAreAllShownThoughTheFirstStaysOpenPastIt()
        {
            while (DateTime.UtcNow.Second < 58) Thread.Sleep(100);
            // The loop above waits for second 58, so the minute read here ends within about two
            // seconds and handler A can hold its box open until after that minute has passed.
            var minute = DateTime.UtcNow.Minute;
            // Two reminders with empty Days and Hours and only the minute read above; the test
            // expects both to be due now.
            PrepareList(Settings.Default.UserNotificationsListFileName, Xml(new[] { "A", "B" }.Select(x => new UserNotification
                { Name = x, Message = x, Days = new List<int>(), Hours = new List<int>(), Minutes = new List<int> { minute } }).ToList()));
            var shown = new List<string>();
            // Handler A blocks until the clock leaves the reminders' minute and only then closes,
            // so B is checked after that minute has passed; the expected list shows that B is
            // still shown.
            WhenShown<Form>(box => box.Text == "Напоминание A", box =>
            {
                while (DateTime.UtcNow.Minute == minute) Thread.Sleep(50);
                shown.Add(box.Text);
                box.DialogResult = DialogResult.OK;
            });
            WhenShown<Form>(box => box.Text == "Напоминание B", box => { shown.Add(box.Text); box.DialogResult = DialogResult.OK; });

            // CheckNotifications is not public, so it is called by reflection, once, on a new
            // instance, and the call returns after both boxes have closed.
            typeof(NotificationService).GetMethod("CheckNotifications", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new NotificationService(), null);

            CollectionAssert.AreEqual(new[] { "Напоминание A", "Напоминание B" }, shown);
        }

        [TestMethod]
        public void SettingsAreSavedOnlyBySaveAndTheReportFilterIsTabTwo()
        {
            // The port before the test; a cancelled window must leave it as it is.
            var port = Settings.Default.UnimasPort;
            var cancelled = Open(new SettingsWindow());
            Find<SpinEdit>(cancelled, "spinUnimasPort").EditValue = 5999;
            // Settings.Default keeps values only in memory here, because NoSaveSettingsProvider
            // stores nothing.
            Click(cancelled, "btnCancel");
            Assert.AreEqual(port, Settings.Default.UnimasPort);

            var window = new SettingsWindow();
            // The tab index is chosen before Show; the assertion below shows that index 2 is the
            // report filter page.
            window.SelectTabPageIndex(2);
            Open(window);
            Assert.AreEqual("tabPageReportFilter", Find<XtraTabControl>(window, "xtraTabControl1").SelectedTabPage.Name);
            Find<TextEdit>(window, "txtReportFilterIpAddress").Text = "10.0.0.7";
            Find<TextEdit>(window, "txtUnimasIpAddress").Text = "127.0.0.2";
            Find<SpinEdit>(window, "spinUnimasPort").EditValue = 5999;
            Click(window, "btnSave");

            // One string holds the Unimas address and port and the report filter address, all
            // written by btnSave.
            Assert.AreEqual("127.0.0.2:5999 10.0.0.7",
                $"{Settings.Default.UnimasIpAddress}:{Settings.Default.UnimasPort} {Settings.Default.VisualFlightReportGridFilter_IpAddress}");
        }

        [TestMethod]
        public void ForecasterIsRegisteredAsTheCurrentUserAndAddedToTheUsersFile()
        {
            // The list already holds one user; the file and the list given to the window must both
            // end up with two.
            var users = new List<User> { new User("Петров П.П.", Position.Синоптик) };
            var window = Open(new RegisterUserWindow(users));
            // A blank name disables btnRegister.
            Find<ComboBoxEdit>(window, "cmbUserName").Text = " ";
            Assert.IsFalse(Find<SimpleButton>(window, "btnRegister").Enabled);
            Find<ComboBoxEdit>(window, "cmbUserName").Text = "Иванов И.И.";
            Find<ComboBoxEdit>(window, "cmbPosition").EditValue = Position.Техник;
            Click(window, "btnRegister");

            Assert.AreEqual("Иванов И.И.", Settings.Default.CurrentUserName);
            // The users file is JSON read as UTF-16 (Encoding.Unicode), unlike the XML list files.
            var file = Path.Combine(_folder, Settings.Default.UsersListFile);
            var saved = JsonConvert.DeserializeObject<List<User>>(File.ReadAllText(file, Encoding.Unicode));
            Assert.AreEqual("Петров П.П.:Синоптик Иванов И.И.:Техник", string.Join(" ", saved.Select(x => $"{x.Name}:{x.WorkPosition}")));
            // The window also adds the new user to the list it was given.
            Assert.AreEqual(2, users.Count);
        }

        [DataTestMethod]
        [DataRow("btnOk", DialogResult.OK)]
        [DataRow("btnCancel", DialogResult.Cancel)]
        public void PasswordPromptReturnsTheTypedPasswordAndTheButton(string button, DialogResult expected)
        {
            // ShowModal blocks, so the typing and the click of the data row's button happen in
            // this handler.
            WhenShown<PasswordPromptWindow>(prompt =>
            {
                Find<TextEdit>(prompt, "txtPassword").Text = "secret";
                Click(prompt, button);
            });

            var result = new PasswordPromptWindow().ShowModal();

            // The tuple gives the typed text and the button's result; even Cancel returns
            // "secret".
            Assert.AreEqual("secret|" + expected, result.Item1 + "|" + result.Item2);
        }

        [TestMethod]
        public void ParsedGametWindowShowsTheMessageAndItsDecoding()
        {
            // Today's UTC day, so the issue time and validity fall on the current day.
            var day = DateTime.UtcNow.ToString("dd");
            // Lines end in "\r\r\n"; the first three contain "UUW".
            var gamet = $"FARA31 UUWW {day}1100\r\r\nUUWV GAMET VALID {day}1200/{day}1800 UUWW-\r\r\nUUWV MOSCOW FIR/2 BLW FL100\r\r\n"
                        + "SECN I\r\r\nSFC WIND: 12/14 310/18MPS\r\r\nSECN II\r\r\nMNM QNH: 1004 HPA=";
            var window = Open(new ParsedGametMessageWindow
            {
                OriginalText = gamet,
                ParsedText = GametParser.CreateString(GametParser.Parse(gamet, out List<string> _))
            });

            // After splitting on '\n', three lines contain "UUW", which shows the original text
            // keeps its line breaks in the box.
            Assert.AreEqual(3, Find<RichTextBox>(window, "originalTextBox").Text.Split('\n').Count(x => x.Contains("UUW")));
            // The decoded text from GametParser.CreateString must hold the words "Приземный
            // ветер", the label of the surface wind group.
            StringAssert.Contains(Find<RichTextBox>(window, "parsedTextBox").Text, "Приземный ветер");
        }

        [TestMethod]
        public void SendConfirmationShowsTheDuplicateAndAsksForPrintingOnTheBlank()
        {
            WhenShown<ConfirmWindow>(confirm =>
            {
                // Given a third argument, the window shows the duplicate box with that text.
                Assert.IsTrue(Find<RichTextBox>(confirm, "duplicateRichTextBox").Visible);
                Assert.AreEqual("METAR UNKL 010000Z", Find<RichTextBox>(confirm, "duplicateRichTextBox").Text);
                Find<CheckEdit>(confirm, "chkPrintOnBlank").Checked = true;
                Click(confirm, "btnSend");
            });
            var window = new ConfirmWindow("SARA31 UNKL\nMETAR UNKL 010000Z", string.Empty, "METAR UNKL 010000Z");
            Assert.AreEqual(DialogResult.OK, window.ShowDialog());
            // PrintMessageOnBlank returns the state of the check box the handler ticked.
            Assert.IsTrue(window.PrintMessageOnBlank());

            WhenShown<ConfirmWindow>(confirm =>
            {
                // With only two arguments there is no duplicate, and the box is hidden.
                Assert.IsFalse(Find<RichTextBox>(confirm, "duplicateRichTextBox").Visible);
                Click(confirm, "btnCancel");
            });
            Assert.AreEqual(DialogResult.Cancel, new ConfirmWindow("METAR UNKL 010000Z", string.Empty).ShowDialog());
        }

        [TestMethod]
        public void PrintConfirmationPrintsTheCorrectedText()
        {
            WhenShown<ConfirmPrintWindow>(confirm =>
            {
                // The handler edits the text in the box, so MessageText after OK must return the
                // edited text and not the text set before showing.
                Find<RichTextBox>(confirm, "msgRichTextBox").Text = "METAR UNKL 010030Z=";
                Click(confirm, "btnPrint");
            });
            var window = new ConfirmPrintWindow { MessageText = "METAR UNKL 010000Z=" };

            Assert.AreEqual(DialogResult.OK, window.ShowDialog());
            Assert.AreEqual("METAR UNKL 010030Z=", window.MessageText);
        }

        [TestMethod]
        public void TemplatesEditorAddsEditsAndSavesATemplateWithAField()
        {
            WriteTemplates();
            var templates = Open(new Templates());
            var tree = Find<TreeList>(templates, "treeTemplates");
            // Category METAR (Id 2) has focus, so the template added below must go under it.
            tree.FocusedNode = tree.FindNodeByFieldValue("Id", 2);

            WhenShown<Template>(editor =>
            {
                Find<TextEdit>(editor, "txtName").Text = "TAF UNKL";
                Find<RichTextBox>(editor, "templateRichTextBox").Text = "FTRA31 UNKL ______\nTAF UNKL ";
                // Position 12, length 6 and the date format "ddHHmm" cover the six underscores of
                // "FTRA31 UNKL ______", which start at index 12 (6 + 1 + 4 + 1).
                Find<SpinEdit>(editor, "spinPosition").EditValue = 12;
                Find<SpinEdit>(editor, "spinItemLength").EditValue = 6;
                Find<CheckEdit>(editor, "chkIsDate").Checked = true;
                Find<TextEdit>(editor, "txtDateFormatString").Text = "ddHHmm";
                Click(editor, "btnAddOption");
                Click(editor, "btnSave");
            });
            // The handler is registered first, because the toolbar click opens the editor as a
            // modal window.
            ClickBar(templates, "Добавить");

            // The file name is the template name plus ".tpl".
            var added = Read<MsgTemplate>(Path.Combine(_folder, "Templates", "TAF UNKL.tpl"));
            // GetText fills the date field, so characters 12 and 13 are today's UTC day.
            Assert.AreEqual(DateTime.UtcNow.ToString("dd"), added.GetText().Substring(12, 2));
            var list = Read<List<MsgTemplateDto2>>(Path.Combine(_folder, "templates.pls"));
            // ParentId 2 is the category that had focus.
            Assert.AreEqual(2, list.Single(x => x.FileName == "TAF UNKL.tpl").ParentId);

            // Editing metar.tpl changes the Name stored inside it, but the file keeps its name.
            tree.FocusedNode = tree.FindNodeByFieldValue("FileName", "metar.tpl");
            WhenShown<Template>(editor =>
            {
                Find<TextEdit>(editor, "txtName").Text = "METAR UNKY";
                Click(editor, "btnSave");
            });
            ClickBar(templates, "Редактировать");
            Assert.AreEqual("METAR UNKY", Read<MsgTemplate>(Path.Combine(_folder, "Templates", "metar.tpl")).Name);

            // A cancelled editor adds nothing.
            WhenShown<Template>(editor => Click(editor, "btnCancel"));
            ClickBar(templates, "Добавить");
            // Four entries: the three from WriteTemplates plus "TAF UNKL"; the cancelled add wrote
            // nothing.
            Assert.AreEqual(4, Read<List<MsgTemplateDto2>>(Path.Combine(_folder, "templates.pls")).Count);
        }

        [TestMethod]
        public void TemplatesEditorCopiesRenamesAndRemovesATemplate()
        {
            WriteTemplates();
            var templates = Open(new Templates());
            var tree = Find<TreeList>(templates, "treeTemplates");
            var folder = Path.Combine(_folder, "Templates");

            tree.FocusedNode = tree.FindNodeByFieldValue("FileName", "metar.tpl");
            // OK with the proposed name creates "Copy - metar": the prefix, then the file name
            // without its extension.
            WhenShown<CopyTemplateNameWindow>(name => Click(name, "btnOk"));
            ClickBar(templates, "Копировать");
            Assert.AreEqual("Copy - metar", Read<MsgTemplate>(Path.Combine(folder, "Copy - metar.tpl")).Name);

            tree.FocusedNode = tree.FindNodeByFieldValue("FileName", "Copy - metar.tpl");
            WhenShown<CopyTemplateNameWindow>(name =>
            {
                Find<TextEdit>(name, "txtTemplateName").Text = "speci";
                Click(name, "btnOk");
            });
            // Renaming changes the file name: "Copy - metar.tpl" becomes "speci.tpl".
            ClickBar(templates, "Переименовать");
            Assert.IsTrue(File.Exists(Path.Combine(folder, "speci.tpl")));

            // An empty name and a cancelled name window change nothing.
            tree.FocusedNode = tree.FindNodeByFieldValue("FileName", "speci.tpl");
            WhenShown<CopyTemplateNameWindow>(name =>
            {
                Find<TextEdit>(name, "txtTemplateName").Text = " ";
                Click(name, "btnOk");
            });
            ClickBar(templates, "Переименовать");
            WhenShown<CopyTemplateNameWindow>(name => Click(name, "btnCancel"));
            ClickBar(templates, "Копировать");
            // Only metar.tpl and speci.tpl are left, so the blank rename and the cancelled copy
            // changed nothing.
            Assert.AreEqual("metar.tpl speci.tpl", string.Join(" ", Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(x => x)));

            // The confirmation box is found by its caption and answered Yes.
            WhenShown<Form>(box => box.Text == "Удаление шаблона", box => box.DialogResult = DialogResult.Yes);
            ClickBar(templates, "Удалить");
            Assert.IsFalse(File.Exists(Path.Combine(folder, "speci.tpl")));
            // After the delete, the list holds the root, the category and metar.tpl, in that
            // order.
            Assert.AreEqual("Шаблоны METAR metar.tpl",
                string.Join(" ", Read<List<MsgTemplateDto2>>(Path.Combine(_folder, "templates.pls")).Select(x => x.FileName)));
        }

        /// <summary>
        /// An empty list takes a first category; the root entry, which holds no template, opens no
        /// editor.
        /// </summary>
        [TestMethod]
        public void TemplatesEditorAddsAFirstCategoryAndOpensNoEditorForTheRoot()
        {
            // An empty list file, so the window starts with no entries.
            File.WriteAllText(Path.Combine(_folder, "templates.pls"), Xml(new List<MsgTemplateDto2>()), Encoding.Unicode);
            var templates = Open(new Templates());
            Find<TextEdit>(templates, "txtNewCategoryName").Text = "TAF";
            Click(templates, "btnAddNode");
            // In an empty list, the first category is expected to get Id 2.
            Assert.AreEqual(2, Find<TreeList>(templates, "treeTemplates").FindNodeByFieldValue("FileName", "TAF").GetValue("Id"));

            WriteTemplates();
            templates = Open(new Templates());
            var tree = Find<TreeList>(templates, "treeTemplates");
            // Id 1 is the root entry from WriteTemplates; it names no template file.
            tree.FocusedNode = tree.FindNodeByFieldValue("Id", 1);
            ClickBar(templates, "Редактировать");
            // No Template editor may be open after Edit is clicked on the root.
            Assert.IsFalse(Application.OpenForms.OfType<Template>().Any());
        }

        /// <summary>
        /// Written in UTF-16 (Encoding.Unicode), the same encoding Read uses.
        /// </summary>
        private void PrepareList(string fileName, string xml) => File.WriteAllText(Path.Combine(_folder, fileName), xml, Encoding.Unicode);

        /// <summary>
        /// A root entry, the category METAR (Id 2) and the template metar.tpl in it.
        /// </summary>
        private void WriteTemplates()
        {
            // Order counts within a parent: the root and metar.tpl are both 0, and the category is
            // 1.
            File.WriteAllText(Path.Combine(_folder, "templates.pls"), Xml(new List<MsgTemplateDto2>
            {
                new MsgTemplateDto2 { Id = 1, Order = 0, FileName = "Шаблоны" },
                new MsgTemplateDto2 { Id = 2, Order = 1, FileName = "METAR", IsCategory = true },
                new MsgTemplateDto2 { Id = 3, Order = 0, FileName = "metar.tpl", ParentId = 2 }
            }), Encoding.Unicode);
            File.WriteAllText(Path.Combine(_folder, "Templates", "metar.tpl"),
                Xml(new MsgTemplate { Name = "METAR UNKL", Template = "SARA31 UNKL\nMETAR UNKL " }), Encoding.Unicode);
        }

        /// <summary>
        /// XmlSerializeHelper turns the value into a string; Read below does the reverse from a
        /// UTF-16 file.
        /// </summary>
        private static string Xml<T>(T value) => XmlSerializeHelper.Serialize(value);

        private static T Read<T>(string path) => XmlSerializeHelper.Deserialize<T>(File.ReadAllText(path, Encoding.Unicode));

        /// <summary>
        /// Shown without blocking, and DoEvents handles the messages queued by showing before the
        /// test touches any control.
        /// </summary>
        private static T Open<T>(T window) where T : Form
        {
            window.Show();
            Application.DoEvents();
            return window;
        }

        /// <summary>
        /// Sets the focused row handle on the main view of the window's gridControl1; every list
        /// window used here names its grid that way.
        /// </summary>
        private static void Focus(Form window, int row) => ((GridView)Find<GridControl>(window, "gridControl1").MainView).FocusedRowHandle = row;

        /// <summary>
        /// Clicks a tool-bar button of a window by its caption.
        /// </summary>
        private static void ClickBar(Control root, string caption)
        {
            // Looks at the window's own ToolStrips and those exactly one level down, no deeper.
            var strips = root.Controls.OfType<ToolStrip>().Concat(root.Controls.Cast<Control>().SelectMany(x => x.Controls.OfType<ToolStrip>()));
            // First throws when no item has the caption; PerformClick raises Click the same way a
            // user's click does.
            strips.SelectMany(x => x.Items.Cast<ToolStripItem>()).First(x => x.Text == caption).PerformClick();
        }

        /// <summary>
        /// Gives the settings their defaults and keeps nothing on Save.
        /// </summary>
        private sealed class NoSaveSettingsProvider : SettingsProvider
        {
            public override string ApplicationName { get; set; } = nameof(WindowsTests);

            /// <summary>
            /// Each value is built from the property alone, so every setting reads as its default
            /// and nothing comes from disk.
            /// </summary>
            public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
            {
                var values = new SettingsPropertyValueCollection();
                foreach (SettingsProperty property in collection)
                {
                    values.Add(new SettingsPropertyValue(property));
                }
                return values;
            }

            /// <summary>
            /// Left empty: Save keeps nothing, so values live only in Settings.Default's memory.
            /// </summary>
            public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
            {
            }
        }
    }
}
