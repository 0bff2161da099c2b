/*
 * Reads and writes the program's local data files. The user list is JSON; the template lists,
 * query groups and stored messages are UTF-16 XML handled through XmlSerializeHelper; the AFTN
 * addresses are plain key=value lines. Paths of the fixed files are built once in the static
 * constructor, while messages live in MessagesFolder under the user data path.
 * SerializeMessageToXml creates each message file under a new name, UpdateMessageFile rewrites it
 * in place, and ClearOldFiles and LoadMessages prune that folder and read it back. When a fixed
 * file is missing, every loader except the user list loader throws IOException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using ClientSocketGUI.Extensions;
using ClientSocketGUI.Model;
using ClientSocketGUI.Properties;
using Meteo.Application;
using Meteo.Common.UnimasClient.Model;
using Newtonsoft.Json;
using NLog;

namespace ClientSocketGUI.Utils
{
	/// <summary>
	/// Обеспечивает сохранение и загрузку файлов, которые используются программой.
	/// </summary>
	public static class InputOutputFilesHelper
	{
		/// <summary>
		/// Full paths of the fixed data files, each combining RoolFolder with a file name from
		/// Settings.Default; they are fixed at first use of the class, so later changes to the
		/// settings do not move them.
		/// </summary>
		private static readonly string GametTemplatePath;
		private static readonly string SigmetTemplatePath;
		private static readonly string WarepStationIndexTemplatePath;
		private static readonly string ForecastGroupsPath;
		private static readonly string UserNotificationFilePath;
		private static readonly string VipTemplatesFilePath;
		private static readonly string WarepTemplatesFilePath;

		private static readonly string UsersFilePath;

		private static Logger _logger = LogManager.GetLogger("ioLogger");

		/// <summary>
		/// Shared by SerializeMessageToXml and UpdateMessageFile so that threads of this process
		/// never write message files at the same time; it does not guard against other processes.
		/// </summary>
		private static object locker = new object();


		static InputOutputFilesHelper()
		{
			GametTemplatePath = Path.Combine(Settings.Default.RoolFolder, Settings.Default.GametTemplatesFileName);
			SigmetTemplatePath = Path.Combine(Settings.Default.RoolFolder, Settings.Default.SigmetTemplatesFileName);
			WarepStationIndexTemplatePath = Path.Combine(Settings.Default.RoolFolder, Settings.Default.WarepStationIndexTemplatesFileName);
			ForecastGroupsPath = Path.Combine(Settings.Default.RoolFolder, Settings.Default.ForecastGroupsFileNane);
			UserNotificationFilePath = Path.Combine(Settings.Default.RoolFolder, Settings.Default.UserNotificationsListFileName);
			VipTemplatesFilePath = Path.Combine(Settings.Default.RoolFolder, Settings.Default.VipTemplatesFileName);
			WarepTemplatesFilePath = Path.Combine(Settings.Default.RoolFolder, Settings.Default.WarepTemplatesFileName);

			UsersFilePath = Path.Combine(Settings.Default.RoolFolder, Settings.Default.UsersListFile);
		}

		/// <summary>
		/// Unlike the other loaders, a missing file is not an error here: the empty list created
		/// above is returned instead.
		/// </summary>
		public static List<User> LoadUsersList()
		{
			var users = new List<User>();
			if (File.Exists(UsersFilePath))
			{
				using (var fs = new FileStream(UsersFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
				using (var tr = new StreamReader(fs, Encoding.Unicode))
				{
					// If the file's JSON is the literal null, Json.NET returns null, so callers
					// can receive null rather than an empty list.
					users = JsonConvert.DeserializeObject<List<User>>(tr.ReadToEnd());
				}
			}

			return users;
		}

		/// <summary>
		/// Throws IOException when the file is absent; otherwise the whole file is read as UTF-16
		/// text and deserialized as XML. The SIGMET and WAREP station index loaders below follow
		/// the same pattern with their own paths.
		/// </summary>
		public static List<GametTemplate> LoadGametTemplates()
		{
			var templates = new List<GametTemplate>();
			if (!File.Exists(GametTemplatePath))
			{
				throw new IOException("Файл списка адресов (GAMET) не найден.");
			}

			if (File.Exists(GametTemplatePath))
			{
				using (var fs = new FileStream(GametTemplatePath, FileMode.Open, FileAccess.Read, FileShare.Read))
				using (var tr = new StreamReader(fs, Encoding.Unicode))
				{
					templates = XmlSerializeHelper.Deserialize<List<GametTemplate>>(tr.ReadToEnd());
				}
			}

			return templates;
		}

		public static void SaveGametTemplates(List<GametTemplate> templates)
		{
			// FileMode.Create replaces any existing file, and FileShare.None makes a concurrent
			// open of the same file fail until the write finishes. The other Save methods use the
			// same mode.
			using (Stream stream = new FileStream(GametTemplatePath, FileMode.Create, FileAccess.Write, FileShare.None))
			{
				stream.Write(new StringBuilder(XmlSerializeHelper.Serialize(templates)), Encoding.Unicode);
			}
		}

		public static List<SigmetTemplate> LoadSigmetTemplates()
		{
			var templates = new List<SigmetTemplate>();
			if (!File.Exists(SigmetTemplatePath))
			{
				throw new IOException("Файл списка адресов (SIGMET) не найден.");
			}
			if (File.Exists(SigmetTemplatePath))
			{
				using (var fs = new FileStream(SigmetTemplatePath, FileMode.Open, FileAccess.Read, FileShare.Read))
				using (var tr = new StreamReader(fs, Encoding.Unicode))
				{
					templates = XmlSerializeHelper.Deserialize<List<SigmetTemplate>>(tr.ReadToEnd());
				}
			}

			return templates;
		}

		public static void SaveSigmetTemplates(List<SigmetTemplate> templates)
		{
			using (Stream stream = new FileStream(SigmetTemplatePath, FileMode.Create, FileAccess.Write, FileShare.None))
			{
				stream.Write(new StringBuilder(XmlSerializeHelper.Serialize(templates)), Encoding.Unicode);
			}
		}

		public static List<WarepStationIndexTemplate> LoadWarepStationIndexTemplates()
		{
			var templates = new List<WarepStationIndexTemplate>();
			if (!File.Exists(WarepStationIndexTemplatePath))
			{
				throw new IOException("Файл списка индексов WAREP не найден.");
			}

			if (File.Exists(WarepStationIndexTemplatePath))
			{
				using (var fs = new FileStream(WarepStationIndexTemplatePath, FileMode.Open, FileAccess.Read, FileShare.Read))
				using (var tr = new StreamReader(fs, Encoding.Unicode))
				{
					templates = XmlSerializeHelper.Deserialize<List<WarepStationIndexTemplate>>(tr.ReadToEnd());
				}
			}

			return templates;
		}

		public static void SaveWarepStationIndexTemplates(List<WarepStationIndexTemplate> templates)
		{
			using (Stream stream = new FileStream(WarepStationIndexTemplatePath, FileMode.Create, FileAccess.Write, FileShare.None))
			{
				stream.Write(new StringBuilder(XmlSerializeHelper.Serialize(templates)), Encoding.Unicode);
			}
		}

		/// <summary>
		/// The path is built on each call rather than taken from a field. This list has only a
		/// loader in this class.
		/// </summary>
		public static List<MsgTemplateDto2> LoadMessageTemplatesList()
		{
			var filePath = Path.Combine(Settings.Default.RoolFolder, Settings.Default.TemplatesListFile);
			if (!File.Exists(filePath))
			{
				throw new IOException("Отсутствует файл шаблонов. Обратитесь к системному администратору.");
			}

			List<MsgTemplateDto2> messageTemplates;
			using (Stream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
			using (var tr = new StreamReader(stream, Encoding.Unicode))
			{
				 messageTemplates = XmlSerializeHelper.Deserialize<List<MsgTemplateDto2>>(tr.ReadToEnd());
			}

			return messageTemplates;
		}

		/// <summary>
		/// Deletes message files older than StoreMsgsHours and returns the paths of the remaining
		/// small ones, newest first, together with a flag that is true if any delete failed. The
		/// folder scanned is the same one SerializeMessageToXml writes to, and the returned paths
		/// are in the form LoadMessages takes.
		/// </summary>
		public static Tuple<List<string>, bool> ClearOldFiles()
		{
			var deleteFailed = false;
			var keptFiles = new List<FileInfo>();
			var messageFiles = Directory.GetFiles(Path.Combine(UserStorageHelper.GetUserDataPath(), Settings.Default.MessagesFolder));
			foreach (var path in messageFiles)
			{
				var file = new FileInfo(path);
				var createTime = file.CreationTimeUtc;
				// Age is measured from creation time, not last write. For example, with
				// StoreMsgsHours of 48, a file created 50 hours ago is deleted, while one created
				// 30 hours ago is kept.
				if (DateTime.UtcNow - createTime > new TimeSpan(Settings.Default.StoreMsgsHours, 0, 0))
				{
					try
					{
						_logger.Trace("Try to delete message {0}", path);
						File.Delete(path);
					}
					catch (Exception e)
					{
						// A failed delete is only traced and flagged, so the remaining files are
						// still processed.
						System.Diagnostics.Trace.TraceError("Ошибка при удалении файла: " + path, e);
						deleteFailed = true;
					}
				}
				else if (file.Length <= 50 * 1024) // 50Kb
				{
					// Only files up to 51200 bytes are returned. A recent 60 KB file (61440 bytes)
					// is neither deleted nor listed, so it stays on disk but is not loaded.
					keptFiles.Add(file);
				}
			}

			return Tuple.Create(
				keptFiles.OrderByDescending(x => x.CreationTimeUtc).Select(x => x.FullName).ToList(),
				deleteFailed);
		}

		/// <summary>
		/// Returns messages in the order of the given paths and skips unreadable XML files. Paths
		/// that do not end in ".xml" (case-sensitive) are read with BinaryFormatter, and any
		/// exception from that branch propagates to the caller.
		/// </summary>
		public static List<Message> LoadMessages(List<string> files)
		{
			var messages = new List<Message>();
			_logger.Trace("Load messages (IO helper). Thread ID:{0}, is pool: {1}"
				, Thread.CurrentThread.GetHashCode()
				, Thread.CurrentThread.IsThreadPoolThread);

			foreach (var str in files)
			{
				Message message;
				if (str.EndsWith(".xml"))
				{
					using (Stream stream = new FileStream(str, FileMode.Open, FileAccess.Read, FileShare.Read))
					using (var tr = new StreamReader(stream, Encoding.Unicode))
					{
						var messageXml = tr.ReadToEnd();
						// An empty file would fail deserialization, so it is traced and skipped
						// without adding anything to the result.
						if (messageXml.Length == 0)
						{
							System.Diagnostics.Trace.TraceWarning("Message length is 0 and it cannot be loaded. Message: {0}", str);
							continue;
						}

						try
						{
							message = XmlSerializeHelper.Deserialize<Message>(messageXml);
						}
						catch (Exception e)
						{
							System.Diagnostics.Trace.TraceError("Error during deserializing of xml message: {0}.\r\n\r\nMessage: {1}", e, str);
							continue;
						}
					}
				}
				else // Legacy binary format.
				{
					var formatter = new BinaryFormatter();
					Stream stream = new FileStream(str, FileMode.Open, FileAccess.Read, FileShare.Read);
					message = (Message)formatter.Deserialize(stream);
					stream.Close();
				}

				messages.Add(message);
			}

			return messages;
		}

		/// <summary>
		/// Writes the message to a new file in the messages folder and returns its full path. The
		/// new path is stored in message.FilePath so that UpdateMessageFile can rewrite the same
		/// file later.
		/// </summary>
		public static string SerializeMessageToXml(Message message)
		{
			_logger.Trace("Serialize messageToXml. Thread ID:{0}, is pool: {1}"
				, Thread.CurrentThread.GetHashCode()
				, Thread.CurrentThread.IsThreadPoolThread);


			bool isSuccessfullyfinished = false;
			// Allows up to 20 attempts; after the last failure the method throws.
			int nn = 20;
			while (!isSuccessfullyfinished && nn > 0)
			{
				nn--;
				var unixTimestamp = (long)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalSeconds;
				// The name combines whole seconds since 1970 with the current millisecond, which
				// is not zero-padded. For example, 1000 seconds and 7 ms give Message_1000_7.xml,
				// so two saves in the same millisecond produce the same name.
				var filename = $"Message_{unixTimestamp}_{DateTime.UtcNow.Millisecond}.xml";

				var fullPath = Path.Combine(UserStorageHelper.GetUserDataPath(), Settings.Default.MessagesFolder, filename);
				try
				{
					lock (locker)
					{
						// FileMode.CreateNew throws if the name is already taken, which sends
						// control to the catch block for another attempt with a fresh timestamp.
						using (Stream stream = new FileStream(fullPath, FileMode.CreateNew, FileAccess.Write, FileShare.None))
						{
							// FullText is cleared before serializing, so the stored XML never
							// carries it. These fields are set on the caller's object even if this
							// attempt then fails.
							message.FilePath = fullPath;
							message.FullText = string.Empty;
							var xmlMessage = new StringBuilder(XmlSerializeHelper.Serialize(message));
							if (xmlMessage.Length == 0)
							{
								throw new Exception("Message length is 0 and it cannot be saved");
							}

							stream.Write(xmlMessage, Encoding.Unicode);
						}
					}

					isSuccessfullyfinished = true;
					return fullPath;
				}
				catch (Exception)
				{
					_logger.Trace("Attempt to save message was unsuccsessful");
					// Waits 0 to 9 ms, with the random generator seeded from the current second,
					// before building a new name.
					System.Threading.Thread.Sleep(new Random(DateTime.UtcNow.Second).Next(0, 10));
				}
			}

			throw new Exception("Message cannot be saved");
		}

		/// <summary>
		/// Overwrites the file at message.FilePath with the current state of the message, again
		/// with FullText cleared.
		/// </summary>
		public static void UpdateMessageFile(Message message)
		{
			_logger.Trace("Update message file (XML). Thread ID:{0}, is pool: {1}"
				, Thread.CurrentThread.GetHashCode()
				, Thread.CurrentThread.IsThreadPoolThread);

			// message.FilePath must also be set; opening the stream sits outside the try block, so
			// an invalid path throws to the caller instead of being logged.
			if (message == null)
			{
				throw new ArgumentException("Message to save not specified");
			}

			lock (locker)
			{
				// The file is cut to the new text only once that text is written, so a failed
				// serialization leaves the stored message as it was.
				using (Stream stream = new FileStream(message.FilePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None))
				{
					try
					{
						message.FullText = string.Empty;
						stream.Write(new StringBuilder(XmlSerializeHelper.Serialize(message)), Encoding.Unicode);
						// The XML is written from position 0 over the old content. Setting the
						// length to the write position removes the tail left when the new XML is
						// shorter than the old one.
						stream.SetLength(stream.Position);
					}
					catch (Exception e)
					{
						// Serialization and write errors are only logged; the caller is not told
						// that the update failed.
						_logger.Trace("File {0} cannot be updated. Error: {1}", message.FilePath, e);
					}
				}
			}
		}

		/// <summary>
		/// Builds the same path as ForecastGroupsPath, so it reads the file that SaveQueryGroups
		/// writes.
		/// </summary>
		public static List<Group> LoadQueryGroups()
		{
			var filePath = Path.Combine(Settings.Default.RoolFolder, Settings.Default.ForecastGroupsFileNane);
			if (!File.Exists(filePath))
			{
				throw new IOException("Файл с группами для запросов не найден.");
			}

			using (Stream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
			using (var tr = new StreamReader(stream, Encoding.Unicode))
			{
				return XmlSerializeHelper.Deserialize<List<Group>>(tr.ReadToEnd());
			}
		}

		public static void SaveQueryGroups(List<Group> groups)
		{
			using (Stream stream = new FileStream(ForecastGroupsPath, FileMode.Create, FileAccess.Write, FileShare.None))
			{
				stream.Write(new StringBuilder(XmlSerializeHelper.Serialize(groups)), Encoding.Unicode);
			}
		}

		/// <summary>
		/// Each line is split on '=' into Key and Name, and the list is sorted by Name. Ids 0 to
		/// n-1 are then assigned in that sorted order.
		/// </summary>
		public static List<AftnAddress> LoadAftnAddresses()
		{
			// The path depends on the process working directory, not on RoolFolder, and
			// File.ReadAllLines uses its default encoding rather than UTF-16.
			var filePath = Path.Combine(Environment.CurrentDirectory, "address");
			if (!File.Exists(filePath))
			{
				throw new IOException("Файл со списком адресов AFTN (ГА) не найден.");
			}

			var listAddresses = File.ReadAllLines(filePath);

			var lst = new List<AftnAddress>();

			foreach (var item in listAddresses)
			{
				// Each line needs at least one '='; any text after a second '=' is not kept in
				// Name.
				var split = item.Split('=');
				lst.Add(new AftnAddress { Key = split[0], Name = split[1] });
			}

			// For example, the lines "B=Zeta" and "A=Alpha" come out as Alpha with Id 0 and Zeta
			// with Id 1.
			lst = lst.OrderBy(x => x.Name).ToList();
			int cnt = 0;
			lst.ForEach(x => x.Id = cnt++);

			return lst;
		}

		/// <summary>
		/// Throws IOException when the VIP template file is absent, then deserializes the UTF-16
		/// XML it contains.
		/// </summary>
		public static List<VipTemplate> LoadVipTemplates()
		{
			if (!File.Exists(VipTemplatesFilePath))
			{
				throw new IOException("Файл с шаблонами VIP сообщений не найден.");
			}

			using (var fs = new FileStream(VipTemplatesFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
			using (var tr = new StreamReader(fs, Encoding.Unicode))
			{
				return XmlSerializeHelper.Deserialize<List<VipTemplate>>(tr.ReadToEnd());
			}
		}

		public static void SaveVipTemplates(List<VipTemplate> vipTemplates)
		{
			using (Stream stream = new FileStream(VipTemplatesFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
			{
				stream.Write(new StringBuilder(XmlSerializeHelper.Serialize(vipTemplates)), Encoding.Unicode);
			}
		}

		/// <summary>
		/// Same pattern as the VIP loader, applied to the WAREP template file.
		/// </summary>
		public static List<WarepTemplate> LoadWarepTemplates()
		{
			if (!File.Exists(WarepTemplatesFilePath))
			{
				throw new IOException("Файл с шаблонами WAREP сообщений не найден.");
			}

			var templates = new List<WarepTemplate>();
			using (var fs = new FileStream(WarepTemplatesFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
			using (var tr = new StreamReader(fs, Encoding.Unicode))
			{
				templates = XmlSerializeHelper.Deserialize<List<WarepTemplate>>(tr.ReadToEnd());
			}

			return templates;
		}

		public static void SaveWarepTemplates(List<WarepTemplate> warepTemplates)
		{
			using (Stream stream = new FileStream(WarepTemplatesFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
			{
				stream.Write(new StringBuilder(XmlSerializeHelper.Serialize(warepTemplates)), Encoding.Unicode);
			}
		}

		/// <summary>
		/// Throws IOException when the reminder settings file is absent, otherwise returns the
		/// deserialized notifications.
		/// </summary>
		public static List<UserNotification> LoadUserNotifications()
		{
			if (!File.Exists(UserNotificationFilePath))
			{
				throw new IOException("Файл настроек напоминаний не найден.");
			}

			var userNotifications = new List<UserNotification>();
			using (var fs = new FileStream(UserNotificationFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
			using (var tr = new StreamReader(fs, Encoding.Unicode))
			{
				userNotifications = XmlSerializeHelper.Deserialize<List<UserNotification>>(tr.ReadToEnd());
			}

			return userNotifications;
		}

		/// <summary>
		/// Replaces the whole notification file with the given list, the same way the other Save
		/// methods replace theirs.
		/// </summary>
		public static void SaveUserNotifications(List<UserNotification> userNotifications)
		{
			using (Stream stream = new FileStream(UserNotificationFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
			{
				stream.Write(new StringBuilder(XmlSerializeHelper.Serialize(userNotifications)), Encoding.Unicode);
			}
		}
	}
}
