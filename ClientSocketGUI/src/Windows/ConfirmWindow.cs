using DevExpress.XtraEditors;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Asks the operator to confirm sending a message. A duplicate found in the archive is shown
    /// beside it.
    /// </summary>
    public partial class ConfirmWindow : XtraForm
    {
        public ConfirmWindow(string messageText, string warningText)
            : this(messageText, warningText, null)
        {
        }

        public ConfirmWindow(string messageText, string warningText, string dbDuplicateText)
        {
            InitializeComponent();
            Text = Utils.Constants.FormTitle;
            msgRichTextBox.Text = messageText?.Replace("\r\r\n", "\n");
            labelWarning.Text = warningText;
            labelWarning.Visible = !string.IsNullOrEmpty(warningText);

            // Without a duplicate the message box takes the whole width.
            var hasDuplicate = !string.IsNullOrEmpty(dbDuplicateText);
            labelDuplicate.Visible = hasDuplicate;
            duplicateRichTextBox.Visible = hasDuplicate;
            duplicateRichTextBox.Text = dbDuplicateText?.Replace("\r\r\n", "\n");
            if (!hasDuplicate)
            {
                msgRichTextBox.Width = duplicateRichTextBox.Right - msgRichTextBox.Left;
            }
        }

        /// <summary>
        /// Whether the operator asked to print the message on the blank of its type after sending.
        /// </summary>
        public bool PrintMessageOnBlank()
        {
            return chkPrintOnBlank.Checked;
        }
    }
}
