using System.Linq;
using ClientSocketGUI.Model;
using ClientSocketGUI.Utils;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Edits the GAMET regions (name, FIR and the GAMET headings of the region) and saves them to
    /// the GametTemplates file; the query panel reloads its regions when this window closes.
    /// </summary>
    public partial class GametIndexesGridWindow : ListEditWindow<GametTemplate>
    {
        public GametIndexesGridWindow()
            : base("файла районов GAMET", InputOutputFilesHelper.LoadGametTemplates, InputOutputFilesHelper.SaveGametTemplates)
        {
            InitializeComponent();
        }

        protected override bool IsValid => !string.IsNullOrWhiteSpace(txtName.Text);

        protected override void ShowItem(GametTemplate template)
        {
            txtName.Text = template?.Name ?? string.Empty;
            txtFirName.Text = template?.FirName ?? string.Empty;
            // A heading holds a space ("FARA51 UNKL"), so headings are edited separated by ";".
            txtGametHeaders.Text = template?.GametHeaders == null ? string.Empty : string.Join("; ", template.GametHeaders);
        }

        protected override void FillItem(GametTemplate template)
        {
            template.Name = txtName.Text.Trim();
            template.FirName = txtFirName.Text.Trim();
            template.GametHeaders = SplitList(txtGametHeaders.Text);
        }

        protected override GametTemplate CreateItem()
        {
            return new GametTemplate { Id = Items.Any() ? Items.Max(x => x.Id) + 1 : 1 };
        }
    }
}
