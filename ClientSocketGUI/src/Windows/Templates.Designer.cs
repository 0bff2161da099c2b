namespace ClientSocketGUI.Windows
{
    partial class Templates
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Templates));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.templatePreviewTextBox = new System.Windows.Forms.RichTextBox();
            this.btnRenameCategory = new DevExpress.XtraEditors.SimpleButton();
            this.txtNewCategoryName = new DevExpress.XtraEditors.TextEdit();
            this.btnRemoveNode = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddNode = new DevExpress.XtraEditors.SimpleButton();
            this.treeTemplates = new DevExpress.XtraTreeList.TreeList();
            this.treeListFileNameCol = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListTemplateNameCol = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListTemplateTextCol = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListOrderCol = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.toolBar = new DevExpress.XtraBars.Bar();
            this.barBtnTemplateAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnTemplateEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnTemplateCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnTemplateRename = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnTemplateRemove = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSave = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnClose = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barBtnCategoryAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCategoryRemove = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCategoryRename = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barHeaderItem1 = new DevExpress.XtraBars.BarHeaderItem();
            this.skinBarSubItem1 = new DevExpress.XtraBars.SkinBarSubItem();
            this.skinBarSubItem2 = new DevExpress.XtraBars.SkinBarSubItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewCategoryName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.templatePreviewTextBox);
            this.layoutControl1.Controls.Add(this.btnRenameCategory);
            this.layoutControl1.Controls.Add(this.txtNewCategoryName);
            this.layoutControl1.Controls.Add(this.btnRemoveNode);
            this.layoutControl1.Controls.Add(this.btnAddNode);
            this.layoutControl1.Controls.Add(this.treeTemplates);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 31);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(823, 524);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // templatePreviewTextBox
            // 
            this.templatePreviewTextBox.Location = new System.Drawing.Point(12, 393);
            this.templatePreviewTextBox.Name = "templatePreviewTextBox";
            this.templatePreviewTextBox.ReadOnly = true;
            this.templatePreviewTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.templatePreviewTextBox.Size = new System.Drawing.Size(799, 119);
            this.templatePreviewTextBox.TabIndex = 17;
            this.templatePreviewTextBox.Text = "";
            // 
            // btnRenameCategory
            // 
            this.btnRenameCategory.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRenameCategory.ImageOptions.Image")));
            this.btnRenameCategory.Location = new System.Drawing.Point(686, 12);
            this.btnRenameCategory.Name = "btnRenameCategory";
            this.btnRenameCategory.Size = new System.Drawing.Size(125, 22);
            this.btnRenameCategory.StyleController = this.layoutControl1;
            this.btnRenameCategory.TabIndex = 16;
            this.btnRenameCategory.Text = "Переименовать";
            this.btnRenameCategory.Click += new System.EventHandler(this.btnRenameCategory_Click);
            // 
            // txtNewCategoryName
            // 
            this.txtNewCategoryName.Location = new System.Drawing.Point(102, 12);
            this.txtNewCategoryName.Name = "txtNewCategoryName";
            this.txtNewCategoryName.Size = new System.Drawing.Size(238, 20);
            this.txtNewCategoryName.StyleController = this.layoutControl1;
            this.txtNewCategoryName.TabIndex = 15;
            this.txtNewCategoryName.TextChanged += new System.EventHandler(this.txtNewCategoryName_TextChanged);
            // 
            // btnRemoveNode
            // 
            this.btnRemoveNode.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveNode.ImageOptions.Image")));
            this.btnRemoveNode.Location = new System.Drawing.Point(523, 12);
            this.btnRemoveNode.Name = "btnRemoveNode";
            this.btnRemoveNode.Size = new System.Drawing.Size(149, 22);
            this.btnRemoveNode.StyleController = this.layoutControl1;
            this.btnRemoveNode.TabIndex = 14;
            this.btnRemoveNode.Text = "Удалить категорию";
            this.btnRemoveNode.Click += new System.EventHandler(this.btnRemoveNode_Click);
            // 
            // btnAddNode
            // 
            this.btnAddNode.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddNode.ImageOptions.Image")));
            this.btnAddNode.Location = new System.Drawing.Point(354, 12);
            this.btnAddNode.Name = "btnAddNode";
            this.btnAddNode.Size = new System.Drawing.Size(155, 22);
            this.btnAddNode.StyleController = this.layoutControl1;
            this.btnAddNode.TabIndex = 13;
            this.btnAddNode.Text = "Добавить категорию";
            this.btnAddNode.Click += new System.EventHandler(this.btnAddNode_Click);
            // 
            // treeTemplates
            // 
            this.treeTemplates.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListFileNameCol,
            this.treeListTemplateNameCol,
            this.treeListTemplateTextCol,
            this.treeListOrderCol});
            this.treeTemplates.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeTemplates.CustomizationFormBounds = new System.Drawing.Rectangle(615, 458, 260, 232);
            this.treeTemplates.KeyFieldName = "Id";
            this.treeTemplates.Location = new System.Drawing.Point(12, 38);
            this.treeTemplates.Name = "treeTemplates";
            this.treeTemplates.OptionsBehavior.Editable = false;
            this.treeTemplates.OptionsSelection.MultiSelect = true;
            this.treeTemplates.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseDownFocused;
            this.treeTemplates.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.treeTemplates.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.False;
            this.treeTemplates.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Multiple;
            this.treeTemplates.ParentFieldName = "ParentId";
            this.treeTemplates.Size = new System.Drawing.Size(799, 351);
            this.treeTemplates.TabIndex = 10;
            this.treeTemplates.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.TreeTemplatesOnAfterExpand);
            this.treeTemplates.AfterDragNode += new DevExpress.XtraTreeList.AfterDragNodeEventHandler(this.treeTemplates_AfterDragNode);
            this.treeTemplates.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeTemplates_FocusedNodeChanged);
            this.treeTemplates.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeListDoubleClick);
            // 
            // treeListFileNameCol
            // 
            this.treeListFileNameCol.Caption = "Файл";
            this.treeListFileNameCol.FieldName = "FileName";
            this.treeListFileNameCol.Name = "treeListFileNameCol";
            this.treeListFileNameCol.Visible = true;
            this.treeListFileNameCol.VisibleIndex = 0;
            this.treeListFileNameCol.Width = 250;
            // 
            // treeListTemplateNameCol
            // 
            this.treeListTemplateNameCol.Caption = "Имя";
            this.treeListTemplateNameCol.FieldName = "MsgTemplate.Name";
            this.treeListTemplateNameCol.Name = "treeListTemplateNameCol";
            this.treeListTemplateNameCol.Visible = true;
            this.treeListTemplateNameCol.VisibleIndex = 1;
            this.treeListTemplateNameCol.Width = 250;
            // 
            // treeListTemplateTextCol
            // 
            this.treeListTemplateTextCol.Caption = "Текст";
            this.treeListTemplateTextCol.FieldName = "MsgTemplate.Template";
            this.treeListTemplateTextCol.Name = "treeListTemplateTextCol";
            this.treeListTemplateTextCol.Visible = true;
            this.treeListTemplateTextCol.VisibleIndex = 2;
            this.treeListTemplateTextCol.Width = 250;
            // 
            // treeListOrderCol
            // 
            this.treeListOrderCol.Caption = "Порядок";
            this.treeListOrderCol.FieldName = "Order";
            this.treeListOrderCol.Name = "treeListOrderCol";
            this.treeListOrderCol.Visible = true;
            this.treeListOrderCol.VisibleIndex = 3;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AllowCustomizeChildren = false;
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem1,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.emptySpaceItem3,
            this.emptySpaceItem6,
            this.layoutControlItem10,
            this.emptySpaceItem8,
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(823, 524);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.treeTemplates;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(803, 355);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnAddNode;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(342, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(159, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.btnRemoveNode;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(511, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(153, 26);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.txtNewCategoryName;
            this.layoutControlItem9.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItem9.CustomizationFormText = "Новая категория";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(332, 26);
            this.layoutControlItem9.Text = "Новая категория";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(87, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(332, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(10, 26);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(501, 0);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(10, 26);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.btnRenameCategory;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(674, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(129, 26);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.CustomizationFormText = "emptySpaceItem8";
            this.emptySpaceItem8.Location = new System.Drawing.Point(664, 0);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(10, 26);
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.templatePreviewTextBox;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 381);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(120, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(803, 123);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem7.Location = new System.Drawing.Point(539, 26);
            this.emptySpaceItem7.Name = "emptySpaceItem6";
            this.emptySpaceItem7.Size = new System.Drawing.Size(10, 26);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.toolBar});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnTemplateAdd,
            this.barBtnTemplateEdit,
            this.barBtnTemplateRemove,
            this.barBtnCategoryAdd,
            this.barBtnCategoryRemove,
            this.barBtnCategoryRename,
            this.barStaticItem1,
            this.barHeaderItem1,
            this.skinBarSubItem1,
            this.skinBarSubItem2,
            this.barBtnSave,
            this.barBtnClose,
            this.barBtnTemplateCopy,
            this.barBtnTemplateRename});
            this.barManager1.MaxItemId = 14;
            // 
            // toolBar
            // 
            this.toolBar.BarName = "toolBar";
            this.toolBar.DockCol = 0;
            this.toolBar.DockRow = 0;
            this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnTemplateAdd, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnTemplateEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnTemplateCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnTemplateRename),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnTemplateRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSave, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnClose)});
            this.toolBar.OptionsBar.AllowQuickCustomization = false;
            this.toolBar.OptionsBar.DrawDragBorder = false;
            this.toolBar.OptionsBar.UseWholeRow = true;
            this.toolBar.Text = "Панель инструментов";
            // 
            // barBtnTemplateAdd
            // 
            this.barBtnTemplateAdd.Caption = "Добавить";
            this.barBtnTemplateAdd.Id = 0;
            this.barBtnTemplateAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnTemplateAdd.ImageOptions.Image")));
            this.barBtnTemplateAdd.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barBtnTemplateAdd.ImageOptions.LargeImage")));
            this.barBtnTemplateAdd.Name = "barBtnTemplateAdd";
            this.barBtnTemplateAdd.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnTemplateAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnTemplateAdd_ItemClick);
            // 
            // barBtnTemplateEdit
            // 
            this.barBtnTemplateEdit.Caption = "Редактировать";
            this.barBtnTemplateEdit.Id = 1;
            this.barBtnTemplateEdit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnTemplateEdit.ImageOptions.Image")));
            this.barBtnTemplateEdit.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barBtnTemplateEdit.ImageOptions.LargeImage")));
            this.barBtnTemplateEdit.Name = "barBtnTemplateEdit";
            this.barBtnTemplateEdit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnTemplateEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnTemplateEdit_ItemClick);
            this.barBtnTemplateEdit.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Enter);
            // 
            // barBtnTemplateCopy
            // 
            this.barBtnTemplateCopy.Caption = "Копировать";
            this.barBtnTemplateCopy.Id = 12;
            this.barBtnTemplateCopy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnTemplateCopy.ImageOptions.Image")));
            this.barBtnTemplateCopy.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barBtnTemplateCopy.ImageOptions.LargeImage")));
            this.barBtnTemplateCopy.Name = "barBtnTemplateCopy";
            this.barBtnTemplateCopy.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnTemplateCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnTemplateCopy_ItemClick);
            this.barBtnTemplateCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Shortcut.CtrlC);
            // 
            // barBtnTemplateRename
            // 
            this.barBtnTemplateRename.Caption = "Переименовать";
            this.barBtnTemplateRename.Id = 13;
            this.barBtnTemplateRename.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnTemplateRename.ImageOptions.Image")));
            this.barBtnTemplateRename.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barBtnTemplateRename.ImageOptions.LargeImage")));
            this.barBtnTemplateRename.Name = "barBtnTemplateRename";
            this.barBtnTemplateRename.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnTemplateRename.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnTemplateRename_ItemClick);
            this.barBtnTemplateRename.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Shortcut.CtrlR);
            // 
            // barBtnTemplateRemove
            // 
            this.barBtnTemplateRemove.Caption = "Удалить";
            this.barBtnTemplateRemove.Id = 2;
            this.barBtnTemplateRemove.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnTemplateRemove.ImageOptions.Image")));
            this.barBtnTemplateRemove.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barBtnTemplateRemove.ImageOptions.LargeImage")));
            this.barBtnTemplateRemove.Name = "barBtnTemplateRemove";
            this.barBtnTemplateRemove.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnTemplateRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnTemplateRemove_ItemClick);
            // 
            // barBtnSave
            // 
            this.barBtnSave.Caption = "Сохранить";
            this.barBtnSave.Id = 10;
            this.barBtnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnSave.ImageOptions.Image")));
            this.barBtnSave.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barBtnSave.ImageOptions.LargeImage")));
            this.barBtnSave.Name = "barBtnSave";
            this.barBtnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSave_ItemClick);
            // 
            // barBtnClose
            // 
            this.barBtnClose.Caption = "Закрыть";
            this.barBtnClose.Id = 11;
            this.barBtnClose.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnClose.ImageOptions.Image")));
            this.barBtnClose.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barBtnClose.ImageOptions.LargeImage")));
            this.barBtnClose.Name = "barBtnClose";
            this.barBtnClose.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnClose_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(823, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 555);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(823, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 524);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(823, 31);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 524);
            // 
            // barBtnCategoryAdd
            // 
            this.barBtnCategoryAdd.Caption = "Добавить";
            this.barBtnCategoryAdd.Id = 3;
            this.barBtnCategoryAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnCategoryAdd.ImageOptions.Image")));
            this.barBtnCategoryAdd.Name = "barBtnCategoryAdd";
            this.barBtnCategoryAdd.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barBtnCategoryRemove
            // 
            this.barBtnCategoryRemove.Caption = "Удалить";
            this.barBtnCategoryRemove.Id = 4;
            this.barBtnCategoryRemove.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnCategoryRemove.ImageOptions.Image")));
            this.barBtnCategoryRemove.Name = "barBtnCategoryRemove";
            this.barBtnCategoryRemove.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barBtnCategoryRename
            // 
            this.barBtnCategoryRename.Caption = "Переименовать";
            this.barBtnCategoryRename.Id = 5;
            this.barBtnCategoryRename.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnCategoryRename.ImageOptions.Image")));
            this.barBtnCategoryRename.Name = "barBtnCategoryRename";
            this.barBtnCategoryRename.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "Шаблон";
            this.barStaticItem1.Id = 6;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // barHeaderItem1
            // 
            this.barHeaderItem1.Caption = "Категория";
            this.barHeaderItem1.Id = 7;
            this.barHeaderItem1.Name = "barHeaderItem1";
            // 
            // skinBarSubItem1
            // 
            this.skinBarSubItem1.Caption = "Шаблон";
            this.skinBarSubItem1.Id = 8;
            this.skinBarSubItem1.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.skinBarSubItem1.ItemAppearance.Normal.Options.UseFont = true;
            this.skinBarSubItem1.Name = "skinBarSubItem1";
            // 
            // skinBarSubItem2
            // 
            this.skinBarSubItem2.Caption = "Категория";
            this.skinBarSubItem2.Id = 9;
            this.skinBarSubItem2.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.skinBarSubItem2.ItemAppearance.Normal.Options.UseFont = true;
            this.skinBarSubItem2.Name = "skinBarSubItem2";
            // 
            // Templates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 555);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Templates";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Шаблоны";
            this.Load += new System.EventHandler(this.Templates_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNewCategoryName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.BarButtonItem barBtnCategoryAdd;
        private DevExpress.XtraBars.BarButtonItem barBtnCategoryRemove;
        private DevExpress.XtraBars.BarButtonItem barBtnCategoryRename;
        private DevExpress.XtraBars.BarButtonItem barBtnClose;
        private DevExpress.XtraBars.BarButtonItem barBtnSave;
        private DevExpress.XtraBars.BarButtonItem barBtnTemplateAdd;
        private DevExpress.XtraBars.BarButtonItem barBtnTemplateCopy;
        private DevExpress.XtraBars.BarButtonItem barBtnTemplateEdit;
        private DevExpress.XtraBars.BarButtonItem barBtnTemplateRemove;
        private DevExpress.XtraBars.BarButtonItem barBtnTemplateRename;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraEditors.SimpleButton btnAddNode;
        private DevExpress.XtraEditors.SimpleButton btnRemoveNode;
        private DevExpress.XtraEditors.SimpleButton btnRenameCategory;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraBars.SkinBarSubItem skinBarSubItem1;
        private DevExpress.XtraBars.SkinBarSubItem skinBarSubItem2;
        private DevExpress.XtraBars.Bar toolBar;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListFileNameCol;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListOrderCol;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListTemplateNameCol;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListTemplateTextCol;
        private DevExpress.XtraTreeList.TreeList treeTemplates;
        private DevExpress.XtraEditors.TextEdit txtNewCategoryName;
        private System.Windows.Forms.RichTextBox templatePreviewTextBox;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
