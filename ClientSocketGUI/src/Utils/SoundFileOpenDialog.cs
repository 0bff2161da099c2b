/*
 * Shows an open-file dialog for choosing a notification sound and returns the chosen path. It
 * returns an empty string when the user cancels, when the name has no extension, or when the
 * extension is not mp3, wma or wav.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ClientSocketGUI.UserControls;

namespace ClientSocketGUI.Utils
{
    public static class SoundFileOpenDialog
    {
        public static string ShowDialog()
        {
            var fileDialog = new OpenFileDialog();

            // Set the file dialog to filter for sound files. 
            fileDialog.InitialDirectory = Path.Combine(Environment.CurrentDirectory, "Sound");
            fileDialog.Filter =
                "mp3 files (*.mp3)|*.mp3|wma files (*.wma)|*.wma|wav files (*.wav)|*.wav|All Sound Types|*.mp3;*.wma;*.wav;";
            // FilterIndex is 1-based, so 4 selects the combined "All Sound Types" entry.
            fileDialog.FilterIndex = 4;
            fileDialog.RestoreDirectory = true;

            // Show the dialog and get result.
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                var index = fileDialog.FileName.LastIndexOf('.');
                // A name without a dot has no extension and is rejected without a warning.
                if (index == -1)
                    return string.Empty;

                var extension = fileDialog.FileName.Substring(index + 1, fileDialog.FileName.Length - index - 1);

                // Case is ignored, so "Alarm.MP3" passes. Any other extension is traced, shown in
                // a message box and yields an empty string.
                if (extension.ToLower() != "mp3" && extension.ToLower() != "wma" && extension.ToLower() != "wav")
                {
                    Trace.TraceWarning("Попытка выбрать файл неподходящего формата для звукового уведомления.");
                    TopMostMessageBox.Show("Попытка выбрать файл неподходящего формата для звукового уведомления.", Constants.FormTitle);
                    return string.Empty;
                }

                return fileDialog.FileName;
            }

            return string.Empty;
        }
    }
}
