using DevExpress.XtraEditors;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Shows a GAMET message beside its decoded text.
    /// </summary>
    public partial class ParsedGametMessageWindow : XtraForm
    {
        public ParsedGametMessageWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The message as received.
        /// </summary>
        public string OriginalText
        {
            get => originalTextBox.Text;
            set => originalTextBox.Text = value?.Replace("\r\r\n", "\n");
        }

        /// <summary>
        /// The decoded text, or the error line when decoding failed.
        /// </summary>
        public string ParsedText
        {
            get => parsedTextBox.Text;
            set => parsedTextBox.Text = value;
        }
    }
}
