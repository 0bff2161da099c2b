using ClientSocketGUI.Model;
using ClientSocketGUI.Utils;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Edits the WAREP rules: a received message whose text matches a rule's regular expression is
    /// marked WAREP. Saving writes the WarepTemplates file; the main window reloads it when this
    /// window closes.
    /// </summary>
    public partial class WarepMessagesConfWindow : ListEditWindow<WarepTemplate>
    {
        public WarepMessagesConfWindow()
            : base("файла шаблонов WAREP-сообщений", InputOutputFilesHelper.LoadWarepTemplates, InputOutputFilesHelper.SaveWarepTemplates)
        {
            InitializeComponent();
        }

        // A rule needs a name and an expression.
        protected override bool IsValid => !string.IsNullOrWhiteSpace(txtName.Text) && !string.IsNullOrWhiteSpace(txtExpression.Text);

        protected override void ShowItem(WarepTemplate template)
        {
            txtName.Text = template?.Name ?? string.Empty;
            txtExpression.Text = template?.Expression ?? string.Empty;
        }

        protected override void FillItem(WarepTemplate template)
        {
            template.Name = txtName.Text.Trim();
            template.Expression = txtExpression.Text.Trim();
        }
    }
}
