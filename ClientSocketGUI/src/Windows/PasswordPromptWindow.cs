using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Asks for the administrator password.
    /// </summary>
    public partial class PasswordPromptWindow : XtraForm
    {
        public PasswordPromptWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the prompt modally and returns the typed password with the dialog result (OK or
        /// Cancel).
        /// </summary>
        public Tuple<string, DialogResult> ShowModal()
        {
            var result = ShowDialog();
            return Tuple.Create(txtPassword.Text, result);
        }
    }
}
