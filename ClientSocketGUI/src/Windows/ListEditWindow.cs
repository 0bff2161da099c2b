/*
 * Provides a generic grid editor for a list of T: subclasses bind their fields through IsValid,
 * ShowItem, FillItem and CreateItem, and the base wires up grid focus, the buttons and saving.
 * Moving the grid focus sets SelectedItem and fills the fields, and each refresh or edit
 * recomputes which buttons are enabled. Add, Apply and Remove change Items in memory only; nothing
 * is written until Save succeeds. The file constructor's load and save delegates drive window_Load
 * and btnSave_Click. InitializeListComponent must run after the subclass has placed its own fields
 * and set ClientSize, since it reads both.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ClientSocketGUI.UserControls;
using ClientSocketGUI.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// A window that edits a list in a grid: the fields below the grid show the focused entry, Add
    /// and Apply take the fields when they are valid, Remove drops the entry. A list kept in a file
    /// is read when the window loads and written by Save, which then closes the window. The window
    /// lays out its own fields and calls InitializeListComponent once its ClientSize is set.
    /// </summary>
    public abstract class ListEditWindow<T> : XtraForm where T : class, new()
    {
        /// <summary>
        /// Names the list inside the load and save error texts; it is null for the parameterless
        /// constructor.
        /// </summary>
        private readonly string _listFile;
        /// <summary>
        /// Called on window load; its result replaces Items.
        /// </summary>
        private readonly Func<List<T>> _load;
        /// <summary>
        /// Called by Save with Items; when it is null, InitializeListComponent creates no Save
        /// button.
        /// </summary>
        private readonly Action<List<T>> _save;

        /// <summary>
        /// A list the window reads and writes itself (no Save button): it overrides window_Load and
        /// the Add, Apply and Remove handlers.
        /// </summary>
        protected ListEditWindow()
        {
        }

        /// <summary>
        /// A list kept in a file; listFile names it in the error messages ("файла напоминаний").
        /// </summary>
        protected ListEditWindow(string listFile, Func<List<T>> load, Action<List<T>> save)
        {
            _listFile = listFile;
            _load = load;
            _save = save;
        }

        /// <summary>
        /// The list the grid is bound to; Add, Apply and Remove change it in place, and loading
        /// replaces it outright before RefreshGrid.
        /// </summary>
        protected List<T> Items { get; set; } = new List<T>();

        /// <summary>
        /// The entry of the focused grid row, or null; only the focus handler sets it, and Apply
        /// writes the fields straight into this object.
        /// </summary>
        protected T SelectedItem { get; private set; }

        /// <summary>
        /// Whether the fields make an entry that Add and Apply may take.
        /// </summary>
        protected abstract bool IsValid { get; }

        /// <summary>
        /// Shows the entry in the fields; null empties them.
        /// </summary>
        protected abstract void ShowItem(T item);

        /// <summary>
        /// Copies the fields into the entry: Add calls it on a new entry and Apply on the selected
        /// one.
        /// </summary>
        protected abstract void FillItem(T item);

        /// <summary>
        /// Overrides give the new entry an Id: a list whose largest Id is 4 gives 5, and an empty
        /// list gives 1.
        /// </summary>
        protected virtual T CreateItem()
        {
            return new T();
        }

        /// <summary>
        /// "UNKL; UNKY" gives ["UNKL", "UNKY"].
        /// </summary>
        protected static List<string> SplitList(string text)
        {
            // Splits only on ';', trims each part and drops empty ones: " a ;; b " gives ["a",
            // "b"].
            return text.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
        }

        /// <summary>
        /// Virtual, so a list not kept in a file can load itself another way.
        /// </summary>
        protected virtual void window_Load(object sender, EventArgs e)
        {
            try
            {
                // On failure Items keeps its previous value (empty at first), and the grid is
                // still drawn.
                Items = _load();
            }
            catch (Exception exc)
            {
                // The full exception goes to the trace; the user is only told which list failed.
                Trace.TraceError($"Ошибка загрузки {_listFile}: {exc}");
                TopMostMessageBox.Show($"Ошибка загрузки {_listFile}.", Constants.FormTitle);
            }
            RefreshGrid();
        }

        /// <summary>
        /// Shows the list again and focuses the given entry (the first one when none is given).
        /// </summary>
        protected void RefreshGrid(T focused = null)
        {
            // Clearing the source first forces a rebind even when Items is the same list object
            // with changed contents.
            gridControl1.DataSource = null;
            gridControl1.DataSource = Items;
            if (focused != null)
            {
                // GetRowHandle turns the entry's list index into the grid's row handle.
                gridView1.FocusedRowHandle = gridView1.GetRowHandle(Items.IndexOf(focused));
            }
            // Runs after the rebind because the focused row, and with it SelectedItem, may have
            // changed.
            RefreshControlsEnabled();
        }

        private void RefreshControlsEnabled()
        {
            // Add needs valid fields, Apply needs valid fields and a focused entry, and Remove
            // needs only a focused entry.
            var isValid = IsValid;
            btnAdd.Enabled = isValid;
            btnApply.Enabled = isValid && SelectedItem != null;
            btnRemove.Enabled = SelectedItem != null;
        }

        private void gridView1_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            // A row that is missing or not a T gives null, which empties the fields and disables
            // Apply and Remove.
            SelectedItem = e.Row as T;
            ShowItem(SelectedItem);
            RefreshControlsEnabled();
        }

        /// <summary>
        /// Protected so the subclasses' editors can use it: each edit re-checks IsValid for the
        /// buttons.
        /// </summary>
        protected void editor_TextChanged(object sender, EventArgs e)
        {
            RefreshControlsEnabled();
        }

        protected virtual void btnAdd_Click(object sender, EventArgs e)
        {
            // CreateItem runs before the entry joins Items, so an Id taken from the current
            // maximum is not counted twice.
            var item = CreateItem();
            FillItem(item);
            Items.Add(item);
            RefreshGrid(item);
        }

        protected virtual void btnApply_Click(object sender, EventArgs e)
        {
            // Edits the entry in place, so it keeps its position and the grid refocuses it.
            FillItem(SelectedItem);
            RefreshGrid(SelectedItem);
        }

        protected virtual void btnRemove_Click(object sender, EventArgs e)
        {
            // RefreshGrid is given no entry here, because the removed one is no longer in Items.
            Items.Remove(SelectedItem);
            RefreshGrid();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // On failure the window stays open and the edits remain; Close runs only after a
                // successful write.
                _save(Items);
            }
            catch (Exception exc)
            {
                Trace.TraceError($"Ошибка сохранения {_listFile}: {exc}");
                TopMostMessageBox.Show($"Ошибка сохранения {_listFile}.", Constants.FormTitle);
                return;
            }
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Adds the grid with the given columns above the window's fields and the buttons below
        /// them, along the bottom of the ClientSize set.
        /// </summary>
        protected void InitializeListComponent(params DevExpress.XtraGrid.Columns.GridColumn[] columns)
        {
            // The buttons sit 39 pixels above the bottom: with a client height of 400 they start
            // at y 361 and, being 27 high, end 12 pixels above the edge.
            var buttonsTop = this.ClientSize.Height - 39;
            // The buttons come after the window's own fields in the tab order.
            var tabIndex = this.Controls.Count + 1;
            // These fields are set only by this method, so the window's handlers and RefreshGrid
            // depend on it having run.
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.Location = new System.Drawing.Point(12, 12);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            // At x 12 and 736 wide, the grid ends at 748, the right edge of Close; the four-side
            // anchor stretches it with the window.
            this.gridControl1.Size = new System.Drawing.Size(736, 260);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(columns);
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // The grid is read-only: entries change only through the fields and the buttons.
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // This handler is the only place SelectedItem is set.
            this.gridView1.FocusedRowObjectChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventHandler(this.gridView1_FocusedRowObjectChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // Add, Apply and Remove are 100 wide and 6 apart from the left: x 12, 118 and 224.
            this.btnAdd.Location = new System.Drawing.Point(12, buttonsTop);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 27);
            this.btnAdd.TabIndex = tabIndex++;
            this.btnAdd.Text = "Добавить";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.Location = new System.Drawing.Point(118, buttonsTop);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(100, 27);
            this.btnApply.TabIndex = tabIndex++;
            this.btnApply.Text = "Изменить";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRemove.Location = new System.Drawing.Point(224, buttonsTop);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(100, 27);
            this.btnRemove.TabIndex = tabIndex++;
            this.btnRemove.Text = "Удалить";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnSave (a list kept in a file)
            // 
            if (_save != null)
            {
                // Created only when a save delegate exists, so otherwise btnSave stays null and
                // btnSave_Click is never wired.
                this.btnSave = new DevExpress.XtraEditors.SimpleButton();
                this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                // Save at 542 ends 6 pixels before Close at 648; both are anchored to the right.
                this.btnSave.Location = new System.Drawing.Point(542, buttonsTop);
                this.btnSave.Name = "btnSave";
                this.btnSave.Size = new System.Drawing.Size(100, 27);
                this.btnSave.TabIndex = tabIndex++;
                this.btnSave.Text = "Сохранить";
                this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            }
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(648, buttonsTop);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 27);
            this.btnClose.TabIndex = tabIndex++;
            this.btnClose.Text = "Закрыть";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ListEditWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            // Null for a window whose list is not kept in a file.
            if (this.btnSave != null)
            {
                this.Controls.Add(this.btnSave);
            }
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.gridControl1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            // Load is wired here, so window_Load runs only for a window that has called this
            // method.
            this.Load += new System.EventHandler(this.window_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
        }

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
