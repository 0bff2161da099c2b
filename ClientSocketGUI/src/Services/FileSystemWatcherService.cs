/*
 * Turns message files dropped into a folder into MessageSend events: each file is read as text in
 * the configured codepage, handed to subscribers, then deleted. RegisterWatcher starts watching
 * for newly created *.dat files and queues a one-time sweep of files already there, so both paths
 * end in SendMessage and run on background threads rather than the caller's. UnregisterWatcher
 * only stops events and must follow RegisterWatcher, where the watcher is created.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using ClientSocketGUI.Properties;

namespace ClientSocketGUI.Services
{
    public class FileSystemWatcherService
    {
        private readonly string _folderPath;
        private FileSystemWatcher _watcher;

        public FileSystemWatcherService(string folderPath)
        {
            _folderPath = folderPath;
        }

        public event Action<string> MessageSend;

        public void RegisterWatcher()
        {
            _watcher = new FileSystemWatcher {Path = _folderPath};
            _watcher.NotifyFilter = NotifyFilters.LastAccess | NotifyFilters.LastWrite | NotifyFilters.FileName;

            //Регистрация только для файлов с расширением сообщений *.dat
            _watcher.Filter = "*.dat"; //или "" для всех файлов

            //Регистрация событий.
            _watcher.Created += WatcherOnCreated;

            //Запуск слежения
            _watcher.EnableRaisingEvents = true;

            ThreadPool.QueueUserWorkItem(x => SendExistingMessages());
        }

        public void UnregisterWatcher()
        {
            _watcher.EnableRaisingEvents = false;
        }

        private void WatcherOnCreated(object sender, FileSystemEventArgs fileSystemEventArgs)
        {
            // The settings check applies only to new files; the startup sweep sends existing files
            // regardless of it.
            if (!Settings.Default.IsObserveMessageFolder) return;
            SendMessage(fileSystemEventArgs.FullPath);
        }

        private void SendMessage(string fullPath)
        {
            // Waits 1.5 s so a file still being written when Created fires can be finished; if it
            // is still locked, the IOException path drops it and leaves it on disk.
            Thread.Sleep(1500);
            string text;
            try
            {
                text = File.ReadAllText(fullPath, System.Text.Encoding.GetEncoding(Properties.Settings.Default.ObserveMessageCodepage));
            }
            catch (IOException)
            {
                return;
            }
            // Subscribers get the text before deletion; if Delete fails, the file stays and is
            // sent again by the next startup sweep.
            OnMessageSend(text);
            try
            {
                File.Delete(fullPath);
            }
            catch (IOException)
            {
            }
        }

        private void SendExistingMessages()
        {
            var directoryInfo = new DirectoryInfo(_folderPath);
            // Unlike the watcher's *.dat filter, the sweep also takes .txt files, and the
            // extension match is case-sensitive.
            var files = directoryInfo.GetFiles().Where(file => file.Extension == ".txt" || file.Extension == ".dat");

            foreach (var file in files)
            {
                SendMessage(file.FullName);
            }
        }

        protected virtual void OnMessageSend(string text)
        {
            MessageSend?.Invoke(text);
        }
    }
}
