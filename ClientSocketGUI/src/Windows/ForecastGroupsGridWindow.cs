using System.Linq;
using ClientSocketGUI.Model;
using ClientSocketGUI.Utils;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Edits the query groups (addresses, message types and text to search for) and saves them to
    /// the ForecastGroups file; the query panel reloads its groups when this window closes.
    /// </summary>
    public partial class ForecastGroupsGridWindow : ListEditWindow<Group>
    {
        public ForecastGroupsGridWindow()
            : base("файла групп для запросов", InputOutputFilesHelper.LoadQueryGroups, InputOutputFilesHelper.SaveQueryGroups)
        {
            InitializeComponent();
        }

        protected override bool IsValid => !string.IsNullOrWhiteSpace(txtName.Text);

        protected override void ShowItem(Group group)
        {
            txtName.Text = group?.Name ?? string.Empty;
            txtAddressList.Text = group?.AddressStr ?? string.Empty;
            txtTypeList.Text = group?.TypeStr ?? string.Empty;
            txtText.Text = group?.Text ?? string.Empty;
        }

        protected override void FillItem(Group group)
        {
            group.Name = txtName.Text.Trim();
            group.AddressList = SplitList(txtAddressList.Text);
            group.TypeList = SplitList(txtTypeList.Text);
            group.Text = txtText.Text.Trim();
        }

        protected override Group CreateItem()
        {
            return new Group { Id = Items.Any() ? Items.Max(x => x.Id) + 1 : 1 };
        }
    }
}
