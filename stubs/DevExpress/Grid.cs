// Stands in for DevExpress.XtraGrid: a GridControl hosting a DataGridView (virtual mode) and a
// GridView that binds it to any list, sorts by its SortInfo or by a header click, filters by the
// find box, keeps the focused row and row handles (positions in the sorted view), shows the row
// pop-up menu, colours rows by its format conditions and edits check-box columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Imitates the DevExpress grid on top of a WinForms DataGridView in virtual mode. GridControl
    /// owns the table and a find box, and its MainView, a GridView, copies DataSource into a list
    /// and keeps a list of row handles: indexes into that copy after find-box filtering and
    /// SortInfo ordering. The view answers the table's value and formatting requests from those
    /// handles. Column, sort, option and format-condition changes call back into the view, which
    /// rebuilds the table's columns or the row order. BeginUpdate and EndUpdate hold back a
    /// DataSource change until the last EndUpdate.
    /// </summary>
    public enum ColumnSortMode
    {
        Default,
        Value,
        DisplayText
    }

    public enum FormatConditionEnum
    {
        None,
        Equal
    }

    /// <summary>
    /// Colours the rows (or cells of Column) whose Column value meets the condition.
    /// </summary>
    public class StyleFormatCondition
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public bool ApplyToRow { get; set; }

        public GridColumn Column { get; set; }

        public FormatConditionEnum Condition { get; set; }

        public object Value1 { get; set; }

        internal bool IsMet(object value)
        {
            var equal = Equals(value, Value1) || (value != null && Value1 != null && value.ToString() == Value1.ToString());
            // Only Equal is ever checked here, and it also counts values with the same ToString
            // text as equal; DevExpress format conditions also offer Between, Greater, Less,
            // Expression and other kinds.
            return Condition == FormatConditionEnum.Equal && equal;
        }
    }

    /// <summary>
    /// A grid: its MainView shows the rows of DataSource.
    /// </summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        internal const int InvalidRowHandle = int.MinValue;

        private readonly TextBox _findBox = new TextBox { Dock = DockStyle.Top, Visible = false };
        private BaseView _mainView;
        private object _dataSource;
        private int _updateCount;
        private bool _dataSourcePending;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                ReadOnly = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = SystemColors.Window,
                BorderStyle = BorderStyle.None
            };
            Controls.Add(Grid);
            Controls.Add(_findBox);
            Grid.Click += (s, e) => OnClick(e);
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
            _findBox.TextChanged += (s, e) => (MainView as GridView)?.ApplyRows(true);
        }

        internal DataGridView Grid { get; }

        internal string FindText => _findBox.Visible ? _findBox.Text : string.Empty;

        public BaseView MainView
        {
            get => _mainView;
            set
            {
                _mainView = value;
                if (value != null && value.GridControl != this)
                {
                    value.GridControl = this;
                }
            }
        }

        public ItemList<BaseView> ViewCollection { get; } = new ItemList<BaseView>();

        public ItemList<RepositoryItem> RepositoryItems { get; } = new ItemList<RepositoryItem>();

        /// <summary>
        /// The rows: any list or sequence (a sequence is read once on binding). Returns the object
        /// that was set.
        /// </summary>
        public object DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                if (_updateCount > 0)
                {
                    _dataSourcePending = true;
                    return;
                }

                _mainView?.OnDataSourceChanged();
            }
        }

        /// <summary>
        /// Whether the grid (or its find box) has the focus.
        /// </summary>
        public bool IsFocused => ContainsFocus;

        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (_updateCount > 0 && --_updateCount == 0 && _dataSourcePending)
            {
                _dataSourcePending = false;
                _mainView?.OnDataSourceChanged();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void ShowFindBox(bool visible) => _findBox.Visible = visible;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            _mainView?.RaiseClick(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            _mainView?.RaiseDoubleClick(e);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int focusedRowHandle)
        {
            FocusedRowHandle = focusedRowHandle;
        }

        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedRowObjectChangedEventArgs : EventArgs
    {
        public FocusedRowObjectChangedEventArgs(object row)
        {
            Row = row;
        }

        public object Row { get; }
    }

    public delegate void FocusedRowObjectChangedEventHandler(object sender, FocusedRowObjectChangedEventArgs e);

    /// <summary>
    /// A view of a grid's rows.
    /// </summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl _gridControl;

        public GridControl GridControl
        {
            get => _gridControl;
            set
            {
                if (value == _gridControl)
                {
                    return;
                }

                _gridControl = value;
                if (value != null)
                {
                    if (value.MainView == null)
                    {
                        value.MainView = this;
                    }

                    OnAttached(value);
                }
            }
        }

        public string Name { get; set; }

        public event EventHandler Click;

        public event EventHandler DoubleClick;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal abstract void OnAttached(GridControl gridControl);

        internal abstract void OnDataSourceChanged();

        internal void RaiseClick(EventArgs e) => Click?.Invoke(this, e);

        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;

        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;

        public bool ReadOnly { get; set; }
    }

    /// <summary>
    /// A column: shows the FieldName property (a dotted path allowed) of each row.
    /// </summary>
    public class GridColumn : Component
    {
        private string _caption;
        private string _fieldName;
        private bool _visible;
        private int _visibleIndex = -1;
        private int _width = 75;
        private RepositoryItem _columnEdit;

        public GridColumn()
        {
            AppearanceCell.Changed += (s, e) => View?.OnColumnsChanged();
        }

        public string Caption
        {
            get => _caption;
            set
            {
                _caption = value;
                View?.OnColumnsChanged();
            }
        }

        public string FieldName
        {
            get => _fieldName;
            set
            {
                _fieldName = value;
                View?.OnColumnsChanged();
            }
        }

        public string Name { get; set; }

        public bool Visible
        {
            get => _visible;
            set
            {
                _visible = value;
                View?.OnColumnsChanged();
            }
        }

        public int VisibleIndex
        {
            get => _visibleIndex;
            set
            {
                _visibleIndex = value;
                View?.OnColumnsChanged();
            }
        }

        public int Width
        {
            get => _width;
            set
            {
                _width = value;
                View?.OnColumnsChanged();
            }
        }

        public RepositoryItem ColumnEdit
        {
            get => _columnEdit;
            set
            {
                _columnEdit = value;
                View?.OnColumnsChanged();
            }
        }

        /// <summary>
        /// Type of the bound property, known once rows are bound.
        /// </summary>
        public Type ColumnType => View?.GetFieldType(FieldName) ?? typeof(object);

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public ColumnSortMode SortMode { get; set; }

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        internal GridView View { get; set; }

        /// <summary>
        /// Sets the width the user gave the column without rebuilding the view.
        /// </summary>
        internal void SetWidth(int width) => _width = width;
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        internal GridColumn Column { get; }

        internal ColumnSortOrder SortOrder { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMenuType
    {
        User,
        Column,
        Row
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, DXPopupMenu menu)
        {
            MenuType = menuType;
            Menu = menu;
        }

        public GridMenuType MenuType { get; }

        public DXPopupMenu Menu { get; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class FilterPopupListBoxEventArgs : EventArgs
    {
        public FilterPopupListBoxEventArgs(RepositoryItemComboBox comboBox)
        {
            ComboBox = comboBox;
        }

        public RepositoryItemComboBox ComboBox { get; }
    }

    public delegate void FilterPopupListBoxEventHandler(object sender, FilterPopupListBoxEventArgs e);

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;

        public bool ReadOnly { get; set; }

        public bool KeepFocusedRowOnUpdate { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;

        public bool AllowGroup { get; set; } = true;

        public bool AllowQuickHideColumns { get; set; } = true;

        public bool AllowSort { get; set; } = true;

        public bool AllowColumnMoving { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
    }

    public class GridOptionsFind
    {
        internal Action Changed;
        private bool _alwaysVisible;

        public bool AlwaysVisible
        {
            get => _alwaysVisible;
            set
            {
                _alwaysVisible = value;
                Changed?.Invoke();
            }
        }

        public bool HighlightFindResults { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;

        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }

    public class GridOptionsView
    {
        internal Action Changed;
        private bool _rowAutoHeight;

        /// <summary>
        /// Stored only, since this stub draws no group panel; in DevExpress the flag shows or hides
        /// the panel above the column headers.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;

        public bool RowAutoHeight
        {
            get => _rowAutoHeight;
            set
            {
                _rowAutoHeight = value;
                Changed?.Invoke();
            }
        }
    }

    /// <summary>
    /// Rows and columns of a grid. A row handle is a row's position in the sorted and filtered
    /// view; negative handles mean no row.
    /// </summary>
    public class GridView : BaseView
    {
        private readonly Dictionary<string, PropertyDescriptor[]> _paths = new Dictionary<string, PropertyDescriptor[]>();
        private List<object> _items = new List<object>();
        private List<int> _rows = new List<int>();
        private List<GridColumn> _shownColumns = new List<GridColumn>();
        private Type _itemType;
        private int _focusedHandle = GridControl.InvalidRowHandle;
        private object _focusedRow;
        private bool _syncing;

        public GridView()
        {
            Columns.ItemAdded = column => column.View = this;
            Columns.Changed = OnColumnsChanged;
            SortInfo.Changed = () => ApplyRows(true);
            FormatConditions.Changed = LayoutChanged;
            OptionsFind.Changed = () => GridControl?.ShowFindBox(OptionsFind.AlwaysVisible);
            OptionsView.Changed = () =>
            {
                if (GridControl != null)
                {
                    GridControl.Grid.AutoSizeRowsMode = OptionsView.RowAutoHeight
                        ? DataGridViewAutoSizeRowsMode.AllCells
                        : DataGridViewAutoSizeRowsMode.None;
                }
            };
        }

        public ItemList<GridColumn> Columns { get; } = new ItemList<GridColumn>();

        public ItemList<GridColumnSortInfo> SortInfo { get; } = new ItemList<GridColumnSortInfo>();

        public ItemList<StyleFormatCondition> FormatConditions { get; } = new ItemList<StyleFormatCondition>();

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();

        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();

        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();

        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();

        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();

        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public bool DisableScrollToFocusedRow { get; set; }

        /// <summary>
        /// Handle of the focused row; setting it raises FocusedRowChanged.
        /// </summary>
        public int FocusedRowHandle
        {
            get => _focusedHandle;
            set => SetFocusedRow(IsValidHandle(value) ? value : GridControl.InvalidRowHandle, false);
        }

        /// <summary>
        /// Position of the first shown row.
        /// </summary>
        public int TopRowIndex
        {
            get => GridControl == null ? 0 : Math.Max(0, GridControl.Grid.FirstDisplayedScrollingRowIndex);
            set
            {
                if (GridControl != null && value >= 0 && value < GridControl.Grid.RowCount)
                {
                    try
                    {
                        GridControl.Grid.FirstDisplayedScrollingRowIndex = value;
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public event FocusedRowObjectChangedEventHandler FocusedRowObjectChanged;

        /// <summary>
        /// Raised before a row's pop-up menu opens; the menu starts empty and is shown if it has
        /// items.
        /// </summary>
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        /// <summary>
        /// Raised before a column's filter list opens (this grid has no filter lists).
        /// </summary>
#pragma warning disable CS0067 // The grid has no filter lists, so it is never raised.
        public event FilterPopupListBoxEventHandler ShowFilterPopupListBox;
#pragma warning restore CS0067

        public event MouseEventHandler MouseWheel;

        public object GetRow(int rowHandle) => IsValidHandle(rowHandle) ? _items[_rows[rowHandle]] : null;

        public object GetFocusedRow() => GetRow(_focusedHandle);

        /// <summary>
        /// Handle of the row at a position of the data source.
        /// </summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            var handle = _rows.IndexOf(dataSourceIndex);
            return handle >= 0 ? handle : GridControl.InvalidRowHandle;
        }

        /// <summary>
        /// Redraws the rows, re-reading their values and colours.
        /// </summary>
        public void LayoutChanged() => GridControl?.Grid.Invalidate();

        public void BeginUpdate() => GridControl?.BeginUpdate();

        public void EndUpdate() => GridControl?.EndUpdate();

        public void CloseEditor() => GridControl?.Grid.EndEdit();

        /// <summary>
        /// Saves the columns' visibility, order and widths and the sorting.
        /// </summary>
        public void SaveLayoutToXml(string path)
        {
            // Writes its own small format holding only columns (matched by Name) and sorting,
            // unlike DevExpress, whose layout XML stores many more view settings in a different
            // shape.
            new XDocument(new XElement("GridLayout",
                Columns.Select(x => new XElement("Column",
                    new XAttribute("Name", x.Name ?? string.Empty),
                    new XAttribute("Visible", x.Visible),
                    new XAttribute("VisibleIndex", x.VisibleIndex),
                    new XAttribute("Width", x.Width))),
                SortInfo.Select(x => new XElement("Sort",
                    new XAttribute("Name", x.Column.Name ?? string.Empty),
                    new XAttribute("Order", x.SortOrder))))).Save(path);
        }

        /// <summary>
        /// Restores a saved layout; an unreadable file changes nothing.
        /// </summary>
        public void RestoreLayoutFromXml(string path)
        {
            try
            {
                var root = XDocument.Load(path).Root;
                foreach (var element in root.Elements("Column"))
                {
                    var column = Columns.FirstOrDefault(x => x.Name == (string)element.Attribute("Name"));
                    if (column == null)
                    {
                        continue;
                    }

                    column.Visible = (bool)element.Attribute("Visible");
                    column.VisibleIndex = (int)element.Attribute("VisibleIndex");
                    column.Width = (int)element.Attribute("Width");
                }

                var sorts = root.Elements("Sort")
                    .Select(x => new
                    {
                        Column = Columns.FirstOrDefault(c => c.Name == (string)x.Attribute("Name")),
                        Order = (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), (string)x.Attribute("Order"))
                    })
                    .Where(x => x.Column != null)
                    .ToList();
                SortInfo.Clear();
                SortInfo.AddRange(sorts.Select(x => new GridColumnSortInfo(x.Column, x.Order)).ToArray());
            }
            catch (Exception)
            {
                // A missing or foreign layout leaves the view as it is.
            }
        }

        internal override void OnAttached(GridControl gridControl)
        {
            var grid = gridControl.Grid;
            grid.CellValueNeeded += (s, e) => e.Value = GetCellValue(e.RowIndex, e.ColumnIndex);
            grid.CellFormatting += OnCellFormatting;
            // The table drops its current cell when it rebinds (e.g. as its window is made); the
            // view's rows are unchanged then, so the focused row stays.
            grid.CurrentCellChanged += (s, e) =>
            {
                if (!_syncing && grid.CurrentCell != null)
                {
                    SetFocusedRow(grid.CurrentCell.RowIndex, false);
                }
            };
            grid.CellMouseClick += OnCellMouseClick;
            grid.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
            // Widths the table gives columns while they are being added are not the user's.
            grid.ColumnWidthChanged += (s, e) =>
            {
                if (!_syncing)
                {
                    (e.Column.Tag as GridColumn)?.SetWidth(e.Column.Width);
                }
            };
            grid.MouseWheel += (s, e) => MouseWheel?.Invoke(this, e);
            gridControl.ShowFindBox(OptionsFind.AlwaysVisible);
            OptionsView.Changed();
            OnColumnsChanged();
        }

        internal override void OnDataSourceChanged()
        {
            var source = GridControl?.DataSource;
            // The rows are a copy taken here, so later changes to the source list, even one that
            // is an IBindingList, show only after DataSource is set again; DevExpress follows
            // IBindingList change notifications.
            _items = source is IEnumerable enumerable && !(source is string)
                ? enumerable.Cast<object>().ToList()
                : new List<object>();
            _itemType = ElementType(source) ?? _items.FirstOrDefault()?.GetType();
            _paths.Clear();
            OnColumnsChanged();
            ApplyRows(false);
        }

        internal Type GetFieldType(string fieldName)
        {
            var path = GetPath(_itemType, fieldName);
            return path?.Last().PropertyType;
        }

        internal void OnColumnsChanged()
        {
            var gridControl = GridControl;
            if (gridControl == null)
            {
                return;
            }

            var grid = gridControl.Grid;
            _shownColumns = Columns.Where(x => x.Visible)
                .OrderBy(x => x.VisibleIndex < 0 ? int.MaxValue : x.VisibleIndex)
                .ThenBy(x => Columns.IndexOf(x))
                .ToList();
            _syncing = true;
            try
            {
                grid.Columns.Clear();
                foreach (var column in _shownColumns)
                {
                    DataGridViewColumn gridColumn = column.ColumnEdit is RepositoryItemCheckEdit
                        ? new DataGridViewCheckBoxColumn()
                        : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    gridColumn.HeaderText = column.Caption ?? column.FieldName;
                    gridColumn.Name = column.Name;
                    gridColumn.Tag = column;
                    // Every table cell is read-only, and only check-box columns change their
                    // values, through ToggleCheck; DevExpress opens an in-place editor in any
                    // editable cell.
                    gridColumn.ReadOnly = true;
                    gridColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                    gridColumn.FillWeight = Math.Max(1, column.Width);
                    if (column.ColumnEdit is RepositoryItemMemoEdit)
                    {
                        gridColumn.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    }

                    if (column.AppearanceCell.Options.UseFont && column.AppearanceCell.Font != null)
                    {
                        gridColumn.DefaultCellStyle.Font = column.AppearanceCell.Font;
                    }

                    var sort = SortInfo.FirstOrDefault(x => x.Column == column);
                    grid.Columns.Add(gridColumn);
                    gridColumn.HeaderCell.SortGlyphDirection = sort == null ? SortOrder.None
                        : sort.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.Ascending;
                }
            }
            finally
            {
                _syncing = false;
            }

            SetRowCount();
        }

        /// <summary>
        /// Filters and sorts the rows. With keepFocusedRow the focus follows its row object,
        /// otherwise it goes to the first row.
        /// </summary>
        internal void ApplyRows(bool keepFocusedRow)
        {
            var find = GridControl?.FindText ?? string.Empty;
            IEnumerable<int> rows = Enumerable.Range(0, _items.Count);
            if (find.Length > 0)
            {
                rows = rows.Where(i => _shownColumns.Any(c =>
                    GetDisplayText(_items[i], c).IndexOf(find, StringComparison.CurrentCultureIgnoreCase) >= 0));
            }

            IOrderedEnumerable<int> ordered = null;
            foreach (var sort in SortInfo.Where(x => x.SortOrder != ColumnSortOrder.None))
            {
                var column = sort.Column;
                Func<int, object> key = i => column.SortMode == ColumnSortMode.DisplayText
                    ? GetDisplayText(_items[i], column)
                    : GetValue(_items[i], column.FieldName);
                var comparer = new ValueComparer();
                if (ordered == null)
                {
                    ordered = sort.SortOrder == ColumnSortOrder.Descending
                        ? rows.OrderByDescending(key, comparer)
                        : rows.OrderBy(key, comparer);
                }
                else
                {
                    ordered = sort.SortOrder == ColumnSortOrder.Descending
                        ? ordered.ThenByDescending(key, comparer)
                        : ordered.ThenBy(key, comparer);
                }
            }

            var focusedRow = _focusedRow;
            _rows = (ordered ?? rows).ToList();
            SetRowCount();
            var handle = _rows.Count == 0 ? GridControl.InvalidRowHandle : 0;
            if (keepFocusedRow && focusedRow != null)
            {
                var kept = _rows.FindIndex(i => ReferenceEquals(_items[i], focusedRow));
                handle = kept >= 0 ? kept : handle;
            }

            SetFocusedRow(handle, true);
        }

        private void SetRowCount()
        {
            var grid = GridControl?.Grid;
            if (grid == null)
            {
                return;
            }

            _syncing = true;
            try
            {
                grid.RowCount = grid.Columns.Count == 0 ? 0 : _rows.Count;
                grid.Invalidate();
            }
            finally
            {
                _syncing = false;
            }

            SyncCurrentCell();
        }

        /// <summary>
        /// Focuses a row. FocusedRowChanged is raised when the handle or its row object changes,
        /// FocusedRowObjectChanged when the row object changes.
        /// </summary>
        private void SetFocusedRow(int handle, bool rebound)
        {
            var previousHandle = _focusedHandle;
            var previousRow = _focusedRow;
            _focusedHandle = handle;
            _focusedRow = GetRow(handle);
            SyncCurrentCell();
            var rowChanged = !ReferenceEquals(previousRow, _focusedRow);
            if (previousHandle != handle || rowChanged)
            {
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(handle));
            }

            if (rowChanged)
            {
                FocusedRowObjectChanged?.Invoke(this, new FocusedRowObjectChangedEventArgs(_focusedRow));
            }
        }

        private void SyncCurrentCell()
        {
            var grid = GridControl?.Grid;
            if (grid == null || _syncing)
            {
                return;
            }

            _syncing = true;
            try
            {
                if (IsValidHandle(_focusedHandle) && _focusedHandle < grid.RowCount && grid.Columns.Count > 0)
                {
                    if (grid.CurrentCell?.RowIndex != _focusedHandle)
                    {
                        grid.CurrentCell = grid.Rows[_focusedHandle].Cells[0];
                    }
                }
                else
                {
                    grid.CurrentCell = null;
                }
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                _syncing = false;
            }
        }

        private bool IsValidHandle(int handle) => handle >= 0 && handle < _rows.Count;

        private object GetCellValue(int rowIndex, int columnIndex)
        {
            if (!IsValidHandle(rowIndex) || columnIndex < 0 || columnIndex >= _shownColumns.Count)
            {
                return null;
            }

            var column = _shownColumns[columnIndex];
            var row = GetRow(rowIndex);
            return column.ColumnEdit is RepositoryItemCheckEdit
                ? GetValue(row, column.FieldName) is bool value && value
                : (object)GetDisplayText(row, column);
        }

        private string GetDisplayText(object row, GridColumn column) => column.DisplayFormat.Format(GetValue(row, column.FieldName));

        private object GetValue(object row, string fieldName)
        {
            var path = GetPath(row?.GetType(), fieldName);
            if (path == null)
            {
                return null;
            }

            var value = row;
            foreach (var property in path)
            {
                if (value == null)
                {
                    return null;
                }

                value = property.GetValue(value);
            }

            return value;
        }

        private PropertyDescriptor[] GetPath(Type type, string fieldName)
        {
            if (type == null || string.IsNullOrEmpty(fieldName))
            {
                return null;
            }

            var key = type.FullName + "|" + fieldName;
            if (_paths.TryGetValue(key, out var path))
            {
                return path;
            }

            var properties = new List<PropertyDescriptor>();
            foreach (var name in fieldName.Split('.'))
            {
                var property = TypeDescriptor.GetProperties(type)[name];
                if (property == null)
                {
                    properties = null;
                    break;
                }

                properties.Add(property);
                type = property.PropertyType;
            }

            path = properties?.ToArray();
            _paths[key] = path;
            return path;
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var row = GetRow(e.RowIndex);
            if (row == null || e.ColumnIndex < 0 || e.ColumnIndex >= _shownColumns.Count)
            {
                return;
            }

            foreach (var condition in FormatConditions)
            {
                if (condition.Column == null || (!condition.ApplyToRow && condition.Column != _shownColumns[e.ColumnIndex]))
                {
                    continue;
                }

                if (condition.IsMet(GetValue(row, condition.Column.FieldName)))
                {
                    if (condition.Appearance.Options.UseForeColor)
                    {
                        e.CellStyle.ForeColor = condition.Appearance.ForeColor;
                        e.CellStyle.SelectionForeColor = condition.Appearance.ForeColor;
                    }

                    if (condition.Appearance.Options.UseBackColor)
                    {
                        e.CellStyle.BackColor = condition.Appearance.BackColor;
                    }
                }
            }
        }

        private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || !IsValidHandle(e.RowIndex))
            {
                return;
            }

            if (e.Button == MouseButtons.Right)
            {
                SetFocusedRow(e.RowIndex, false);
                // Only the row menu is raised here, on a right click over a cell; DevExpress also
                // raises PopupMenuShowing for column headers and other parts of the view.
                var args = new PopupMenuShowingEventArgs(GridMenuType.Row, new DXPopupMenu());
                PopupMenuShowing?.Invoke(this, args);
                var grid = GridControl.Grid;
                var cell = grid.GetCellDisplayRectangle(Math.Max(0, e.ColumnIndex), e.RowIndex, false);
                args.Menu?.Show(grid, new Point(cell.Left + e.X, cell.Top + e.Y));
                return;
            }

            if (e.Button == MouseButtons.Left && e.ColumnIndex >= 0 && e.ColumnIndex < _shownColumns.Count
                && _shownColumns[e.ColumnIndex].ColumnEdit is RepositoryItemCheckEdit checkEdit)
            {
                ToggleCheck(e.RowIndex, _shownColumns[e.ColumnIndex], checkEdit);
            }
        }

        /// <summary>
        /// Flips a check-box cell of an editable column: EditValueChanging may cancel, then the
        /// row's property is set and CheckedChanged raised.
        /// </summary>
        private void ToggleCheck(int rowHandle, GridColumn column, RepositoryItemCheckEdit checkEdit)
        {
            if (!OptionsBehavior.Editable || OptionsBehavior.ReadOnly || column.OptionsColumn.ReadOnly || !column.OptionsColumn.AllowEdit)
            {
                return;
            }

            SetFocusedRow(rowHandle, false);
            var row = GetRow(rowHandle);
            var path = GetPath(row.GetType(), column.FieldName);
            var oldValue = GetValue(row, column.FieldName) is bool value && value;
            if (path == null || !checkEdit.RaiseEditValueChanging(!oldValue))
            {
                return;
            }

            var target = row;
            foreach (var property in path.Take(path.Length - 1))
            {
                target = property.GetValue(target);
            }

            path.Last().SetValue(target, !oldValue);
            GridControl.Grid.InvalidateRow(rowHandle);
            checkEdit.RaiseCheckedChanged(!oldValue);
        }

        private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0 || e.ColumnIndex >= _shownColumns.Count)
            {
                return;
            }

            var column = _shownColumns[e.ColumnIndex];
            var allowed = column.OptionsColumn.AllowSort == DefaultBoolean.True
                || (column.OptionsColumn.AllowSort == DefaultBoolean.Default && OptionsCustomization.AllowSort);
            if (!allowed)
            {
                return;
            }

            // Shift is not read, so each click replaces all sorting with this one column, flipping
            // only from Ascending to Descending; in DevExpress a Shift+click adds the column to
            // the existing sort.
            var current = SortInfo.FirstOrDefault(x => x.Column == column);
            var order = current?.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            var changed = SortInfo.Changed;
            SortInfo.Changed = null;
            SortInfo.Clear();
            SortInfo.Changed = changed;
            SortInfo.Add(new GridColumnSortInfo(column, order));
            OnColumnsChanged();
        }

        private static Type ElementType(object source)
        {
            return source?.GetType().GetInterfaces()
                .Where(x => x.IsGenericType && x.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                .Select(x => x.GetGenericArguments()[0])
                .FirstOrDefault(x => x != typeof(object));
        }

        /// <summary>
        /// Orders values of one column: nulls first, then by IComparable, else by text.
        /// </summary>
        private class ValueComparer : IComparer<object>
        {
            public int Compare(object x, object y)
            {
                if (x == null || y == null)
                {
                    return x == null ? (y == null ? 0 : -1) : 1;
                }

                if (x is IComparable comparable && x.GetType() == y.GetType())
                {
                    return comparable.CompareTo(y);
                }

                return string.Compare(Convert.ToString(x, CultureInfo.CurrentCulture), Convert.ToString(y, CultureInfo.CurrentCulture),
                    StringComparison.CurrentCulture);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId
    {
        PopupFilterCustom,
        CustmomizeGridGroupingAreaButton,
        MenuColumnShowGroupPanel,
        MenuColumnHideGroupPanel,
        MenuColumnClearSorting
    }

    /// <summary>
    /// Texts of the grid's menus.
    /// </summary>
    public class GridLocalizer
    {
        private static readonly Dictionary<GridStringId, string> Strings = new Dictionary<GridStringId, string>
        {
            [GridStringId.PopupFilterCustom] = "(Настройка)",
            [GridStringId.CustmomizeGridGroupingAreaButton] = "Область группировки",
            [GridStringId.MenuColumnShowGroupPanel] = "Показать панель группировки",
            [GridStringId.MenuColumnHideGroupPanel] = "Скрыть панель группировки",
            [GridStringId.MenuColumnClearSorting] = "Очистить сортировку"
        };

        public static GridLocalizer Active { get; } = new GridLocalizer();

        /// <summary>
        /// Only these five ids have texts, all fixed Russian ones, and any other id throws
        /// KeyNotFoundException; DevExpress knows many more ids and returns its built-in English
        /// strings unless a localization is installed.
        /// </summary>
        public string GetLocalizedString(GridStringId id) => Strings[id];
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>
    /// Placeholder: the program imports this namespace but uses none of its types.
    /// </summary>
    internal static class NamespacePlaceholder
    {
    }
}
