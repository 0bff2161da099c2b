using System;
using ClientSocketGUI.Model;
using ClientSocketGUI.Utils;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Edits the VIP rules: a received message whose text matches a rule's regular expression is
    /// marked VIP and plays the rule's sound. Saving writes the VipTemplates file; the main window
    /// reloads it when this window closes.
    /// </summary>
    public partial class VipMessagesConfWindow : ListEditWindow<VipTemplate>
    {
        public VipMessagesConfWindow()
            : base("файла шаблонов VIP-сообщений", InputOutputFilesHelper.LoadVipTemplates, InputOutputFilesHelper.SaveVipTemplates)
        {
            InitializeComponent();
        }

        // A rule needs a name and an expression.
        protected override bool IsValid => !string.IsNullOrWhiteSpace(txtName.Text) && !string.IsNullOrWhiteSpace(txtExpression.Text);

        protected override void ShowItem(VipTemplate template)
        {
            txtName.Text = template?.Name ?? string.Empty;
            txtExpression.Text = template?.Expression ?? string.Empty;
            txtSoundFilePath.Text = template?.SoundFilePath ?? string.Empty;
        }

        protected override void FillItem(VipTemplate template)
        {
            template.Name = txtName.Text.Trim();
            template.Expression = txtExpression.Text.Trim();
            template.SoundFilePath = txtSoundFilePath.Text.Trim();
        }

        private void btnSelectSound_Click(object sender, EventArgs e)
        {
            var path = SoundFileOpenDialog.ShowDialog();
            if (path.Length > 0)
            {
                txtSoundFilePath.Text = path;
            }
        }
    }
}
