// Stands in for Telerik WinControls (grid view). Written from DraroZo's calls: the grid keeps its own
// rows (each with cells by column index), columns and current row, and shows them in a DataGridView.
// DataSource makes one column per public property of the list's items and one row per item; setting
// CurrentRow, or the user moving to another row, raises SelectionChanged; BestFitColumns sizes columns to
// their contents and the sized widths are read back through each column's Width.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    [Flags]
    public enum BestFitColumnMode { AllCells = 1, DataCells = 2, DisplayedCells = 4 }

    public enum GridViewClipboardCopyMode { Cells, EnableAlwaysIncludeHeaderText }

    public class TableViewDefinition
    {
    }

    /// <summary>The view rows are made for; a row made for it gets one cell per column of the grid.</summary>
    public class GridViewInfo
    {
        internal GridViewInfo(RadGridView grid) { Grid = grid; }

        internal RadGridView Grid { get; private set; }
    }

    public class GridViewDataColumn
    {
        internal readonly DataGridViewTextBoxColumn Column = new DataGridViewTextBoxColumn();

        public GridViewDataColumn()
        {
            Column.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        public string Name
        {
            get { return Column.Name; }
            set { Column.Name = value; }
        }

        public string HeaderText
        {
            get { return Column.HeaderText; }
            set { Column.HeaderText = value; }
        }

        public int Width
        {
            get { return Column.Width; }
            set { Column.Width = value; }
        }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn()
        {
        }

        /// <summary>A column named after the field; its header shows the same name.</summary>
        public GridViewTextBoxColumn(string fieldName)
        {
            Name = fieldName;
            HeaderText = fieldName;
        }

        /// <summary>
        /// These column settings are only stored in this stub. The column's sort mode is fixed to
        /// not sortable in its constructor whatever AllowSort says, and filtering, grouping, hiding
        /// and reordering are not governed per column. In Telerik these flags decide what the user
        /// may do with that column.
        /// </summary>
        public bool AllowFiltering { get; set; }
        public bool AllowGroup { get; set; }
        public bool AllowHide { get; set; }
        public bool AllowReorder { get; set; }
        public bool AllowSort { get; set; }
    }

    public class GridViewColumnCollection : ItemList<GridViewDataColumn> { }

    public class GridViewRowCollection : ItemList<GridViewRowInfo> { }

    public class GridViewCellInfo
    {
        private readonly GridViewRowInfo _row;
        private readonly int _index;

        internal GridViewCellInfo(GridViewRowInfo row, int index)
        {
            _row = row;
            _index = index;
        }

        public object Value
        {
            get { return _index < _row.Values.Count ? _row.Values[_index] : null; }
            set
            {
                while (_row.Values.Count <= _index) _row.Values.Add(null);
                _row.Values[_index] = value;
                if (_row.Grid != null) _row.Grid.ShowCell(_row, _index);
            }
        }
    }

    public class GridViewCellInfoCollection
    {
        private readonly GridViewRowInfo _row;

        internal GridViewCellInfoCollection(GridViewRowInfo row) { _row = row; }

        public GridViewCellInfo this[int index]
        {
            get { return new GridViewCellInfo(_row, index); }
        }
    }

    public class GridViewRowInfo
    {
        internal readonly List<object> Values = new List<object>();

        internal GridViewRowInfo(GridViewInfo view)
        {
            Grid = view.Grid;
            for (int i = 0; i < Grid.Columns.Count; i++) Values.Add(null);
        }

        internal RadGridView Grid { get; private set; }

        public GridViewCellInfoCollection Cells { get { return new GridViewCellInfoCollection(this); } }

        /// <summary>Position in the grid's rows, or -1 when the row is not in them.</summary>
        public int Index { get { return Grid.Rows.IndexOf(this); } }

        public bool IsCurrent
        {
            get { return Grid.CurrentRow == this; }
            set
            {
                if (value) Grid.CurrentRow = this;
                else if (Grid.CurrentRow == this) Grid.CurrentRow = null;
            }
        }
    }

    public class GridViewDataRowInfo : GridViewRowInfo
    {
        public GridViewDataRowInfo(GridViewInfo viewInfo) : base(viewInfo)
        {
        }
    }

    /// <summary>The grid's settings and columns.</summary>
    public class GridViewTemplate : ISupportInitialize
    {
        private readonly RadGridView _grid;
        private readonly GridViewColumnCollection _columns = new GridViewColumnCollection();
        private GridViewClipboardCopyMode _clipboardCopyMode;

        internal GridViewTemplate(RadGridView grid)
        {
            _grid = grid;
            _columns.Inserted = (index, column) => _grid.ColumnsChanged();
            _columns.Removed = index => _grid.ColumnsChanged();
            _columns.Cleared = _grid.ColumnsChanged;
        }

        public GridViewColumnCollection Columns { get { return _columns; } }

        public bool ShowRowHeaderColumn
        {
            get { return _grid.Host.RowHeadersVisible; }
            set { _grid.Host.RowHeadersVisible = value; }
        }

        public bool AllowColumnReorder
        {
            get { return _grid.Host.AllowUserToOrderColumns; }
            set { _grid.Host.AllowUserToOrderColumns = value; }
        }

        public bool AllowRowResize
        {
            get { return _grid.Host.AllowUserToResizeRows; }
            set { _grid.Host.AllowUserToResizeRows = value; }
        }

        public GridViewClipboardCopyMode ClipboardCopyMode
        {
            get { return _clipboardCopyMode; }
            set
            {
                _clipboardCopyMode = value;
                _grid.Host.ClipboardCopyMode = value == GridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText
                    ? DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText
                    : DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            }
        }

        /// <summary>
        /// These settings, down to ViewDefinition, are only stored in this stub and change nothing
        /// the grid shows or allows. In Telerik they take effect: for example, AllowAddNewRow shows
        /// the new-row line, ShowFilteringRow shows the filter row, and EnableSorting lets the user
        /// sort by clicking a header.
        /// </summary>
        public bool AllowAddNewRow { get; set; }
        public bool AllowCellContextMenu { get; set; }
        public bool AllowColumnChooser { get; set; }
        public bool AllowColumnHeaderContextMenu { get; set; }
        public bool AllowDeleteRow { get; set; }
        public bool AllowDragToGroup { get; set; }
        public bool AllowEditRow { get; set; }
        public bool EnableGrouping { get; set; }
        public bool EnableSorting { get; set; }
        public bool ShowFilteringRow { get; set; }
        public TableViewDefinition ViewDefinition { get; set; }

        /// <summary>
        /// Both calls are empty in this stub, so nothing is deferred between them and every setting
        /// takes effect at once.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadScrollBarElement : RadElement
    {
        private readonly Func<bool> _shown;

        internal RadScrollBarElement(Func<bool> shown) { _shown = shown; }

        /// <summary>Visible while the grid shows its scroll bar, otherwise Collapsed.</summary>
        public override ElementVisibility Visibility
        {
            get { return _shown() ? ElementVisibility.Visible : ElementVisibility.Collapsed; }
            // The value set is ignored in this stub, so the element's visibility only follows the
            // grid's scroll bar. In Telerik, setting Visibility on an element gives it that
            // visibility.
            set { }
        }
    }

    public class GridTableElement : RadElement
    {
        internal GridTableElement(RadScrollBarElement vScrollBar) { VScrollBar = vScrollBar; }

        public RadScrollBarElement VScrollBar { get; private set; }
    }

    public class RadGridView : Control, ISupportInitialize
    {
        internal class GridHost : DataGridView
        {
            /// <summary>Whether the rows are taller than the grid shows, so the vertical scroll bar is needed.</summary>
            public bool VerticalScrollShown
            {
                get { return RowCount * RowTemplate.Height + (ColumnHeadersVisible ? ColumnHeadersHeight : 0) > ClientSize.Height; }
            }
        }

        internal readonly GridHost Host = new GridHost();
        private readonly GridViewRowCollection _rows = new GridViewRowCollection();
        private readonly GridViewTemplate _masterTemplate;
        private readonly GridViewInfo _masterView;
        private readonly GridTableElement _tableElement;
        private GridViewRowInfo _currentRow;
        private object _dataSource;
        private bool _syncing;

        public RadGridView()
        {
            Host.Dock = DockStyle.Fill;
            Host.AllowUserToAddRows = false;
            Host.AllowUserToDeleteRows = false;
            Host.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Host.MultiSelect = false;
            Host.BackgroundColor = System.Drawing.SystemColors.Window;
            Host.CurrentCellChanged += Host_CurrentCellChanged;
            Host.CellValueChanged += Host_CellValueChanged;
            Host.DoubleClick += (sender, e) => OnDoubleClick(e);
            Host.KeyPress += (sender, e) => OnKeyPress(e);
            Controls.Add(Host);
            _masterTemplate = new GridViewTemplate(this);
            _masterView = new GridViewInfo(this);
            _tableElement = new GridTableElement(new RadScrollBarElement(() => Host.VerticalScrollShown));
            _rows.Inserted = RowInserted;
            _rows.Removed = RowRemoved;
            _rows.Cleared = RowsCleared;
        }

        public event EventHandler SelectionChanged;

        public GridViewTemplate MasterTemplate { get { return _masterTemplate; } }

        public GridViewInfo MasterView { get { return _masterView; } }

        public GridTableElement TableElement { get { return _tableElement; } }

        public GridViewColumnCollection Columns { get { return _masterTemplate.Columns; } }

        public GridViewRowCollection Rows { get { return _rows; } }

        public bool ReadOnly
        {
            get { return Host.ReadOnly; }
            set { Host.ReadOnly = value; }
        }

        /// <summary>
        /// Only stored in this stub, so no group panel is ever shown. In Telerik, true shows the
        /// panel above the grid where columns are dragged to group rows.
        /// </summary>
        public bool ShowGroupPanel { get; set; }

        public GridViewRowInfo CurrentRow
        {
            get { return _currentRow; }
            set
            {
                if (_currentRow == value) return;
                _currentRow = value;
                ShowCurrentRow();
                if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>Binding replaces the columns and rows with the list's properties and items; null drops the rows.</summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                _syncing = true;
                _rows.Clear();
                if (value != null)
                {
                    PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(value);
                    Columns.Clear();
                    foreach (PropertyDescriptor property in properties)
                        Columns.Add(new GridViewTextBoxColumn(property.Name));
                    foreach (object item in (IEnumerable)ListBindingHelper.GetList(value))
                    {
                        GridViewDataRowInfo row = new GridViewDataRowInfo(_masterView);
                        for (int i = 0; i < properties.Count; i++)
                            row.Values[i] = properties[i].GetValue(item);
                        _rows.Add(row);
                    }
                }
                _syncing = false;
                ShowAll();
            }
        }

        public void BestFitColumns(BestFitColumnMode mode)
        {
            DataGridViewAutoSizeColumnsMode sizeMode = DataGridViewAutoSizeColumnsMode.AllCells;
            if ((mode & BestFitColumnMode.AllCells) == 0)
            {
                if ((mode & BestFitColumnMode.DisplayedCells) != 0)
                    sizeMode = (mode & BestFitColumnMode.DataCells) != 0 ? DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader : DataGridViewAutoSizeColumnsMode.DisplayedCells;
                else
                    sizeMode = DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            }
            Host.AutoResizeColumns(sizeMode);
        }

        #region Keeping the DataGridView in step

        private object[] ValuesOf(GridViewRowInfo row)
        {
            object[] values = new object[Host.ColumnCount];
            for (int i = 0; i < values.Length && i < row.Values.Count; i++) values[i] = row.Values[i];
            return values;
        }

        internal void ShowCell(GridViewRowInfo row, int column)
        {
            int index = _rows.IndexOf(row);
            if (_syncing || index < 0 || index >= Host.RowCount || column >= Host.ColumnCount) return;
            _syncing = true;
            Host.Rows[index].Cells[column].Value = row.Values[column];
            _syncing = false;
        }

        private void RowInserted(int index, GridViewRowInfo row)
        {
            if (_syncing || Host.ColumnCount == 0) return;
            _syncing = true;
            Host.Rows.Insert(index, ValuesOf(row));
            _syncing = false;
            ShowCurrentRow();
        }

        private void RowRemoved(int index)
        {
            if (_currentRow != null && !_rows.Contains(_currentRow))
                _currentRow = _rows.Count > 0 ? _rows[Math.Min(index, _rows.Count - 1)] : null;
            if (_syncing) return;
            if (index < Host.RowCount)
            {
                _syncing = true;
                Host.Rows.RemoveAt(index);
                _syncing = false;
            }
            ShowCurrentRow();
        }

        private void RowsCleared()
        {
            _currentRow = null;
            if (_syncing) return;
            _syncing = true;
            Host.Rows.Clear();
            _syncing = false;
        }

        internal void ColumnsChanged()
        {
            if (_syncing) return;
            ShowAll();
        }

        /// <summary>Rebuilds the DataGridView's columns and rows from the grid's own.</summary>
        private void ShowAll()
        {
            _syncing = true;
            Host.Rows.Clear();
            Host.Columns.Clear();
            foreach (GridViewDataColumn column in Columns) Host.Columns.Add(column.Column);
            if (Host.ColumnCount > 0)
                foreach (GridViewRowInfo row in _rows) Host.Rows.Add(ValuesOf(row));
            _syncing = false;
            ShowCurrentRow();
        }

        private void ShowCurrentRow()
        {
            _syncing = true;
            int index = _currentRow != null ? _rows.IndexOf(_currentRow) : -1;
            if (index >= 0 && index < Host.RowCount && Host.ColumnCount > 0)
            {
                Host.CurrentCell = Host.Rows[index].Cells[0];
                Host.Rows[index].Selected = true;
            }
            else
            {
                Host.CurrentCell = null;
                Host.ClearSelection();
            }
            _syncing = false;
        }

        private void Host_CurrentCellChanged(object sender, EventArgs e)
        {
            if (_syncing) return;
            GridViewRowInfo row = Host.CurrentCell != null && Host.CurrentCell.RowIndex < _rows.Count ? _rows[Host.CurrentCell.RowIndex] : null;
            if (row == _currentRow) return;
            _currentRow = row;
            if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
        }

        private void Host_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_syncing || e.RowIndex < 0 || e.RowIndex >= _rows.Count) return;
            _rows[e.RowIndex].Cells[e.ColumnIndex].Value = Host.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
        }

        #endregion

        public void BeginInit() { }
        public void EndInit() { }
    }
}
