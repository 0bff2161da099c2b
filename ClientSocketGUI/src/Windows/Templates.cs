/*
 * Loads the template entries (categories and templates) from an XML list file under the root
 * folder and attaches each .tpl file's body from the templates folder. It then shows them in a
 * tree built from Id and ParentId. Handlers act on _selectedTemplate, which focus changes set, and
 * change the in-memory TemplatesList. SaveTemplateList writes that list back and reloads
 * everything through InitData, so most actions end in a full reload from disk. Before each rebind
 * the tree's view state is saved and afterwards restored, and sibling positions are re-applied
 * from each entry's Order value.
 */
using ClientSocketGUI.Extensions;
using ClientSocketGUI.Model;
using ClientSocketGUI.UserControls;
using ClientSocketGUI.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ClientSocketGUI.Windows
{
    public partial class Templates : XtraForm
    {
        public Templates()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Record behind the focused node, or null when no node is focused; RefreshControlsEnabled
        /// derives every button state from it.
        /// </summary>
        private MsgTemplateDto2 _selectedTemplate;
        /// <summary>
        /// Created in Load before any data is bound, because RefreshTemplatesTree, SaveTemplateList
        /// and EditTemplate call SaveState or LoadState on it.
        /// </summary>
        private TreeListViewState _treeListViewState;
        /// <summary>
        /// Flat list bound to the tree; nesting comes only from ParentId pointing at another
        /// entry's Id. InitData replaces the whole instance on each reload.
        /// </summary>
        private List<MsgTemplateDto2> TemplatesList { get; set; } = new List<MsgTemplateDto2>();
        private void Templates_Load(object sender, EventArgs e)
        {
            // Must run before InitData, since InitData reaches RefreshTemplatesTree, which saves
            // state once a data source is bound.
            this._treeListViewState = new TreeListViewState(this.treeTemplates);
            this.InitData();
        }

        private void InitData()
        {
            // If either the list file or the templates folder is missing, a message is shown and
            // the form closes without loading anything.
            string plsFile = System.IO.Path.Combine(Properties.Settings.Default.RoolFolder, Properties.Settings.Default.TemplatesListFile);
            if (!File.Exists(plsFile))
            {
                TopMostMessageBox.Show("Редактирование списка шаблонов невозможно, т.к. отсутствует файл шаблонов. Обратитесь к системному администратору.", "Редактирование шаблонов невозможно");
                this.Close();
                return;
            }
            if (!Directory.Exists(Path.Combine(Properties.Settings.Default.RoolFolder, Properties.Settings.Default.TemplatesFolder)))
            {
                TopMostMessageBox.Show("Редактирование шаблонов невозможно, т.к. директория шаблонов не существует. Обратитесь к системному администратору.", "Редактирование шаблонов невозможно");
                this.Close();
                return;
            }
            // Read as UTF-16 (Encoding.Unicode), the same encoding SaveTemplateList writes with.
            using (Stream plsStream = new FileStream(plsFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (StreamReader plsReader = new StreamReader(plsStream, Encoding.Unicode))
            {                
                var plsString = plsReader.ReadToEnd();
                // The list file holds entries with no template bodies; LoadFiles fills MsgTemplate
                // from the .tpl files.
                var templatesList = XmlSerializeHelper.Deserialize<List<MsgTemplateDto2>>(plsString);
                TemplatesList = templatesList;
            }
            LoadFiles();
            BringToFront();

        }
        /// <summary>
        /// Attaches each top-level file whose extension is exactly ".tpl" (case-sensitive, so
        /// ".TPL" is skipped) to the entry with the same bare file name. A file with no matching
        /// entry is appended under parent 1. If listing the folder fails, only the buttons are
        /// refreshed and the tree is not rebound.
        /// </summary>
        private void LoadFiles()
        {
            DirectoryInfo d = new DirectoryInfo(Path.Combine(Properties.Settings.Default.RoolFolder, Properties.Settings.Default.TemplatesFolder));
            List<string> tplFiles;
            try
            {
                tplFiles = d.GetFiles("*", SearchOption.TopDirectoryOnly).Where(x => x.Extension == ".tpl").Select(x => x.FullName).ToList();
            }
            catch (Exception)
            {
                RefreshControlsEnabled();
                return;
            }
            foreach (var file in tplFiles)
            {
                MsgTemplate template;
                using (FileStream tplStream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (StreamReader tplReader = new StreamReader(tplStream, Encoding.Unicode))
                {
                    try
                    {
                        var tplString = tplReader.ReadToEnd();
                        template = XmlSerializeHelper.Deserialize<MsgTemplate>(tplString);
                    }
                    catch (Exception exc)
                    {
                        // A file that cannot be read or deserialized is reported and skipped; its
                        // entry, if any, keeps no template.
                        TopMostMessageBox.Show("Ошибка при чтении файла " + file, Constants.FormTitle);
                        Trace.TraceWarning("Ошибка при чтении файла {1}. Error: {0}.", exc, file);
                        continue;
                    }
                }
                // The list stores names without a directory, so the full path is reduced before
                // matching.
                var fName = new FileInfo(file).Name;
                if (TemplatesList.FirstOrDefault(x => x.FileName == fName) != null)
                {
                    TemplatesList.First(x => x.FileName == fName).MsgTemplate = template;
                }
                else
                {
                    AddTemplateToList(fName, template);
                }
            }
            RefreshTemplatesTree();
        }
        /// <summary>
        /// Order and Id are one above the maximum over the whole list, not per parent. An empty
        /// list gives Order 1 and Id 2; Ids 2 and 5 give 6. A null parentId places the entry under
        /// Id 1. An empty template text marks the entry as a category.
        /// </summary>
        private void AddTemplateToList(string fName, MsgTemplate template, int? parentId = null)
        {
            int order = TemplatesList.Any() ? TemplatesList.Max(x => x.Order) + 1 : 1;
            int id = TemplatesList.Any() ? TemplatesList.Max(x => x.Id) + 1 : 2;
            TemplatesList.Add(new MsgTemplateDto2
            {
                MsgTemplate = template,
                FileName = fName,
                ParentId = parentId ?? 1,
                Order = order,
                Id = id,
                IsCategory = template.Template.Length == 0
            });
        }
        /// <summary>
        /// Refuses to save while any entry's ParentId equals the Id of an entry that has a template
        /// loaded, because a template may not be a parent. Otherwise it clears every MsgTemplate so
        /// bodies stay only in their .tpl files, overwrites the list file, and calls InitData to
        /// reattach bodies from disk.
        /// </summary>
        private void SaveTemplateList()
        {
            if ((this.treeTemplates.DataSource != null))
            {
                _treeListViewState.SaveState();
            }
            // Cast to int? so Contains can be compared with the nullable ParentId.
            var templateIDs = TemplatesList.Where(x => x.MsgTemplate != null).Select(x => x.Id).Cast<int?>();
            var validCheck = TemplatesList.Any(x => templateIDs.Contains(x.ParentId));
            if (validCheck)
            {
                if (validCheck)
                {
                    TopMostMessageBox.Show("Шаблон не может быть родительским элементом.", "Некорректное значение");
                }
                return;
            }
            // After this line no entry has a body in memory until InitData reloads them.
            TemplatesList.ForEach(x => x.MsgTemplate = null);
            using (Stream plsStream = new FileStream(
                System.IO.Path.Combine(Properties.Settings.Default.RoolFolder, Properties.Settings.Default.TemplatesListFile), 
                    FileMode.Create, FileAccess.Write, FileShare.None))
            {
                plsStream.Write(new StringBuilder(XmlSerializeHelper.Serialize(TemplatesList)), Encoding.Unicode);
            }
            
            InitData();
            RefreshControlsEnabled();
        }
        /// <summary>
        /// Moves each given node to the index stored in its Order column. Descendants are not
        /// touched here; their nodes are positioned when their parent expands. ToList takes a
        /// snapshot because SetNodeIndex reorders the collection being iterated.
        /// </summary>
        private void UpdateNodesPositions(IEnumerable<TreeListNode> nodes)
        {
            //first pass sets positions relatively parent node
            foreach (var node in nodes.ToList())
            {
                node.TreeList.SetNodeIndex(node, Convert.ToInt32(node.GetValue("Order")));
            }
            //second pass resolves effect caused by TreeList code inside SetNodeIndex method 
            //which is proceed correct at last, because at final state index set is only one method which swaps TreeList nodes
            foreach (var node in nodes.ToList())
            {
                node.TreeList.SetNodeIndex(node, Convert.ToInt32(node.GetValue("Order")));
            }
        }

        /// <summary>
        /// Template actions need an entry with a loaded template. Category removal needs a category
        /// with no template, and adding or renaming a category also needs a non-empty name in the
        /// text box.
        /// </summary>
        private void RefreshControlsEnabled()
        {
            barBtnTemplateEdit.Enabled = _selectedTemplate != null && _selectedTemplate.MsgTemplate != null;
            barBtnTemplateCopy.Enabled = _selectedTemplate != null && _selectedTemplate.MsgTemplate != null;
            barBtnTemplateRename.Enabled = _selectedTemplate != null && _selectedTemplate.MsgTemplate != null;
            barBtnTemplateRemove.Enabled = _selectedTemplate != null && _selectedTemplate.MsgTemplate != null;
            btnAddNode.Enabled = !string.IsNullOrEmpty(txtNewCategoryName.Text);
            btnRemoveNode.Enabled = _selectedTemplate != null && _selectedTemplate.IsCategory && _selectedTemplate.MsgTemplate == null;
            btnRenameCategory.Enabled = _selectedTemplate != null && _selectedTemplate.IsCategory && _selectedTemplate.MsgTemplate == null && !string.IsNullOrEmpty(txtNewCategoryName.Text);
        }
        /// <summary>
        /// Rebinding to null and then to the same list makes the tree re-read an instance that was
        /// changed in place. Expansion state is restored before root nodes are re-sorted by Order,
        /// and EndUpdate sits in finally so drawing resumes even if binding throws.
        /// </summary>
        private void RefreshTemplatesTree(bool isUpdateNodesPositions = true)
        {
            if ((this.treeTemplates.DataSource != null))
            {
                _treeListViewState.SaveState();
            }

            treeTemplates.BeginUpdate();
            try
            {
                treeTemplates.DataSource = null;
                treeTemplates.DataSource = TemplatesList;
                treeTemplates.ForceInitialize();
                _treeListViewState?.LoadState();
                if (isUpdateNodesPositions)
                {
                    UpdateNodesPositions(treeTemplates.Nodes);
                }
            }
            finally
            {
                treeTemplates.EndUpdate();
            }
        }
        private void treeTemplates_AfterDragNode(object sender, NodeEventArgs e)
        {
            // Siblings are renumbered first so that the saved list keeps the order produced by the
            // drop.
            SaveNewRecordPosition(e);
            SaveTemplateList();
        }
        /// <summary>
        /// Writes 0-based positions into Order for the dragged node's siblings, or for the root
        /// nodes when it has no parent. For three siblings the values are 0, 1 and 2; other levels
        /// keep their values.
        /// </summary>
        private void SaveNewRecordPosition(NodeEventArgs e)
        {
            var nodes = (e.Node.ParentNode == null ? e.Node.TreeList.Nodes : e.Node.ParentNode.Nodes).ToList();
            for (int i = 0; i < nodes.Count; i++)
            {
                nodes[i].SetValue("Order", i);
            }
        }
        private void treeTemplates_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Cleared first so a category or a null record never shows the previous template's
            // text.
            templatePreviewTextBox.Clear();
            _selectedTemplate = (MsgTemplateDto2)((TreeList)sender).GetDataRecordByNode(e.Node);
            if (_selectedTemplate == null)
                return;
            // Root entries with no template, and categories, put their name into the category box
            // for renaming; other entries show their template text in the preview.
            if (((_selectedTemplate.ParentId == null || _selectedTemplate.ParentId == 0) && _selectedTemplate.MsgTemplate == null) || _selectedTemplate.IsCategory)
            {
                txtNewCategoryName.Text = _selectedTemplate.FileName;
            }
            else
            {
                templatePreviewTextBox.Text = _selectedTemplate.MsgTemplate?.Template;
            }
            RefreshControlsEnabled();
        }

        private void btnAddNode_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtNewCategoryName.Text))
            {
                return;
            }

            // With no root entries the new category gets order 1. With root
            // orders 1 and 4 the new category gets 5. ParentId null places it at the root.
            var order = TemplatesList.Where(x => x.ParentId == null || x.ParentId == 0).Select(x => x.Order).DefaultIfEmpty(0).Max() + 1;
            var id = TemplatesList.Any() ? TemplatesList.Max(x => x.Id) + 1 : 2;
            // The new category exists only in memory until Save or another action that calls
            // SaveTemplateList.
            TemplatesList.Add(new MsgTemplateDto2 { ParentId = null, MsgTemplate = null, FileName = txtNewCategoryName.Text, Order = order, Id = id, IsCategory = true});
            RefreshTemplatesTree(true);
        }

        private void txtNewCategoryName_TextChanged(object sender, EventArgs e)
        {
            RefreshControlsEnabled();
        }

        /// <summary>
        /// Looks up the focused entry's node by Id and refuses when it has child nodes. Removal
        /// changes only the in-memory list; the list file is unchanged until the next save.
        /// </summary>
        private void btnRemoveNode_Click(object sender, EventArgs e)
        {
            var findTemplateNode = treeTemplates.FindNodeByFieldValue("Id", _selectedTemplate.Id);
            if(findTemplateNode.Nodes.Any())
            {
                TopMostMessageBox.Show("Нельзя удалять категорию, в которой есть шаблоны сообщений.", "Категория не пуста");
                return;
            }
            TemplatesList.Remove(_selectedTemplate);
            RefreshTemplatesTree(true);
        }

        /// <summary>
        /// Renames in memory only; an empty box leaves the name as it was, but the tree is still
        /// rebound.
        /// </summary>
        private void btnRenameCategory_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtNewCategoryName.Text))
            {
                _selectedTemplate.FileName = txtNewCategoryName.Text;
            }
            RefreshTemplatesTree(true);
        }

        /// <summary>
        /// Opens the editor, passing the focused entry's Id when there is one. The edited object is
        /// captured in Closing because that is the point where the dialog hands it back.
        /// </summary>
        private void barBtnTemplateAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var newTemplateForm = _selectedTemplate != null ? new Template(_selectedTemplate.Id) : new Template();
            MsgTemplateDto2 templateWrapper = null;
            newTemplateForm.Closing += (o, args) =>
            {
                templateWrapper = ((Template)o).EditableObject;
            };
            // A cancelled editor adds nothing.
            if (newTemplateForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The list name is the template Name plus ".tpl"; FileInfo.Name drops any directory
            // part of that text.
            var fName = new FileInfo(templateWrapper.MsgTemplate.Name + ".tpl").Name;
            // The editor's ParentId is passed, so a null value places the template under Id 1.
            AddTemplateToList(fName, templateWrapper.MsgTemplate, templateWrapper.ParentId);
            SaveTemplateList();
        }
        private void treeListDoubleClick(object sender, MouseEventArgs e)
        {
            EditTemplate();
        }
        private void barBtnTemplateEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EditTemplate();
        }
        /// <summary>
        /// Opens the editor for the focused template only. After the dialog closes, whatever its
        /// result, the view state is saved and the list is rebuilt from disk, so the tree shows
        /// what the files now hold.
        /// </summary>
        private void EditTemplate()
        {            
            Template editTemplateForm = new Template { EditableObject = _selectedTemplate };
            // Categories, and entries without a template, open no editor.
            if (_selectedTemplate?.MsgTemplate == null || _selectedTemplate.IsCategory) 
            {
                return;
            }

            editTemplateForm.ShowDialog();            
            _treeListViewState.SaveState();
            TemplatesList.Clear();
            this.InitData();
            RefreshTemplatesTree(true);
            RefreshControlsEnabled();
        }

        private void barBtnTemplateCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The name offered by default is "Copy - " followed by the source file name; an empty
            // answer cancels.
            var copyTplForm = new CopyTemplateNameWindow("Copy - " + _selectedTemplate.FileName);
            copyTplForm.ShowDialog();
            var tplName = copyTplForm.TemplateName;
            if (tplName.Length == 0)
            {
                return;
            }
            // ".tpl" is appended unless the name already ends with it, compared case-sensitively.
            // For example, "Greeting" becomes "Greeting.tpl".
            var fName = new FileInfo(tplName ?? "").Name;
            if (!tplName.EndsWith(".tpl", StringComparison.Ordinal))
            {
                fName = new FileInfo(tplName + ".tpl").Name;
            }
            // File names must be unique in the list, so a copy that reuses a name is rejected.
            if (TemplatesList.Any(t => t.FileName == fName))
            {
                MessageBox.Show("Файл с таким именем уже существует", "Ошибка копирования", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var order = TemplatesList.Where(x => x.ParentId == null || x.ParentId == 0).Select(x => x.Order).DefaultIfEmpty(0).Max() + 1;
            var id = TemplatesList.Max(x => x.Id) + 1;
            var copiedTemplate = new MsgTemplateDto2 
            { 
                FileName = fName, 
                ParentId = _selectedTemplate.ParentId, 
                Id = id, 
                Order = order, 
                MsgTemplate = new MsgTemplate 
                { 
                    Name = fName.Substring(0, fName.Length - 4),
                    Template = _selectedTemplate.MsgTemplate.Template,
                    TemplateOptions = _selectedTemplate.MsgTemplate.TemplateOptions

                },
                IsCategory = _selectedTemplate.IsCategory
            };
            var newRecord = new Template { EditableObject = copiedTemplate };
            // The .tpl file is written before the list entry exists. AddTemplateToList then
            // creates the entry with its own Id and Order.
            newRecord.SerializeTemplate(copiedTemplate.FileName);
            AddTemplateToList(fName, copiedTemplate.MsgTemplate, copiedTemplate.ParentId);
            SaveTemplateList();
            RefreshTemplatesTree();
            RefreshControlsEnabled();
        }

        private void barBtnTemplateRename_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Applies the same naming rules as copying, with the current file name offered as the
            // default.
            var copyTplForm = new CopyTemplateNameWindow(_selectedTemplate.FileName);
            copyTplForm.ShowDialog();
            var tplName = copyTplForm.TemplateName;
            if (tplName.Length == 0)
            {
                return;
            }
            var fName = new FileInfo(tplName ?? "").Name;
            if (!tplName.EndsWith(".tpl", StringComparison.Ordinal))
            {
                fName = new FileInfo(tplName + ".tpl").Name;
            }
            if (TemplatesList.Any(t => t.FileName == fName))
            {
                MessageBox.Show("Файл с таким именем уже существует", "Ошибка переименования", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string sourceFileName = Path.Combine(Properties.Settings.Default.RoolFolder, Properties.Settings.Default.TemplatesFolder, _selectedTemplate.FileName);
            string destFileName = Path.Combine(Properties.Settings.Default.RoolFolder, Properties.Settings.Default.TemplatesFolder, fName);
            // If the source file is missing, nothing is renamed and the list is not saved.
            if (File.Exists(sourceFileName))
            {
                File.Move(sourceFileName, destFileName);
            }
            else
            {
                return;
            }
            // The entry is found again by Id so the same record that is saved gets the new file
            // name.
            var findTemplate = TemplatesList.FirstOrDefault(template => template.Id == _selectedTemplate.Id);
            if (findTemplate != null) findTemplate.FileName = fName;
            SaveTemplateList();
        }

        private void barBtnTemplateRemove_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A "No" answer returns before any change. A "Yes" answer deletes the file when it
            // exists and then drops the entry even if the file was already gone.
            if(TopMostMessageBox.Show("Удалить шаблон " + _selectedTemplate?.FileName + "?", "Удаление шаблона", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string fileName = Path.Combine(Properties.Settings.Default.RoolFolder, Properties.Settings.Default.TemplatesFolder, _selectedTemplate.FileName);
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
            }
            else
            {
                return;
            }
            TemplatesList.Remove(_selectedTemplate);
            // Clearing the selection makes RefreshControlsEnabled disable all template buttons
            // until another node is focused.
            _selectedTemplate = null;
            SaveTemplateList();
            this.InitData();
            RefreshControlsEnabled();
        }

        private void barBtnSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveTemplateList();
        }

        private void barBtnClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        private void TreeTemplatesOnAfterExpand(object sender, NodeEventArgs e)
        {
            // Children take their Order positions only when their parent is expanded, because
            // RefreshTemplatesTree re-sorts only root nodes.
            UpdateNodesPositions(e.Node.Nodes);
        }
    }
}
