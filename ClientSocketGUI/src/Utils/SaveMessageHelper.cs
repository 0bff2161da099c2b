/*
 * Saves a message editor's text as a file under the user data path, in a sent or unsent templates
 * folder named by settings; both entry points share one writer that skips empty text.
 */
using System.IO;
using System.Windows.Forms;

namespace ClientSocketGUI.Utils
{
	using ClientSocketGUI.Properties;
	using ClientSocketGUI.UserControls;

	public static class SaveMessageHelper
	{
		public static void SaveSentMessage(MessageEditUserControl control)
		{
			string fileName = control.EditableObject.FilenameToSaveMsg;
			var filePath = Path.Combine(UserStorageHelper.GetUserDataPath(), Settings.Default.SavedTemplateMsgsFolder, fileName);

			SaveMessage(control, filePath);
		}

		public static void SaveUnsentMessage(MessageEditUserControl control, bool isForcedSaving = false)
		{
			string fileName = control.EditableObject.FilenameToSaveMsg;
			var filePath = Path.Combine(UserStorageHelper.GetUserDataPath(), Settings.Default.SavedTemplateUnsentMsgsFolder, fileName);
			// Unsent text is saved only if the setting is on or the caller forces it.
			if (Settings.Default.IsSaveUnsentMessage | isForcedSaving)
			{
				SaveMessage(control, filePath);
			}
		}

		private static void SaveMessage(MessageEditUserControl control, string filePath)
		{
			// Empty text leaves any existing file and the changed flag as they are.
			if (string.IsNullOrEmpty(control.RichTextEdit.Text))
			{
				return;
			}

			if (File.Exists(filePath))
			{
				File.Delete(filePath);
			}

			File.WriteAllText(filePath, control.RichTextEdit.Text);

			control.IsMessageChanged = false;
		}
	}
}
