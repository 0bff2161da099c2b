using ClientSocketGUI.Utils;
using Meteo.Application;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Edits the WAREP station index replacements and saves them to the WarepStationIndexTemplates
    /// file; the main window hands them to the WAREP parser when this window closes.
    /// </summary>
    public partial class WarepStationIndexesConfWindow : ListEditWindow<WarepStationIndexTemplate>
    {
        public WarepStationIndexesConfWindow()
            : base("файла списка замен индексов WAREP", InputOutputFilesHelper.LoadWarepStationIndexTemplates, InputOutputFilesHelper.SaveWarepStationIndexTemplates)
        {
            InitializeComponent();
        }

        // The station index is a number.
        protected override bool IsValid => int.TryParse(txtStationIndex.Text.Trim(), out _);

        protected override void ShowItem(WarepStationIndexTemplate template)
        {
            txtStationIndex.Text = template?.StationIndex.ToString() ?? string.Empty;
            txtStationName.Text = template?.StationName ?? string.Empty;
            txtName.Text = template?.Name ?? string.Empty;
        }

        protected override void FillItem(WarepStationIndexTemplate template)
        {
            template.StationIndex = int.Parse(txtStationIndex.Text.Trim());
            template.StationName = txtStationName.Text.Trim();
            template.Name = txtName.Text.Trim();
        }
    }
}
