using System;
using DevExpress.XtraEditors;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Asks for a template file name when a template is copied or renamed.
    /// </summary>
    public partial class CopyTemplateNameWindow : XtraForm
    {
        public CopyTemplateNameWindow(string initialName)
        {
            InitializeComponent();
            txtTemplateName.Text = initialName;
        }

        /// <summary>
        /// The name confirmed with OK, trimmed; an empty string when the window was cancelled.
        /// </summary>
        public string TemplateName { get; private set; } = string.Empty;

        private void btnOk_Click(object sender, EventArgs e)
        {
            TemplateName = txtTemplateName.Text.Trim();
        }
    }
}
