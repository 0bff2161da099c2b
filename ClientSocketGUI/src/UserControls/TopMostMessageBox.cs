using System.Drawing;
using System.Windows.Forms;

namespace ClientSocketGUI.UserControls
{
    /// <summary>
    /// A message box shown above every window, also when called from a pool or timer thread: its
    /// owner is a hidden top-most form made for the call.
    /// </summary>
    public static class TopMostMessageBox
    {
        public static DialogResult Show(string text) => Show(text, string.Empty);

        public static DialogResult Show(string text, string caption) => Show(text, caption, MessageBoxButtons.OK);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) =>
            Show(text, caption, buttons, MessageBoxIcon.None);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (var topMostForm = new Form
                                     {
                                         Size = new Size(1, 1),
                                         StartPosition = FormStartPosition.Manual,
                                         Location = new Point(-100, -100),
                                         ShowInTaskbar = false,
                                         FormBorderStyle = FormBorderStyle.None,
                                         TopMost = true
                                     })
            {
                topMostForm.Show();
                return MessageBox.Show(topMostForm, text, caption, buttons, icon);
            }
        }
    }
}
