/*
 * Runs the program's client code against a local message switch and web archive. Each test gets
 * its own temporary folder, starts both servers through StandIns, and creates the web client after
 * the archive address has been written to the settings. Messages enter through Receive, which
 * waits until the switch has taken them, and every asynchronous client call goes through Run.
 * TearDown stops the servers, closes windows, restores the settings and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AbstractParser.Enums;
using ClientSocketGUI.MainForm.Presenter;
using ClientSocketGUI.MainForm.View;
using ClientSocketGUI.Model;
using ClientSocketGUI.UserControls;
using ClientSocketGUI.Utils;
using ClientSocketGUI.WebService;
using ClientSocketGUI.Windows;
using Meteo.Application.DTO;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using static Meteo.Tests.ClientSocketGUI.Gui;

namespace Meteo.Tests.ClientSocketGUI
{
    using Application = System.Windows.Forms.Application;

    /// <summary>
    /// The program's web client, active-message filtering, chronology check and message numbering
    /// against the stand-in web archive (jobs 8, 9, 19, 30), fed through the stand-in switch.
    /// </summary>
    [TestClass]
    public class ArchiveTests
    {
        /// <summary>
        /// The shipped SIGMET CNL template.
        /// </summary>
        private const string CancelTemplate = "WSRA31 RUKR ______\nUNKL SIGMET 2  VALID ______/______ UNKL-\nUNKL KRASNOYARSK FIR CNL SIGMET 1  ______/______";

        private string _folder;
        private StandIns _servers;
        private IWebApiClient _client;

        [TestInitialize]
        public void SetUp()
        {
            // A new folder per test, so runs never share an inbox; TearDown removes it with its
            // contents.
            _folder = Path.Combine(Path.GetTempPath(), "archive-" + Guid.NewGuid().ToString("N"));
            _servers = new StandIns(_folder);
            _servers.StartSwitch();
            // Created only after StandIns has written the archive's address into
            // Settings.Default.WebServiceAddress.
            _client = WebApIClientUtils.CreateWebApiClient();
        }

        [TestCleanup]
        public void TearDown()
        {
            // The servers stop before the folder holding the inbox is deleted; DefaultSettings
            // undoes the address StandIns wrote.
            _servers.Stop();
            CloseAll();
            DefaultSettings();
            Directory.Delete(_folder, true);
        }

        [TestMethod]
        public void WebClientFindsTheLastMessageAndExcludesItFromSearch()
        {
            Receive(Sigmet(1));
            Receive(Sigmet(2));

            // The lookup asks for UNKL with types WS and WV; of SIGMETs 1 and 2 it finds 2, and
            // marking that one removed returns 1.
            var last = Run(() => _client.GetLastMessage(new LastMessageQuery { IndexIcao = "UNKL", PossibleNameType = new List<string> { "WS", "WV" } })).Data.Single();
            StringAssert.Contains(last.Text, "SIGMET 2 VALID");
            Assert.AreEqual(1, Run(() => _client.UpdateMsgIsRemovedState(last.Id, new NewMessageStateDto { IpAddress = "127.0.0.1", State = true })).Data);

            // With removed messages excluded only 1 is found; with them included both come back,
            // newest first.
            CollectionAssert.AreEqual(new[] { 1 }, Numbers(false));
            CollectionAssert.AreEqual(new[] { 2, 1 }, Numbers(true));
            // A message the archive does not hold is not saved.
            Assert.AreEqual(-1, Run(() => _client.UpdateMsgIsRemovedState(last.Id + 100, new NewMessageStateDto { State = true })).Data);
        }

        [TestMethod]
        public void WebClientReportsAnArchiveThatIsDown()
        {
            // Only the archive is stopped; the switch keeps running.
            _servers.Archive.Stop();

            var exception = Assert.ThrowsException<WebApiClientException>(() => Run(() => _client.GetMessages("WS", "UNKL", "", DateTime.UtcNow.AddDays(-1), DateTime.UtcNow, 1, false, false, false)));

            // An unreachable archive is reported with HTTP code 0 and a message naming its address
            // and port.
            Assert.AreEqual(0, (int)exception.HttpCode);
            Assert.AreEqual($"Сервер http://127.0.0.1:{_servers.Archive.Port}/ недоступен", exception.Message);
        }

        [TestMethod]
        public void CancelledSigmetsAndTheirCancellationsAreNotActive()
        {
            var info = new MessageInfo(CancelTemplate, true);
            Receive(Sigmet(1));
            Receive(Sigmet(2));
            // SIGMET 3 cancels 1, so 1 is cancelled and 3 is itself a cancellation, which leaves
            // only 2 active.
            Receive(Sigmet(3, 1));

            var active = DatabaseQueryHandler.GetActiveMessages(Run(() => DatabaseQueryHandler.GetMessagesListFromDatabase(_client, info, CancelTemplate)), info);
            StringAssert.Contains(active.Single().Text, "SIGMET 2 VALID");

            // Nothing is left to cancel: the program says no active message was found.
            Receive(Sigmet(4, 2));
            Assert.AreEqual(0, DatabaseQueryHandler.GetActiveMessages(Run(() => DatabaseQueryHandler.GetMessagesListFromDatabase(_client, info, CancelTemplate)), info).Count);
        }

        [TestMethod]
        public void CancellationDraftTakesTheSigmetChosenInTheSelector()
        {
            var info = new MessageInfo(CancelTemplate, true);
            Receive(Sigmet(1));
            var stored = Run(() => DatabaseQueryHandler.GetMessagesListFromDatabase(_client, info, CancelTemplate));
            var selector = new MsgSelectorWindow(DatabaseQueryHandler.GetActiveMessages(stored, info), stored, info.MsgType, info.MeteoType, CancelTemplate);
            // Showing the window and pumping once lays it out, so sizes and text can be read.
            selector.Show();
            Application.DoEvents();

            // The list and the chosen message's text fill their panels.
            Assert.IsTrue(Find<Control>(selector, "msgGridControl").Height > 100);
            var detail = Find<Control>(selector, "selectedMsgDetailRichTextBox");
            Assert.IsTrue(detail.Height > 100);
            StringAssert.Contains(detail.Text, "SIGMET 1 VALID");
            Click(selector, "btnAdd");

            // As the main window turns the choice into the draft.
            var editor = new MessageEditUserControl(null);
            // The number passed in comes from the selector's stored list and chosen message, as
            // the main window computes it.
            MainFormUtils.UpdateCorrectionMsg(editor, selector.SelectedMsg, selector.MsgType, selector.AmdActualMark,
                DatabaseQueryHandler.GetActualMsgNumber(selector._msgList, selector._meteoType, selector.SelectedMsg), selector.TemplateMsg);
            Assert.IsTrue(selector.MsgSelectByUser);
            // Token 4 of SIGMET 1's second line ("UNKL SIGMET 1 VALID ddHHmm/ddHHmm UNKL-") is its
            // validity period, so the draft must end with the chosen period, e.g. 151400/151800.
            Assert.AreEqual(Sigmet(1).Split('\n')[1].Split(' ')[4], editor.RichTextEdit.Text.Split(' ').Last());
            StringAssert.Contains(editor.RichTextEdit.Text, "UNKL SIGMET 2  VALID");
        }

        [DataTestMethod]
        [DataRow(3, "")]
        [DataRow(2, "Номер сообщения должен быть на 1 больше номера предыдущего сообщения по данному аэропорту")]
        public void ChronologyCheckWantsTheNumberAfterTheLastStoredMessage(int number, string error)
        {
            // With SIGMET 2 stored, draft 3 passes and draft 2 gets the error; only the first line
            // of the result is compared.
            Receive(Sigmet(2));

            var result = Run(() => new MainWindowPresenter(null, _client).CheckChronologyError(Draft(number)));

            Assert.AreEqual(error, result.Split('\n')[0]);
        }

        [TestMethod]
        public void WithoutAStoredMessageOrWithoutTheArchiveThereIsNoChronologyAndNoNumber()
        {
            var presenter = new MainWindowPresenter(null, _client);

            // With nothing stored there is no chronology error, and numbering a draft of 5 with 6
            // gives SIGMET and 0.
            Assert.AreEqual(string.Empty, Run(() => presenter.CheckChronologyError(Draft(5))));
            Assert.AreEqual(Tuple.Create("SIGMET", 0), Run(() => presenter.UpdateMessageNumber(Draft(5), 6)));

            // Once the archive stops, both calls throw instead of returning these defaults.
            _servers.Archive.Stop();
            Assert.ThrowsException<WebApiClientException>(() => Run(() => presenter.CheckChronologyError(Draft(5))));
            Assert.ThrowsException<WebApiClientException>(() => Run(() => presenter.UpdateMessageNumber(Draft(5), 6)));
        }

        /// <summary>
        /// A SIGMET of UNKL valid from the current hour for four hours; with cancelled, it cancels
        /// that one.
        /// </summary>
        internal static string Sigmet(int number, int cancelled = 0)
        {
            // The start of the current UTC hour: at 14:37 on the 15th, from is 15th 14:00 and
            // valid is "151400/151800".
            var from = DateTime.UtcNow.Date.AddHours(DateTime.UtcNow.Hour);
            var valid = $"{from:ddHHmm}/{from.AddHours(4):ddHHmm}";
            // A positive cancelled number chooses the CNL text; 0 gives a phenomenon text.
            var text = cancelled > 0
                ? $"CNL SIGMET {cancelled} {valid}"
                : "EMBD TS OBS N OF N60 TOP FL380 MOV E 20KMH NC";
            return $"WSRA31 RUKR {from:ddHHmm}\nUNKL SIGMET {number} VALID {valid} UNKL-\nUNKL KRASNOYARSK FIR {text}=";
        }

        /// <summary>
        /// The draft uses the same Sigmet text, so its number is the only thing that changes
        /// between cases.
        /// </summary>
        private static MessageEventArgs Draft(int number) => new MessageEventArgs(Sigmet(number), MeteoType.Sigmet, ParseMode.Check);

        /// <summary>
        /// Numbers of the stored SIGMETs the program's query finds, newest first.
        /// </summary>
        private int[] Numbers(bool includeRemoved) =>
            Run(() => _client.GetMessages("WS", "UNKL", "", DateTime.UtcNow.AddHours(-1), DateTime.UtcNow.AddHours(1), -1, true, false, includeRemoved))
                .Data.Select(x => int.Parse(x.Text.Split(new[] { "SIGMET " }, StringSplitOptions.None)[1].Split(' ')[0])).ToArray();

        /// <summary>
        /// Returns only after the switch has counted one more message, and fails the test after 5
        /// seconds otherwise.
        /// </summary>
        private void Receive(string message) => _servers.Receive(message);
    }
}
