/*
 * Exercises the client's printing paths and its flight documentation form against servers started
 * for the test. Each test gets its own temporary folder, set as RoolFolder, and a fixed
 * organisation name. TearDown stops any servers, closes every form, restores default settings and
 * deletes the folder, so no test depends on another. Report tests build a presenter DataSource of
 * PrintDto lines, pass it to a report view and compare the XtraReport Text, while line printer
 * tests print to a file and read it back. Flight documentation tests fill the form by control
 * name, click its buttons and pump the message loop until forecasts, previews, message boxes or
 * stored reports appear, reading stored reports back through the web API client.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AbstractParser.Utils;
using ClientSocketGUI.MainForm.Presenter;
using ClientSocketGUI.Model;
using ClientSocketGUI.Properties;
using ClientSocketGUI.Reports.Presenter;
using ClientSocketGUI.Reports.View;
using ClientSocketGUI.Utils.LinePrinting;
using ClientSocketGUI.WebService;
using ClientSocketGUI.Windows;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using static Meteo.Tests.ClientSocketGUI.Gui;

namespace Meteo.Tests.ClientSocketGUI
{
    using Application = System.Windows.Forms.Application;

    /// <summary>
    /// Printing (jobs 6, 23-25, 28) through the report views and the line printer, and the flight
    /// documentation (jobs 26, 27) against the stand-in web archive.
    /// </summary>
    [TestClass]
    public class ReportsTests
    {
        /// <summary>
        /// Computed once when the class loads, from UTC. Taf is therefore valid from 06 today to 06
        /// tomorrow, and the same string is searched for in every report and form below.
        /// </summary>
        private static readonly string Day = DateTime.UtcNow.ToString("dd");
        private static readonly string NextDay = DateTime.UtcNow.AddDays(1).ToString("dd");
        private static readonly string Taf = $"TAF UNKL {Day}0500Z {Day}06/{NextDay}06 24005MPS 9999 BKN020=";

        private string _folder;
        private StandIns _servers;

        [TestInitialize]
        public void SetUp()
        {
            // The "N" format gives 32 hex digits with no dashes, so each test writes into a fresh
            // folder and leftovers from one run cannot satisfy another.
            _folder = Path.Combine(Path.GetTempPath(), "reports-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
            // Asserted verbatim as the first printed line of the blank preview.
            Settings.Default.MeteoOrganizationName = "АМСГ Красноярск";
            Settings.Default.RoolFolder = _folder;
        }

        [TestCleanup]
        public void TearDown()
        {
            // Null-conditional because only tests that call StartArchive create servers.
            _servers?.Stop();
            CloseAll();
            DefaultSettings();
            // Runs after the forms are closed and the settings are restored. Recursive delete
            // removes the line printer output and anything written under RoolFolder.
            Directory.Delete(_folder, true);
        }

        [TestMethod]
        public void PagePrinterGetsEveryLineOfTheMessage()
        {
            // As MessagePrintHelper prints on a page printer: one row per line, blank lines kept.
            var presenter = new PrintReportPresenter
            {
                DataSource = $"FCRA51 UNKL {Day}0500\n\n{Taf}".Split('\r', '\n').Select(x => new PrintDto { Line = x }).ToList()
            };

            // Splitting on '\r' and '\n' turns the "\n\n" into an empty PrintDto, so the blank
            // line survives and the expected Text keeps both newlines.
            IReport report = new PrintReportView(presenter.DataSource);

            Assert.AreEqual($"FCRA51 UNKL {Day}0500\n\n{Taf}", ((XtraReport)report).Text);
        }

        [TestMethod]
        public void LinePrinterGetsTheTextAsItIs()
        {
            var file = Path.Combine(_folder, "line.txt");
            // PrintToFile sends the output to PrintFileName instead of a device, which lets the
            // test compare the exact bytes written.
            var printer = new LPrinter { PrinterSettings = new PrinterSettings { PrintToFile = true, PrintFileName = file } };

            Assert.IsTrue(printer.Open("Messages"));
            printer.Print($"\nПРОГНОЗ\n{Taf}\n");
            printer.Close();

            // The leading and trailing newlines must come back unchanged, with nothing added
            // around the text.
            Assert.AreEqual($"\nПРОГНОЗ\n{Taf}\n", File.ReadAllText(file));
        }

        [TestMethod]
        public void LinePrinterThatCannotBeOpenedPrintsNothing()
        {
            // The "missing" subfolder is never created, so the output file cannot be opened. Open
            // is expected to return false and leave no file behind.
            var file = Path.Combine(_folder, "missing", "line.txt");
            var printer = new LPrinter { PrinterSettings = new PrinterSettings { PrintToFile = true, PrintFileName = file } };

            Assert.IsFalse(printer.Open("Messages"));
            Assert.IsFalse(File.Exists(file));
        }

        [TestMethod]
        public void BlankPreviewShowsOrganisationTimeAndLines()
        {
            // As MainWindow prints on the METEO blank: every editor line (with its line end),
            // previewed in a form.
            var lines = new[] { $"FCRA51 UNKL {Day}0500", Taf };
            // Joining with "\r\n" gives the editor two lines. Each of them becomes one
            // MeteoBlankDto holding a single PrintDto.
            var editor = new ScintillaNET.Scintilla { Text = string.Join("\r\n", lines) };
            var presenter = new MeteoBlankReportPresenter
            {
                DataSource = editor.Lines.Select(x => new MeteoBlankDto { Line = new List<PrintDto> { new PrintDto { Line = x.Text } } }).ToList()
            };
            var report = new MeteoBlankReportView(presenter.DataSource);
            var form = new Form();
            var preview = new ReportContainerView(report) { Dock = DockStyle.Fill };
            form.Controls.Add(preview);

            // Printed layout, as asserted: index 0 is the organisation name from settings, index 1
            // the date and time ending in " UTC", index 2 is not checked, and the message lines
            // follow from index 3.
            var text = ((XtraReport)preview.DocumentSource).Text.Split('\n');
            Assert.AreEqual("АМСГ Красноярск", text[0]);
            StringAssert.EndsWith(text[1], " UTC");
            // "MMMM" writes the month name of the current culture.
            StringAssert.StartsWith(text[1], DateTime.UtcNow.ToString("dd MMMM yyyy"));
            CollectionAssert.AreEqual(lines, text.Skip(3).ToArray());
        }

        [DataTestMethod]
        [DataRow("TAF UNKL {0}0500Z {0}06/{1}06 24005MPS 9999 BKN020=", "ПРОГНОЗ ПОГОДЫ ПО АЭРОДРОМУ UNKL (TAF)")]
        [DataRow("ПРОИЗВОЛЬНЫЙ ТЕКСТ", "СООБЩЕНИЕ")]
        public void TypeBlankCarriesTheCaptionOfTheType(string template, string caption)
        {
            // As MainWindow prints on the type's blank: the type from the text, the ICAO from its parser.
            var text = string.Format(template, Day, NextDay);
            // For the free-text row the template matches no type and gives MeteoType.None. No
            // parser is asked for, the ICAO stays empty, and the caption is the generic
            // "СООБЩЕНИЕ".
            var meteoType = MeteoTypeFabricMethods.GetMeteoTypeByTemplate(text);
            var icao = meteoType == global::AbstractParser.Enums.MeteoType.None ? string.Empty : MainWindowPresenter.GetParserByMeteoType(meteoType).Parse(text).IndexIcao;
            var presenter = new MeteoBlankReportPresenter
            {
                DataSource = new List<MeteoBlankDto> { new MeteoBlankDto { Line = new List<PrintDto> { new PrintDto { Line = text } }, Icao = icao, Type = meteoType } }
            };

            var control = new ReportContainerView(new MeteoTypeBlankReportView(presenter.DataSource)) { Dock = DockStyle.Fill };

            var printed = ((XtraReport)(IReport)control.DocumentSource).Text.Split('\n');
            Assert.AreEqual(caption, printed[1]);
            // "Дата: " is 6 characters and "dd.MM.yyyy" is 10, so Substring(0, 16) compares just
            // the date and ignores whatever follows it on that line.
            Assert.AreEqual($"Дата: {DateTime.UtcNow:dd.MM.yyyy}", printed[2].Substring(0, 16));
            // The message text is expected as the final printed line.
            Assert.AreEqual(text, printed.Last());
        }

        [TestMethod]
        public void FlightDocumentationIsIssuedWithTheAerodromeForecastsAndAMap()
        {
            // After this call the archive already holds the FCRA51 bulletin carrying Taf.
            StartArchive();
            var form = new VisualFlightRulesReportForm(new List<GametTemplate>(), true);
            form.Show();
            // FillForm also sets the validity to 06:00-24:00, which reappears as "Срок действия:
            // 06:00 - 24:00 UTC" in the report.
            FillForm(form, "ППП", "Красноярск - Норильск", "UNKL");

            Click(form, "btnRefreshForecasts");
            // Refreshing is asynchronous. PumpUntil keeps processing messages until the memo shows
            // the archived TAF, and fails with "no forecasts" if it never does.
            Assert.IsTrue(PumpUntil(() => Find<Control>(form, "memoReportText").Text.Contains(Taf)), "no forecasts");
            var maps = Find<CheckedListBox>(form, "chkListMaps");
            Click(form, "btnLoadMaps");
            Assert.IsTrue(PumpUntil(() => maps.Items.Count > 0), "no maps");
            // Only checked maps go into the report; the first one is later expected both in the
            // text and as the single picture.
            maps.SetItemChecked(0, true);
            Click(form, "btnCreateReport");

            var preview = WaitForPreview();
            var printed = ((XtraReport)preview.DocumentSource).Text;
            StringAssert.Contains(printed, "ПОЛЕТНАЯ ДОКУМЕНТАЦИЯ ДЛЯ ПОЛЕТОВ ПО ППП");
            StringAssert.Contains(printed, "Маршрут: Красноярск - Норильск");
            StringAssert.Contains(printed, "Срок действия: 06:00 - 24:00 UTC");
            StringAssert.Contains(printed, Taf);
            StringAssert.Contains(printed, "картографический материал:\n" + maps.Items[0]);
            // The report's single picture is a file path, and that file must exist on disk.
            Assert.IsTrue(File.Exists(((XtraReport)preview.DocumentSource).Pictures.Single()), "map not in the cache");
            // Creating the report also stores it in the archive as a final report, not a draft,
            // with the airport codes typed into the form.
            var stored = Reports().Single();
            Assert.IsFalse(stored.IsDraft);
            Assert.AreEqual("UNKL", stored.AirportCodes);
        }

        [TestMethod]
        public void DraftFromTheArchiveOpensAsStoredOrWithTheLatestForecasts()
        {
            StartArchive();
            var form = new VisualFlightRulesReportForm(new List<GametTemplate> { new GametTemplate { Name = "KRASNOYARSK", GametHeaders = new List<string> { "FARA51 UNKL" } } }, true);
            form.Show();
            FillForm(form, "ПВП", "Красноярск - Енисейск", "UNKL");
            // Checking the only subregion makes the draft store its header "FARA51 UNKL", asserted
            // below as GametSubregions.
            Find<CheckedListBox>(form, "chkListGametSubregions").SetItemChecked(0, true);
            Click(form, "btnRefreshForecasts");
            Assert.IsTrue(PumpUntil(() => Find<Control>(form, "memoReportText").Text.Contains(Taf)), "no forecasts");
            Click(form, "btnSaveDraft");
            // Saving is asynchronous, so the archive is polled until exactly one report exists.
            Assert.IsTrue(PumpUntil(() => Reports().Count == 1), "draft not saved");
            var id = Reports().Single().Id;

            // A newer forecast reaches the archive after the draft was saved.
            var newTaf = Taf.Replace("BKN020", "OVC005");
            // The same header at 0600 with OVC005 gives the archive a forecast newer than the one
            // saved in the draft.
            _servers.Receive($"FCRA51 UNKL {Day}0600\n{newTaf}");

            // Opened with false, the draft shows exactly the TAF saved with it, even though a
            // newer one now exists.
            var stored = new VisualFlightRulesReportForm(new List<GametTemplate>(), false) { DbReportItemId = id };
            stored.Show();
            Assert.IsTrue(PumpUntil(() => Find<Control>(stored, "txtRouteNameRus").Text == "Красноярск - Енисейск"), "draft not opened");
            Assert.AreEqual("FARA51 UNKL", Reports().Single().GametSubregions);
            Assert.AreEqual(Taf, Find<Control>(stored, "memoReportText").Text);

            // Opened with true, the same draft reloads its forecasts, so the newer TAF appears.
            var refreshed = new VisualFlightRulesReportForm(new List<GametTemplate>(), true) { DbReportItemId = id };
            refreshed.Show();
            Assert.IsTrue(PumpUntil(() => Find<Control>(refreshed, "memoReportText").Text.Contains(newTaf)), "forecasts not refreshed");
        }

        [TestMethod]
        public void FlightDocumentationWithAWrongTimeOrWithoutTheArchiveIsNotStored()
        {
            StartArchive();
            var form = new VisualFlightRulesReportForm(new List<GametTemplate>(), true);
            form.Show();
            FillForm(form, "ППП", "Красноярск - Норильск", "UNKL");
            // "25:00" is not a valid time. Saving must show a message box with the form title and
            // store nothing.
            Find<Control>(form, "txtValidityTo").Text = "25:00";

            Assert.AreEqual(global::ClientSocketGUI.Utils.Constants.FormTitle, MessageBoxCaption(() => Click(form, "btnSaveDraft")));
            Assert.AreEqual(0, Reports().Count);

            // With the archive stopped, creating the report must fail with an error caption and
            // open no preview form.
            _servers.Archive.Stop();
            Find<Control>(form, "txtValidityTo").Text = "12:00";
            Assert.AreEqual("Ошибка при сохранении полётной документации", MessageBoxCaption(() => Click(form, "btnCreateReport")));
            Assert.IsFalse(Application.OpenForms.Cast<Form>().Any(x => x.Controls.OfType<ReportContainerView>().Any()), "preview shown");
        }

        /// <summary>
        /// Caption of the message box the action shows; the box is closed from the message loop.
        /// </summary>
        private static string MessageBoxCaption(Action action)
        {
            // The timer ticks every 100 ms on the UI thread, including inside the modal loop of a
            // message box. That lets it record the caption and close the box, so a blocking
            // action() can return. PumpUntil then covers a box that appears after action()
            // returns. If no box ever opens, the unchecked PumpUntil result leaves caption null.
            string caption = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Message boxes are found by their type name among the open forms.
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name.Contains("MessageBox"));
                    if (box != null)
                    {
                        caption = box.Text;
                        box.Close();
                    }
                };
                timer.Start();
                action();
                PumpUntil(() => caption != null);
            }
            return caption;
        }

        private void StartArchive()
        {
            _servers = new StandIns(_folder);
            _servers.StartSwitch();
            // Points the program at the archive on the loopback address and the port it was given.
            Settings.Default.MapServerUrl = $"http://127.0.0.1:{_servers.Archive.Port}";
            // Seeds the archive with the first bulletin, so every flight documentation test starts
            // with Taf available.
            _servers.Receive($"FCRA51 UNKL {Day}0500\n{Taf}");
        }

        private static void FillForm(Form form, string reportType, string route, string airports)
        {
            var type = Find<ComboBox>(form, "cmbReportType");
            // FindStringExact returns -1 for unknown text, which would leave no report type
            // selected.
            type.SelectedIndex = type.FindStringExact(reportType);
            Find<Control>(form, "txtRouteNameRus").Text = route;
            Find<Control>(form, "txtAirportCodes").Text = airports;
            Find<Control>(form, "txtValidityFrom").Text = "06:00";
            Find<Control>(form, "txtValidityTo").Text = "24:00";
        }

        private static List<Meteo.Domain.Model.FlightRulesReport> Reports()
        {
            // Asks the archive for reports in a two-day window centred on now; Data is the
            // returned list.
            return Run(() => WebApIClientUtils.CreateWebApiClient()
                .GetFlightRulesReports(DateTime.UtcNow.AddDays(-1), DateTime.UtcNow.AddDays(1))).Data;
        }

        private static ReportContainerView WaitForPreview()
        {
            ReportContainerView preview = null;
            // Only the direct child controls of each open form are searched for a
            // ReportContainerView.
            Assert.IsTrue(PumpUntil(() => (preview = Application.OpenForms.Cast<Form>()
                .SelectMany(x => x.Controls.OfType<ReportContainerView>()).FirstOrDefault()) != null), "no preview");
            return preview;
        }
    }
}
