using ClientSocketGUI.Model;
using ClientSocketGUI.Utils;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Edits the SIGMET index replacements (name, replaced index, replacement value) and saves them
    /// to the SigmetTemplates file.
    /// </summary>
    public partial class SigmetIndexesConfWindow : ListEditWindow<SigmetTemplate>
    {
        public SigmetIndexesConfWindow()
            : base("файла замен индексов SIGMET", InputOutputFilesHelper.LoadSigmetTemplates, InputOutputFilesHelper.SaveSigmetTemplates)
        {
            InitializeComponent();
        }

        // A replacement needs the index it replaces.
        protected override bool IsValid => !string.IsNullOrWhiteSpace(txtReplacedIndex.Text);

        protected override void ShowItem(SigmetTemplate template)
        {
            txtName.Text = template?.Name ?? string.Empty;
            txtReplacedIndex.Text = template?.ReplacedIndex ?? string.Empty;
            txtReplaceValue.Text = template?.ReplaceValue ?? string.Empty;
        }

        protected override void FillItem(SigmetTemplate template)
        {
            template.Name = txtName.Text.Trim();
            template.ReplacedIndex = txtReplacedIndex.Text.Trim();
            template.ReplaceValue = txtReplaceValue.Text.Trim();
        }
    }
}
