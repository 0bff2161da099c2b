using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using ClientSocketGUI.MainForm.Presenter;
using ClientSocketGUI.MainForm.View;
using ClientSocketGUI.Properties;
using ClientSocketGUI.UserControls;
using ClientSocketGUI.Utils;
using DevExpress.XtraEditors;
using Microsoft.VisualBasic.ApplicationServices;

namespace ClientSocketGUI
{
    public partial class MainWindow : XtraForm, ClientSocketGUI.MainForm.View.IMainWindow
    {
        void ClientSocketGUI.MainForm.View.IMainWindow.Activate()
        {
            base.Activate();
        }
    }
}

namespace ClientSocketGUI
{
    internal class Program : WindowsFormsApplicationBase
    {
        private IMainWindowPresenter _presenter;

        private static Program _instance;

        private Program()
        {
            EnableVisualStyles = true;
            IsSingleInstance = true;
        }

        public static void Restart()
        {
            _instance.IsSingleInstance = false;
            System.Windows.Forms.Application.Restart();
        }

        [STAThread]
        private static void Main(string[] args)
        {
            var processName = Process.GetCurrentProcess().ProcessName;
            // After Restart the previous process may still be closing, so it is given a few seconds.
            for (var i = 0; i < 50 && Process.GetProcessesByName(processName).Length > 1; i++) {
                Thread.Sleep(100);
            }
            if (Process.GetProcessesByName(processName).Length > 1) {
                TopMostMessageBox.Show("Приложение уже запущено.");
                return;
            }
            SetupCommonErrorHandling();
            _instance = new Program();
            _instance.SetupLocalization().HandleCopyRequiredFiles().UpgradeSettings().Run(args);
        }

        private Program SetupLocalization()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru-RU");
            return this;
        }

        private static void SetupCommonErrorHandling()
        {
            System.Windows.Forms.Application.ThreadException += LogThreadException;
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
        }

        private Program UpgradeSettings()
        {
            if (!Settings.Default.UpgradeRequired) {
                return this;
            }
            Settings.Default.Upgrade();
            Settings.Default.UpgradeRequired = false;
            Settings.Default.Save();
            return this;
        }

        private static void LogThreadException(object sender, ThreadExceptionEventArgs t)
        {
            Trace.TraceError(t.Exception.ToString());
        }

        private Program HandleCopyRequiredFiles()
        {
            try {
                CopyRequiredFiles();
            } catch (DirectoryNotFoundException ex) {
                Trace.TraceError(string.Concat("Ошибка при поиске директории с файлами, необходимыми для работы приложения: ", ex.Message));
                TopMostMessageBox.Show("Произошла ошибка при поиске файлов, необходимых для работы приложения. ", Constants.FormTitle);
                Environment.Exit(1);
            } catch (Exception ex) {
                Trace.TraceError(string.Format("Ошибка при копировании файлов, необходимых для работы приложения: {0}", ex));
                TopMostMessageBox.Show("Произошла ошибка при поиске файлов, необходимых для работы приложения. Приложение может работать с ошибками. Рекомендуется обратиться к системному администратору.", Constants.FormTitle);
            }
            return this;
        }

