using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ClientSocketGUI.Extensions;
using ClientSocketGUI.Model;
using ClientSocketGUI.UserControls;
using ClientSocketGUI.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Edits one message template (.tpl): its name, the name its sent texts are saved under, the
    /// template text and the fields (options) inside it. Saving writes the .tpl file into the
    /// templates folder and closes the window with OK.
    /// </summary>
    public partial class Template : XtraForm
    {
        private TemplateOption _selectedOption;

        public Template()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new template placed under the category with the given Id.
        /// </summary>
        public Template(int parentId) : this()
        {
            EditableObject.ParentId = parentId;
        }

        /// <summary>
        /// The templates list entry. A new template has no FileName until it is saved.
        /// </summary>
        public MsgTemplateDto2 EditableObject { get; set; } = new MsgTemplateDto2 { MsgTemplate = new MsgTemplate() };

        /// <summary>
        /// Writes EditableObject.MsgTemplate as UTF-16 XML to RoolFolder\TemplatesFolder\fileName.
        /// </summary>
        public void SerializeTemplate(string fileName)
        {
            var path = Path.Combine(Properties.Settings.Default.RoolFolder, Properties.Settings.Default.TemplatesFolder, fileName);
            using (Stream stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                stream.Write(new StringBuilder(XmlSerializeHelper.Serialize(EditableObject.MsgTemplate)), Encoding.Unicode);
            }
        }

        private void Template_Load(object sender, EventArgs e)
        {
            var template = EditableObject.MsgTemplate;
            txtName.Text = template.Name;
            txtFilenameToSaveMsg.Text = template.FilenameToSaveMsg;
            templateRichTextBox.Text = template.Template;
            RefreshGrid();
            if (_selectedOption == null)
            {
                ShowOption(new TemplateOption());
            }
        }

        private void RefreshGrid()
        {
            gridControl1.DataSource = null;
            gridControl1.DataSource = EditableObject.MsgTemplate.TemplateOptions;
            RefreshControlsEnabled();
        }

        private void RefreshControlsEnabled()
        {
            btnSave.Enabled = !string.IsNullOrWhiteSpace(txtName.Text);
            btnApplyOption.Enabled = _selectedOption != null;
            btnRemoveOption.Enabled = _selectedOption != null;
        }

        private void editor_TextChanged(object sender, EventArgs e)
        {
            RefreshControlsEnabled();
        }

        private void templateRichTextBox_SelectionChanged(object sender, EventArgs e)
        {
            // Selecting the placeholder of a field gives the field's position and length.
            if (templateRichTextBox.SelectionLength > 0)
            {
                spinPosition.EditValue = templateRichTextBox.SelectionStart;
                spinItemLength.EditValue = templateRichTextBox.SelectionLength;
            }
        }

        private void gridView1_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            _selectedOption = e.Row as TemplateOption;
            ShowOption(_selectedOption ?? new TemplateOption());
        }

        /// <summary>
        /// Puts the option into the field editors; a new option gives their defaults.
        /// </summary>
        private void ShowOption(TemplateOption option)
        {
            spinPosition.EditValue = option.Position;
            spinItemLength.EditValue = option.ItemLength;
            chkIsDate.Checked = option.IsDate;
            txtDateFormatString.Text = option.DateFormatString ?? string.Empty;
            chkAllowChanges.Checked = option.AllowChanges;
            txtOptions.Text = option.Options == null ? string.Empty : string.Join("; ", option.Options);
            txtAvailableDays.Text = string.Join("; ", option.AvailableDays);
            txtAvailableHours.Text = string.Join("; ", option.AvailableHours);
            txtAvailableMinutes.Text = string.Join("; ", option.AvailableMinutes);
            spinChangeDay.EditValue = option.ChangeDay;
            spinChangeHour.EditValue = option.ChangeHour;
            spinChangeMinute.EditValue = option.ChangeMinute;
            chkNearestBiggerDay.Checked = option.NearestBiggerDay;
            chkNearestBiggerHour.Checked = option.NearestBiggerHour;
            chkNearestBiggerMinute.Checked = option.NearestBiggerMinute;
            RefreshControlsEnabled();
        }

        /// <summary>
        /// Copies the field editors into the option. Returns false, leaving the option as it was,
        /// when the field does not lie inside the template text.
        /// </summary>
        private bool FillOption(TemplateOption option)
        {
            var text = templateRichTextBox.Text;
            var position = Convert.ToInt32(spinPosition.EditValue);
            var length = Convert.ToInt32(spinItemLength.EditValue);
            if (length <= 0 || position + length > text.Length)
            {
                TopMostMessageBox.Show("Поле должно лежать внутри текста шаблона.", "Некорректное значение");
                return false;
            }

            option.Position = position;
            option.ItemLength = length;
            option.IsDate = chkIsDate.Checked;
            option.DateFormatString = txtDateFormatString.Text.Trim();
            option.AllowChanges = chkAllowChanges.Checked;
            option.Options = txtOptions.Text.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
            // A field needs a value to put into the text; by default it keeps its placeholder.
            if (!option.Options.Any())
            {
                option.Options.Add(text.Substring(position, length));
            }
            option.AvailableDays = SplitNumbers(txtAvailableDays.Text);
            option.AvailableHours = SplitNumbers(txtAvailableHours.Text);
            option.AvailableMinutes = SplitNumbers(txtAvailableMinutes.Text);
            option.ChangeDay = Convert.ToInt32(spinChangeDay.EditValue);
            option.ChangeHour = Convert.ToInt32(spinChangeHour.EditValue);
            option.ChangeMinute = Convert.ToInt32(spinChangeMinute.EditValue);
            option.NearestBiggerDay = chkNearestBiggerDay.Checked;
            option.NearestBiggerHour = chkNearestBiggerHour.Checked;
            option.NearestBiggerMinute = chkNearestBiggerMinute.Checked;
            return true;
        }

        /// <summary>
        /// "0; 6; 12" gives [0, 6, 12]; entries that are not numbers are left out.
        /// </summary>
        private static List<int> SplitNumbers(string text)
        {
            return text.Split(';').Select(x => int.TryParse(x.Trim(), out var number) ? (int?)number : null)
                .Where(x => x != null).Select(x => x.Value).ToList();
        }

        private void btnAddOption_Click(object sender, EventArgs e)
        {
            var option = new TemplateOption();
            if (FillOption(option))
            {
                EditableObject.MsgTemplate.TemplateOptions.Add(option);
                RefreshGrid();
            }
        }

        private void btnApplyOption_Click(object sender, EventArgs e)
        {
            if (FillOption(_selectedOption))
            {
                RefreshGrid();
            }
        }

        private void btnRemoveOption_Click(object sender, EventArgs e)
        {
            EditableObject.MsgTemplate.TemplateOptions.Remove(_selectedOption);
            RefreshGrid();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var template = EditableObject.MsgTemplate;
            var name = txtName.Text.Trim();
            // A new template is saved as "<name>.tpl", the file name the templates list gives it.
            var fileName = EditableObject.FileName ?? new FileInfo(name + ".tpl").Name;
            if (EditableObject.FileName == null &&
                File.Exists(Path.Combine(Properties.Settings.Default.RoolFolder, Properties.Settings.Default.TemplatesFolder, fileName)))
            {
                TopMostMessageBox.Show("Файл с таким именем уже существует", "Ошибка сохранения", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            template.Name = name;
            template.FilenameToSaveMsg = txtFilenameToSaveMsg.Text.Trim();
            template.Template = templateRichTextBox.Text;
            SerializeTemplate(fileName);
            EditableObject.FileName = fileName;
            EditableObject.TemplateName = name;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
