using DevExpress.XtraEditors;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Shows a message before it is printed. The text may be corrected here; the caller prints
    /// MessageText after OK.
    /// </summary>
    public partial class ConfirmPrintWindow : XtraForm
    {
        public ConfirmPrintWindow()
        {
            InitializeComponent();
            Text = Utils.Constants.FormTitle;
        }

        /// <summary>
        /// The text to print, with "\n" line ends.
        /// </summary>
        public string MessageText
        {
            get => msgRichTextBox.Text;
            set => msgRichTextBox.Text = value;
        }
    }
}