        private static void CopyRequiredFiles()
        {
            string messagesPath;
            string savedTemplateMsgsPath;
            string savedTemplateUnsentMsgsPath;
            string mapsCachePath;
            string oldBarLayoutPath;
            string newBarLayoutPath;
            string currentDirectory;
            string commonConfigurationPath;
            string layoutConfigurationPath;
            if (!Directory.Exists(Settings.Default.RoolFolder)) {
                throw new DirectoryNotFoundException(string.Concat("Папка ", Settings.Default.RoolFolder, " не существует. Продолжение работы приложения невозможно."));
            }
            messagesPath = Path.Combine(UserStorageHelper.GetUserDataPath(), Settings.Default.MessagesFolder);
            savedTemplateMsgsPath = Path.Combine(UserStorageHelper.GetUserDataPath(), Settings.Default.SavedTemplateMsgsFolder);
            savedTemplateUnsentMsgsPath = Path.Combine(UserStorageHelper.GetUserDataPath(), Settings.Default.SavedTemplateUnsentMsgsFolder);
            mapsCachePath = Path.Combine(Settings.Default.RoolFolder, Settings.Default.MapsCacheDirectory);
            currentDirectory = Environment.CurrentDirectory;
            commonConfigurationPath = ConfigurationStorageHelper.GetCommonConfigurationPath();
            layoutConfigurationPath = ConfigurationStorageHelper.GetLayoutConfigurationPath();
            if (!Directory.Exists(messagesPath)) {
                Directory.CreateDirectory(messagesPath);
            }
            if (!Directory.Exists(savedTemplateMsgsPath)) {
                Directory.CreateDirectory(savedTemplateMsgsPath);
            }
            if (!Directory.Exists(savedTemplateUnsentMsgsPath)) {
                Directory.CreateDirectory(savedTemplateUnsentMsgsPath);
            }
            if (!Directory.Exists(mapsCachePath)) {
                Directory.CreateDirectory(mapsCachePath);
            }
            if (!Directory.Exists(commonConfigurationPath)) {
                Directory.CreateDirectory(commonConfigurationPath);
            }
            if (!Directory.Exists(layoutConfigurationPath)) {
                Directory.CreateDirectory(layoutConfigurationPath);
            }
            oldBarLayoutPath = Path.Combine(Settings.Default.RoolFolder, Settings.Default.BarLayoutFile);
            newBarLayoutPath = Path.Combine(ConfigurationStorageHelper.GetLayoutConfigurationPath(), Settings.Default.BarLayoutFile);
            if (!File.Exists(oldBarLayoutPath) || File.Exists(newBarLayoutPath)) {
                if (File.Exists(oldBarLayoutPath) && File.Exists(newBarLayoutPath)) {
                    File.Delete(oldBarLayoutPath);
                }
            } else {
                File.Move(oldBarLayoutPath, newBarLayoutPath);
            }
            FileInfo fileInfo = new FileInfo(Path.Combine(currentDirectory, Settings.Default.GametTemplatesFileName));
            if (!File.Exists(Path.Combine(Settings.Default.RoolFolder, fileInfo.Name))) {
                File.Copy(fileInfo.FullName, Path.Combine(Settings.Default.RoolFolder, fileInfo.Name));
            }
            FileInfo fileInfo1 = new FileInfo(Path.Combine(currentDirectory, Settings.Default.ForecastGroupsFileNane));
            if (!File.Exists(Path.Combine(Settings.Default.RoolFolder, fileInfo1.Name))) {
                File.Copy(fileInfo1.FullName, Path.Combine(Settings.Default.RoolFolder, fileInfo1.Name));
            }
            FileInfo fileInfo2 = new FileInfo(Path.Combine(currentDirectory, Settings.Default.SigmetTemplatesFileName));
            if (!File.Exists(Path.Combine(Settings.Default.RoolFolder, fileInfo2.Name))) {
                File.Copy(fileInfo2.FullName, Path.Combine(Settings.Default.RoolFolder, fileInfo2.Name));
            }
            FileInfo fileInfo3 = new FileInfo(Path.Combine(currentDirectory, Settings.Default.UserNotificationsListFileName));
            if (!File.Exists(Path.Combine(Settings.Default.RoolFolder, fileInfo3.Name))) {
                File.Copy(fileInfo3.FullName, Path.Combine(Settings.Default.RoolFolder, fileInfo3.Name));
            }
            FileInfo fileInfo4 = new FileInfo(Path.Combine(currentDirectory, Settings.Default.VipTemplatesFileName));
            if (!File.Exists(Path.Combine(Settings.Default.RoolFolder, Settings.Default.VipTemplatesFileName)) && Directory.Exists(Settings.Default.RoolFolder)) {
                try {
                    File.Copy(fileInfo4.FullName, Path.Combine(Settings.Default.RoolFolder, fileInfo4.Name));
                } catch (Exception exception) {
                    Trace.TraceError(string.Format("File with templates of VIP messages cannot be copied. {0}", exception));
                }
            }
            FileInfo fileInfo5 = new FileInfo(Path.Combine(currentDirectory, Settings.Default.WarepTemplatesFileName));
            if (!File.Exists(Path.Combine(Settings.Default.RoolFolder, Settings.Default.WarepTemplatesFileName)) && Directory.Exists(Settings.Default.RoolFolder)) {
                try {
                    File.Copy(fileInfo5.FullName, Path.Combine(Settings.Default.RoolFolder, fileInfo5.Name));
                } catch (Exception exception) {
                    Trace.TraceError(string.Format("File with templates of WAREP messages cannot be copied. {0}", exception));
                }
            }
            FileInfo fileInfo6 = new FileInfo(Path.Combine(currentDirectory, Settings.Default.WarepStationIndexTemplatesFileName));
            if (!File.Exists(Path.Combine(Settings.Default.RoolFolder, fileInfo6.Name))) {
                File.Copy(fileInfo6.FullName, Path.Combine(Settings.Default.RoolFolder, fileInfo6.Name));
            }
            FileInfo fileInfo7 = new FileInfo(Path.Combine(currentDirectory, Settings.Default.TemplatesListFile));
            if (!File.Exists(Path.Combine(Settings.Default.RoolFolder, Settings.Default.TemplatesListFile)) && Directory.Exists(Settings.Default.RoolFolder)) {
                try {
                    File.Copy(fileInfo7.FullName, Path.Combine(Settings.Default.RoolFolder, fileInfo7.Name));
                } catch (Exception exception) {
                    Trace.TraceError(string.Format("File with order of templates cannot be copied. {0}", exception));
                }
            }
            if (string.IsNullOrEmpty(Settings.Default.MsgSoundFile) || !File.Exists(Settings.Default.MsgSoundFile)) {
                Settings.Default.MsgSoundFile = Path.Combine(Environment.CurrentDirectory, "Sound", "Windows Message Nudge.wav");
            }
            if (Directory.Exists(Settings.Default.RoolFolder) && !Directory.Exists(Path.Combine(Settings.Default.RoolFolder, Settings.Default.TemplatesFolder))) {
                try {
                    Directory.CreateDirectory(Path.Combine(Settings.Default.RoolFolder, Settings.Default.TemplatesFolder));
                } catch (Exception exception) {
                    Trace.TraceError(string.Format("Templates directory cannot be created (or default templates cannot be copied). {0}", exception));
                }
            }
            DirectoryInfo directoryInfo = new DirectoryInfo(Path.Combine(Settings.Default.RoolFolder, Settings.Default.TemplatesFolder));
            if (!directoryInfo.GetFiles("*", SearchOption.TopDirectoryOnly).Any(x => x.Extension == ".tpl")) {
                DirectoryInfo directoryInfo1 = new DirectoryInfo(Path.Combine(Environment.CurrentDirectory, Settings.Default.TemplatesFolder));
                var fileInfos = directoryInfo1.GetFiles("*", SearchOption.TopDirectoryOnly).Where(x => x.Extension == ".tpl").ToList();
                foreach (FileInfo templateFile in fileInfos) {
                    File.Copy(templateFile.FullName, Path.Combine(Settings.Default.RoolFolder, Settings.Default.TemplatesFolder, templateFile.Name));
                }
            }
        }

        /// <summary>
        /// The main window is built here, after the required files are in place, because its
        /// reminder service reads its file as the window is made.
        /// </summary>
        private void Run(string[] args)
        {
            MainWindow mainWindow = new MainWindow();
            _presenter = new DelayMainFormPresenter(new MainWindowPresenter(mainWindow));
            mainWindow.Presenter = _presenter;
            _presenter.Run();
        }
    }
}

namespace ClientSocketGUI.Properties
{
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new ResourceManager("ClientSocketGUI.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
    }
}
