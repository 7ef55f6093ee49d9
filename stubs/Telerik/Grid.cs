// Stand-in for the Telerik grid (RadGridView, its template, columns, rows, cells, filter
// expressions, events and the Excel exporter class), on a Windows Forms DataGridView bound to a
// DataView of the data source, so that column filters become the view's RowFilter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;

using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.Data
{
    /// <summary>
    /// RadGridView hosts a DataGridView and, above it, a panel of filter text boxes. Bind gets the
    /// list from DataSource and DataMember, copies a DataView source into its own view, and adds a
    /// generated column for each field no column already shows. ApplyView then rebuilds the view's
    /// RowFilter and Sort from every column's Filter, typed FilterText and SortOrder whenever one
    /// of them changes. Row wrappers are kept in the DataGridViewRow's Tag, so the same row gives
    /// the same object each time. Elements that a CellFormatting handler puts into a cell are kept
    /// per cell, and the grid then draws and clicks them. This list is emptied on every bind and
    /// view change.
    /// </summary>
    public enum GridKnownFunction { NoFilter, EQUALTO, NOTEQUALTO, GREATERTHAN, GREATERTHANOREQUALTO, LESSTHAN, LESSTHANOREQUALTO }

    public class ParameterValuePair
    {
        public ParameterValuePair()
        {
        }

        public ParameterValuePair(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ParameterValuePairCollection : List<ParameterValuePair>
    {
        public void Add(string name, object value)
        {
            Add(new ParameterValuePair(name, value));
        }
    }

    public class FilterPredicate
    {
        private readonly List<object> values = new List<object>();

        public List<object> Values { get { return values; } }
    }

    /// <summary>A column filter: "field function @parameter", joined to the others by its operation.</summary>
    public class FilterExpression
    {
        public enum BinaryOperation { AND, OR, BINARY_AND, BINARY_OR }

        private readonly ParameterValuePairCollection parameters = new ParameterValuePairCollection();
        private readonly List<FilterPredicate> predicates = new List<FilterPredicate>();

        public FilterExpression()
        {
        }

        public FilterExpression(BinaryOperation operation, GridKnownFunction function, string parameterName)
        {
            Operation = operation;
            Function = function;
            ParameterName = parameterName;
        }

        public string FieldName { get; set; }
        public BinaryOperation Operation { get; set; }
        public GridKnownFunction Function { get; set; }
        public string ParameterName { get; set; }
        public ParameterValuePairCollection Parameters { get { return parameters; } }
        public List<FilterPredicate> Predicates { get { return predicates; } }

        /// <summary>The RowFilter condition on the field, or null while it filters nothing.</summary>
        internal string ToRowFilter(string field, Type fieldType)
        {
            string op = null;
            switch (Function)
            {
                case GridKnownFunction.EQUALTO: op = "="; break;
                case GridKnownFunction.NOTEQUALTO: op = "<>"; break;
                case GridKnownFunction.GREATERTHAN: op = ">"; break;
                case GridKnownFunction.GREATERTHANOREQUALTO: op = ">="; break;
                case GridKnownFunction.LESSTHAN: op = "<"; break;
                case GridKnownFunction.LESSTHANOREQUALTO: op = "<="; break;
            }
            ParameterValuePair parameter = parameters.Find(p => p.Name == ParameterName);
            if (op == null || parameter == null || parameter.Value == null)
                return null;
            object value = parameter.Value;
            try
            {
                value = Convert.ChangeType(value, fieldType, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
            }
            return "[" + field.Replace("]", "\\]") + "] " + op + " " + Literal(value);
        }

        private static string Literal(object value)
        {
            if (value is string)
                return "'" + ((string)value).Replace("'", "''") + "'";
            if (value is bool)
                return (bool)value ? "true" : "false";
            if (value is DateTime)
                return "#" + ((DateTime)value).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}

namespace Telerik.Data
{
    /// <summary>Made by the export code before it writes the grid with its own exporter.</summary>
    public class RadGridViewExcelExporter
    {
    }
}

namespace Telerik.WinControls.UI
{
    public enum RadSortOrder { None, Ascending, Descending }

    public enum GridViewAutoSizeColumnsMode { None, Fill }

    public class GridViewCellEventArgs : EventArgs
    {
        public GridViewCellEventArgs(int columnIndex, int rowIndex)
        {
            ColumnIndex = columnIndex;
            RowIndex = rowIndex;
        }

        public int ColumnIndex { get; private set; }
        public int RowIndex { get; private set; }
    }

    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    public class CellFormattingEventArgs : EventArgs
    {
        public CellFormattingEventArgs(GridCellElement cellElement) { CellElement = cellElement; }
        public GridCellElement CellElement { get; private set; }
    }

    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);

    public class GridViewBindingCompleteEventArgs : EventArgs
    {
    }

    public delegate void GridViewBindingCompleteEventHandler(object sender, GridViewBindingCompleteEventArgs e);

    public class GridViewCollectionChangedEventArgs : EventArgs
    {
    }

    public delegate void GridViewCollectionChangedEventHandler(object sender, GridViewCollectionChangedEventArgs e);

    public class ContextMenuOpeningEventArgs : CancelEventArgs
    {
        public ContextMenuOpeningEventArgs(RadDropDownMenu contextMenu) { ContextMenu = contextMenu; }
        public RadDropDownMenu ContextMenu { get; private set; }
    }

    public delegate void ContextMenuOpeningEventHandler(object sender, ContextMenuOpeningEventArgs e);

    /// <summary>A cell as the formatting and click events see it.</summary>
    public class GridCellElement : RadElement
    {
        internal GridCellElement(GridViewColumn column, GridViewRowInfo row, int columnIndex)
        {
            ColumnInfo = column;
            RowInfo = row;
            ColumnIndex = columnIndex;
        }

        public GridViewColumn ColumnInfo { get; private set; }
        public GridViewRowInfo RowInfo { get; private set; }
        public int ColumnIndex { get; private set; }
        public GridDataRowElement RowElement { get { return RowInfo == null ? null : new GridDataRowElement(); } }
    }

    public class GridDataCellElement : GridCellElement
    {
        internal GridDataCellElement(GridViewColumn column, GridViewRowInfo row, int columnIndex) : base(column, row, columnIndex) { }
    }

    public class GridHeaderCellElement : GridCellElement
    {
        internal GridHeaderCellElement(GridViewColumn column, int columnIndex) : base(column, null, columnIndex) { }
    }

    public class GridFilterCellElement : GridCellElement
    {
        public const string ParameterName = "@FilterEditor1";

        internal GridFilterCellElement(GridViewColumn column, int columnIndex) : base(column, null, columnIndex) { }
    }

    public class GridDataRowElement : RadElement
    {
    }

    public class GridTableElement : RadElement
    {
        private readonly DataGridView grid;

        internal GridTableElement(DataGridView grid) { this.grid = grid; }

        public int TableHeaderHeight
        {
            get { return grid.ColumnHeadersHeight; }
            set { grid.ColumnHeadersHeight = value; }
        }
    }

    /// <summary>A grid column, shown by a DataGridView column.</summary>
    public class GridViewColumn
    {
        private string uniqueName;

        internal GridViewColumn(DataGridViewColumn native)
        {
            Native = native;
            native.Tag = this;
        }

        internal DataGridViewColumn Native { get; private set; }
        internal RadGridView Owner { get; set; }
        public string HeaderText { get { return Native.HeaderText; } set { Native.HeaderText = value; } }
        public bool IsVisible { get { return Native.Visible; } set { Native.Visible = value; } }
        public int Width { get { return Native.Width; } set { Native.Width = Math.Max(value, Native.MinimumWidth); } }
        public int MinWidth { get { return Native.MinimumWidth; } set { Native.MinimumWidth = Math.Max(2, value); } }
        public bool ReadOnly { get { return Native.ReadOnly; } set { Native.ReadOnly = value; } }
        public bool AllowResize { get { return Native.Resizable != DataGridViewTriState.False; } set { Native.Resizable = value ? DataGridViewTriState.True : DataGridViewTriState.False; } }

        public ContentAlignment TextAlignment
        {
            get { return Alignment(Native.DefaultCellStyle.Alignment); }
            set { Native.DefaultCellStyle.Alignment = Alignment(value); }
        }

        public ContentAlignment HeaderTextAlignment
        {
            get { return Alignment(Native.HeaderCell.Style.Alignment); }
            set { Native.HeaderCell.Style.Alignment = Alignment(value); }
        }

        /// <summary>Widens or narrows the column to fit its header and cells.</summary>
        public void BestFit()
        {
            if (Native.DataGridView != null)
                Native.Width = Native.GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true);
        }

        public string UniqueName
        {
            get { return uniqueName; }
            set { uniqueName = value; Native.Name = value; }
        }

        private static DataGridViewContentAlignment Alignment(ContentAlignment value)
        {
            return (DataGridViewContentAlignment)(int)value;
        }

        private static ContentAlignment Alignment(DataGridViewContentAlignment value)
        {
            return value == DataGridViewContentAlignment.NotSet ? ContentAlignment.MiddleLeft : (ContentAlignment)(int)value;
        }
    }

    /// <summary>A column bound to a field of the data source.</summary>
    public class GridViewDataColumn : GridViewColumn
    {
        private FilterExpression filter;
        private RadSortOrder sortOrder;
        private bool allowSort = true;

        public GridViewDataColumn() : this(new DataGridViewTextBoxColumn()) { }

        internal GridViewDataColumn(DataGridViewColumn native) : base(native) { }

        internal bool Generated { get; set; }
        internal TextBox FilterBox { get; set; }
        internal string FilterText { get; set; }
        public string FieldAlias { get; set; }
        public bool IsAutoGenerated { get; set; }
        /// <summary>
        /// AllowGroup and VisibleInColumnChooser are only stored here. Telerik's grid uses them for
        /// grouping and for its column chooser, and this stub has neither.
        /// </summary>
        public bool AllowGroup { get; set; }
        public bool VisibleInColumnChooser { get; set; }
        public Type DataType { get { return Native.ValueType; } set { Native.ValueType = value; } }
        public string DataField { get { return FieldName; } }

        public string FieldName
        {
            get { return Native.DataPropertyName; }
            set
            {
                Native.DataPropertyName = value;
                if (UniqueName == null)
                    Native.Name = value;
            }
        }

        public bool WrapText
        {
            get { return Native.DefaultCellStyle.WrapMode == DataGridViewTriState.True; }
            set { Native.DefaultCellStyle.WrapMode = value ? DataGridViewTriState.True : DataGridViewTriState.NotSet; }
        }

        public bool AllowSort
        {
            get { return allowSort; }
            set { allowSort = value; Native.SortMode = value ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable; }
        }

        public RadSortOrder SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; if (Owner != null) Owner.ApplyView(false); }
        }

        /// <summary>Setting a filter filters the grid's rows at once.</summary>
        public FilterExpression Filter
        {
            get { return filter; }
            set { filter = value; if (Owner != null) Owner.ApplyView(); }
        }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public bool Multiline { get { return WrapText; } set { WrapText = value; } }
    }

    public class GridViewDecimalColumn : GridViewDataColumn
    {
        /// <summary>
        /// Only stored: nothing here formats or edits values with it. In Telerik's decimal column
        /// it sets the decimal places of the column's editor.
        /// </summary>
        public int DecimalPlaces { get; set; }
    }

    public class GridViewCheckBoxColumn : GridViewDataColumn
    {
        public GridViewCheckBoxColumn() : base(new DataGridViewCheckBoxColumn()) { }
    }

    public class GridViewColumnCollection : Collection<GridViewDataColumn>
    {
        private readonly RadGridView owner;

        internal GridViewColumnCollection(RadGridView owner) { this.owner = owner; }

        /// <summary>The column of that unique name, else of that field; null if none.</summary>
        public GridViewDataColumn this[string name]
        {
            get
            {
                foreach (GridViewDataColumn column in this)
                    if (string.Equals(column.UniqueName, name, StringComparison.OrdinalIgnoreCase))
                        return column;
                foreach (GridViewDataColumn column in this)
                    if (string.Equals(column.FieldName, name, StringComparison.OrdinalIgnoreCase))
                        return column;
                return null;
            }
        }

        protected override void InsertItem(int index, GridViewDataColumn item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            owner.Grid.Columns.Insert(index, item.Native);
        }

        /// <summary>The column leaves the collection first: the grid re-lays its columns out while it removes one.</summary>
        protected override void RemoveItem(int index)
        {
            GridViewDataColumn column = this[index];
            base.RemoveItem(index);
            owner.Grid.Columns.Remove(column.Native);
            if (column.FilterBox != null)
                column.FilterBox.Dispose();
        }

        protected override void ClearItems()
        {
            while (Count > 0)
                RemoveItem(Count - 1);
        }

        protected override void SetItem(int index, GridViewDataColumn item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }
    }

    public class GridViewCellInfo
    {
        private readonly GridViewRowInfo row;
        private readonly GridViewColumn column;
        private readonly string fieldName;

        internal GridViewCellInfo(GridViewRowInfo row, GridViewColumn column, string field)
        {
            this.row = row;
            this.column = column;
            this.fieldName = field;
        }

        public object Value
        {
            get
            {
                if (column != null)
                    return row.Native.Cells[column.Native.Index].Value;
                DataRowView data = row.Native.DataBoundItem as DataRowView;
                return data != null && data.Row.Table.Columns.Contains(fieldName) ? data[fieldName] : null;
            }
            set
            {
                if (column != null)
                    row.Native.Cells[column.Native.Index].Value = value;
                else
                    ((DataRowView)row.Native.DataBoundItem)[fieldName] = value;
            }
        }
    }

    public class GridViewCellInfoCollection
    {
        private readonly GridViewRowInfo row;

        internal GridViewCellInfoCollection(GridViewRowInfo row) { this.row = row; }

        public GridViewCellInfo this[int index] { get { return new GridViewCellInfo(row, row.Owner.Columns[index], null); } }
        public GridViewCellInfo this[string name] { get { return new GridViewCellInfo(row, row.Owner.Columns[name], name); } }
    }

    /// <summary>A row of the grid, shown by a DataGridView row.</summary>
    public class GridViewRowInfo
    {
        internal GridViewRowInfo(RadGridView owner, DataGridViewRow native)
        {
            Owner = owner;
            Native = native;
        }

        internal RadGridView Owner { get; private set; }
        internal DataGridViewRow Native { get; private set; }
        public GridViewCellInfoCollection Cells { get { return new GridViewCellInfoCollection(this); } }
        public object DataBoundItem { get { return Native.DataBoundItem; } }

        public bool IsSelected
        {
            get { return Native.Selected; }
            set { Native.Selected = value; }
        }

        public bool IsCurrent
        {
            get { return Owner.Grid.CurrentRow == Native; }
            set { if (value) Owner.MakeCurrent(Native); }
        }

        public void EnsureVisible()
        {
            if (Native.Index >= 0 && Native.Visible && !Native.Displayed)
                Owner.Grid.FirstDisplayedScrollingRowIndex = Native.Index;
        }

        /// <summary>Deletes the row from the bound data (or from the grid when it is unbound).</summary>
        public void Delete()
        {
            DataRowView data = Native.DataBoundItem as DataRowView;
            if (data != null)
                data.Delete();
            else
                Owner.Grid.Rows.Remove(Native);
        }

        internal static GridViewRowInfo Of(RadGridView owner, DataGridViewRow native)
        {
            if (native == null)
                return null;
            GridViewRowInfo row = native.Tag as GridViewRowInfo;
            if (row == null)
                native.Tag = row = new GridViewDataRowInfo(owner, native);
            return row;
        }
    }

    public class GridViewDataRowInfo : GridViewRowInfo
    {
        internal GridViewDataRowInfo(RadGridView owner, DataGridViewRow native) : base(owner, native) { }
    }

    public class GridViewRowCollection : IEnumerable<GridViewRowInfo>
    {
        private readonly RadGridView owner;

        internal GridViewRowCollection(RadGridView owner) { this.owner = owner; }

        public int Count { get { return owner.Grid.Rows.Count; } }
        public GridViewRowInfo this[int index] { get { return GridViewRowInfo.Of(owner, owner.Grid.Rows[index]); } }

        public int IndexOf(GridViewRowInfo row)
        {
            return row == null ? -1 : row.Native.Index;
        }

        public void RemoveAt(int index)
        {
            this[index].Delete();
        }

        public IEnumerator<GridViewRowInfo> GetEnumerator()
        {
            List<GridViewRowInfo> rows = new List<GridViewRowInfo>();
            for (int i = 0; i < Count; i++)
                rows.Add(this[i]);
            return rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class GridViewSelectedRowsCollection : IEnumerable<GridViewRowInfo>
    {
        private readonly RadGridView owner;

        internal GridViewSelectedRowsCollection(RadGridView owner) { this.owner = owner; }

        private List<GridViewRowInfo> Rows
        {
            get
            {
                List<GridViewRowInfo> rows = new List<GridViewRowInfo>();
                foreach (DataGridViewRow row in owner.Grid.SelectedRows)
                    rows.Add(GridViewRowInfo.Of(owner, row));
                rows.Sort((a, b) => a.Native.Index.CompareTo(b.Native.Index));
                return rows;
            }
        }

        public int Count { get { return Rows.Count; } }
        public GridViewRowInfo this[int index] { get { return Rows[index]; } }
        public void Clear() { owner.Grid.ClearSelection(); }
        public void Add(GridViewRowInfo row) { row.IsSelected = true; }
        public IEnumerator<GridViewRowInfo> GetEnumerator() { return Rows.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>Clearing it removes every column filter.</summary>
    public class GridFilterExpressionCollection
    {
        private readonly RadGridView owner;

        internal GridFilterExpressionCollection(RadGridView owner) { this.owner = owner; }

        public void Clear()
        {
            foreach (GridViewDataColumn column in owner.Columns)
                column.Filter = null;
        }
    }

    /// <summary>A group-by expression kept with the grid settings (the grid shows no groups).</summary>
    public class GridGroupByExpression : System.Web.UI.IStateManager
    {
        public string Expression { get; set; }
        bool System.Web.UI.IStateManager.IsTrackingViewState { get { return false; } }
        void System.Web.UI.IStateManager.LoadViewState(object state) { Expression = state as string; }
        object System.Web.UI.IStateManager.SaveViewState() { return Expression; }
        void System.Web.UI.IStateManager.TrackViewState() { }
    }

    public class GridGroupByExpressionCollection : List<GridGroupByExpression>
    {
    }

    /// <summary>The grid's sort order, saved and restored as "field ASC, field DESC" text.</summary>
    public class GridSortExpressionCollection : System.Web.UI.IStateManager
    {
        private readonly RadGridView owner;

        internal GridSortExpressionCollection(RadGridView owner) { this.owner = owner; }

        public void Clear()
        {
            foreach (GridViewDataColumn column in owner.Columns)
                column.SortOrder = RadSortOrder.None;
        }

        bool System.Web.UI.IStateManager.IsTrackingViewState { get { return false; } }
        void System.Web.UI.IStateManager.TrackViewState() { }

        object System.Web.UI.IStateManager.SaveViewState()
        {
            List<string> parts = new List<string>();
            foreach (GridViewDataColumn column in owner.Columns)
                if (column.SortOrder != RadSortOrder.None)
                    parts.Add(column.FieldName + (column.SortOrder == RadSortOrder.Descending ? " DESC" : " ASC"));
            return string.Join(",", parts.ToArray());
        }

        void System.Web.UI.IStateManager.LoadViewState(object state)
        {
            foreach (string part in Convert.ToString(state).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] words = part.Trim().Split(' ');
                GridViewDataColumn column = owner.Columns[words[0]];
                if (column != null)
                    column.SortOrder = words.Length > 1 && words[1] == "DESC" ? RadSortOrder.Descending : RadSortOrder.Ascending;
            }
        }
    }

    /// <summary>The grid's settings and columns (its master template).</summary>
    public class GridViewTemplate : ISupportInitialize
    {
        private readonly RadGridView owner;
        private readonly GridGroupByExpressionCollection groupByExpressions = new GridGroupByExpressionCollection();
        private GridSortExpressionCollection sortExpressions;
        private bool showFilteringRow = true;
        private bool enableFiltering;

        internal GridViewTemplate(RadGridView owner)
        {
            this.owner = owner;
            AutoGenerateColumns = true;
        }

        public GridViewColumnCollection Columns { get { return owner.Columns; } }
        public GridViewRowCollection Rows { get { return owner.Rows; } }
        public int RowCount { get { return owner.RowCount; } }
        public GridFilterExpressionCollection FilterExpressions { get { return owner.FilterExpressions; } }
        public GridSortExpressionCollection SortExpressions { get { return sortExpressions ?? (sortExpressions = new GridSortExpressionCollection(owner)); } }
        public GridGroupByExpressionCollection GroupByExpressions { get { return groupByExpressions; } }
        public object DataSource { get { return owner.DataSource; } set { owner.DataSource = value; } }
        public string DataMember { get { return owner.DataMember; } set { owner.DataMember = value; } }
        public bool AllowAddNewRow { get { return owner.Grid.AllowUserToAddRows; } set { owner.Grid.AllowUserToAddRows = value; } }
        public bool AllowDeleteRow { get { return owner.Grid.AllowUserToDeleteRows; } set { owner.Grid.AllowUserToDeleteRows = value; } }
        public bool AllowColumnReorder { get { return owner.Grid.AllowUserToOrderColumns; } set { owner.Grid.AllowUserToOrderColumns = value; } }
        public bool ShowRowHeaderColumn { get { return owner.Grid.RowHeadersVisible; } set { owner.Grid.RowHeadersVisible = value; } }
        public bool AllowEditRow { get { return !owner.Grid.ReadOnly; } set { owner.Grid.ReadOnly = !value; } }
        /// <summary>
        /// These switches are only stored here, and sorting follows each column's AllowSort
        /// instead. In Telerik's grid, EnableSorting and EnableGrouping turn sorting and grouping
        /// on or off for the whole template.
        /// </summary>
        public bool AllowDragToGroup { get; set; }
        public bool AllowNaturalSort { get; set; }
        public bool EnableGrouping { get; set; }
        public bool EnableSorting { get; set; }
        public bool EnableFiltering { get { return enableFiltering; } set { enableFiltering = value; owner.FilterRow.Visible = value && showFilteringRow; } }
        public bool ShowFilteringRow { get { return showFilteringRow; } set { showFilteringRow = value; owner.FilterRow.Visible = enableFiltering && value; } }
        public bool ShowGroupedColumns { get; set; }
        public bool AutoGenerateColumns { get; set; }
        /// <summary>
        /// Only stored: this stub shows no caption.
        /// </summary>
        public string Caption { get; set; }

        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get { return owner.Grid.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill ? GridViewAutoSizeColumnsMode.Fill : GridViewAutoSizeColumnsMode.None; }
            set { owner.Grid.AutoSizeColumnsMode = value == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// The grid: a DataGridView showing the columns, bound to a DataView of the data source whose
    /// RowFilter and Sort come from the columns' filters and sort orders.
    /// </summary>
    public class RadGridView : Control, ISupportInitialize
    {
        private readonly DataGridView grid = new DataGridView();
        private readonly Panel filterRow;
        private readonly GridViewTemplate template;
        private readonly GridViewColumnCollection columns;
        private readonly GridViewRowCollection rows;
        private readonly GridViewSelectedRowsCollection selectedRows;
        private readonly GridFilterExpressionCollection filterExpressions;
        private readonly GridTableElement gridElement;
        private readonly Dictionary<DataGridViewCell, List<RadElement>> cellChildren = new Dictionary<DataGridViewCell, List<RadElement>>();
        private RootRadElement root;
        private object dataSource;
        private string dataMember = "";
        private DataView view;
        private string baseFilter;
        private string baseSort;

        public event CellFormattingEventHandler CellFormatting;
        public event GridViewCellEventHandler CellClick;
        public event GridViewCellEventHandler CellDoubleClick;
        public event GridViewBindingCompleteEventHandler DataBindingComplete;
        public event GridViewCollectionChangedEventHandler FilterChanged;
        public event ContextMenuOpeningEventHandler ContextMenuOpening;

        public RadGridView()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            template = new GridViewTemplate(this);
            columns = new GridViewColumnCollection(this);
            rows = new GridViewRowCollection(this);
            selectedRows = new GridViewSelectedRowsCollection(this);
            filterExpressions = new GridFilterExpressionCollection(this);
            gridElement = new GridTableElement(grid);
            // Its own binding context lets the grid fill its rows before it is put on a form.
            BindingContext = new BindingContext();
            grid.Dock = DockStyle.Fill;
            grid.AutoGenerateColumns = false;
            grid.AllowUserToAddRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.BackgroundColor = SystemColors.Window;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            grid.CellFormatting += OnGridCellFormatting;
            grid.CellPainting += OnGridCellPainting;
            grid.CellClick += delegate(object s, DataGridViewCellEventArgs e) { OnGridCellClick(e, CellClick, true); };
            grid.CellDoubleClick += delegate(object s, DataGridViewCellEventArgs e) { OnGridCellClick(e, CellDoubleClick, false); };
            grid.MouseUp += OnGridMouseUp;
            grid.DataError += delegate(object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            filterRow = new Panel { Dock = DockStyle.Top, Height = 22, Visible = false };
            grid.ColumnWidthChanged += delegate { PlaceFilterBoxes(); };
            grid.ColumnStateChanged += delegate { PlaceFilterBoxes(); };
            grid.Scroll += delegate { PlaceFilterBoxes(); };
            grid.SizeChanged += delegate { PlaceFilterBoxes(); };
            Controls.Add(grid);
            Controls.Add(filterRow);
        }

        internal Panel FilterRow { get { return filterRow; } }

        /// <summary>Puts a filter box over each shown column; typing filters that column's rows.</summary>
        private void PlaceFilterBoxes()
        {
            foreach (GridViewDataColumn column in columns)
            {
                if (column.FilterBox == null)
                {
                    GridViewDataColumn owned = column;
                    column.FilterBox = new TextBox();
                    column.FilterBox.TextChanged += delegate { owned.FilterText = owned.FilterBox.Text; ApplyView(); };
                    filterRow.Controls.Add(column.FilterBox);
                }
                Rectangle cell = column.Native.DataGridView == null ? Rectangle.Empty : grid.GetColumnDisplayRectangle(column.Native.Index, false);
                column.FilterBox.Visible = column.IsVisible && cell.Width > 0;
                column.FilterBox.SetBounds(cell.X, 0, cell.Width, filterRow.Height);
            }
        }

        internal DataGridView Grid { get { return grid; } }
        public GridViewTemplate MasterGridViewTemplate { get { return template; } }
        public GridViewColumnCollection Columns { get { return columns; } }
        public GridViewRowCollection Rows { get { return rows; } }
        public GridViewSelectedRowsCollection SelectedRows { get { return selectedRows; } }
        internal GridFilterExpressionCollection FilterExpressions { get { return filterExpressions; } }
        public GridTableElement GridElement { get { return gridElement; } }
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement(this)); } }
        public int RowCount { get { return grid.Rows.Count; } }
        public int ColumnCount { get { return columns.Count; } }
        /// <summary>
        /// ThemeName, HideSelection, EnableHotTracking and AutoScroll are only stored. Telerik's
        /// grid applies the theme, hides the selection when unfocused, and highlights the row under
        /// the mouse.
        /// </summary>
        public string ThemeName { get; set; }
        /// <summary>
        /// Only stored: no group panel is ever shown here. In Telerik's grid this turns on or off
        /// the panel that columns are dragged onto to group by them.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
        public bool HideSelection { get; set; }
        public bool EnableHotTracking { get; set; }
        public bool ShowItemToolTips { get { return grid.ShowCellToolTips; } set { grid.ShowCellToolTips = value; } }
        public bool AutoScroll { get; set; }
        public bool ReadOnly { get { return grid.ReadOnly; } set { grid.ReadOnly = value; } }
        public bool StandardTab { get { return grid.StandardTab; } set { grid.StandardTab = value; } }

        public bool AutoSizeRows
        {
            get { return grid.AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None; }
            set { grid.AutoSizeRowsMode = value ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None; }
        }

        public GridViewRowInfo CurrentRow
        {
            get { return GridViewRowInfo.Of(this, grid.CurrentRow); }
            set
            {
                if (value == null)
                {
                    grid.CurrentCell = null;
                    grid.ClearSelection();
                }
                else
                    MakeCurrent(value.Native);
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Bind(); }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? ""; if (dataSource != null) Bind(); }
        }

        internal void MakeCurrent(DataGridViewRow row)
        {
            foreach (DataGridViewCell cell in row.Cells)
                if (cell.Visible)
                {
                    grid.CurrentCell = cell;
                    return;
                }
        }

        /// <summary>
        /// Binds the grid: the columns of the designer keep their fields, a column is added for
        /// every other field of the source, and the rows come through a DataView of the source.
        /// </summary>
        private void Bind()
        {
            for (int i = columns.Count - 1; i >= 0; i--)
                if (columns[i].Generated)
                    columns.RemoveAt(i);
            cellChildren.Clear();
            view = null;
            object list;
            try
            {
                list = dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember);
            }
            catch (ArgumentException)
            {
                // A DataMember the source does not list (designer code binding to a data-set type)
                // leaves the grid on the source itself.
                list = ListBindingHelper.GetList(dataSource);
            }
            DataView source = list as DataView;
            if (source != null)
            {
                baseFilter = source.RowFilter;
                baseSort = source.Sort;
                view = new DataView(source.Table, source.RowFilter, source.Sort, source.RowStateFilter);
                list = view;
            }
            if (list != null && template.AutoGenerateColumns)
            {
                foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(list))
                {
                    Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    if (columns[property.Name] != null || typeof(IList).IsAssignableFrom(type))
                        continue;
                    GridViewDataColumn column = type == typeof(bool) ? new GridViewCheckBoxColumn() : new GridViewDataColumn();
                    column.FieldName = column.UniqueName = column.HeaderText = property.Name;
                    column.IsAutoGenerated = column.Generated = true;
                    columns.Add(column);
                }
            }
            ApplyView(false);
            grid.DataSource = list;
            PlaceFilterBoxes();
            if (DataBindingComplete != null)
                DataBindingComplete(this, new GridViewBindingCompleteEventArgs());
        }

        /// <summary>Puts the column filters and sort orders on the bound view.</summary>
        internal void ApplyView(bool filterChanged = true)
        {
            if (view == null)
                return;
            string filter = string.IsNullOrEmpty(baseFilter) ? null : "(" + baseFilter + ")";
            List<string> sort = new List<string>();
            foreach (GridViewDataColumn column in columns)
            {
                if (string.IsNullOrEmpty(column.FieldName) || !view.Table.Columns.Contains(column.FieldName))
                    continue;
                if (column.SortOrder != RadSortOrder.None)
                    sort.Add("[" + column.FieldName + "]" + (column.SortOrder == RadSortOrder.Descending ? " DESC" : " ASC"));
                string condition = column.Filter == null ? null : column.Filter.ToRowFilter(column.FieldName, view.Table.Columns[column.FieldName].DataType);
                if (!string.IsNullOrEmpty(column.FilterText))
                {
                    // Text typed in the filter row keeps the rows whose shown value contains it.
                    string typed = "CONVERT([" + column.FieldName + "], 'System.String') LIKE '%" + System.Text.RegularExpressions.Regex.Replace(column.FilterText, @"[\[\]*%]", "[$0]").Replace("'", "''") + "%'";
                    condition = condition == null ? typed : "(" + condition + ") AND " + typed;
                }
                if (condition == null)
                    continue;
                bool or = column.Filter != null && (column.Filter.Operation == FilterExpression.BinaryOperation.OR || column.Filter.Operation == FilterExpression.BinaryOperation.BINARY_OR);
                filter = filter == null ? condition : "(" + filter + ")" + (or ? " OR " : " AND ") + condition;
            }
            try
            {
                view.RowFilter = filter ?? "";
            }
            catch (InvalidExpressionException)
            {
                view.RowFilter = baseFilter ?? "";
            }
            view.Sort = sort.Count > 0 ? string.Join(", ", sort.ToArray()) : baseSort ?? "";
            cellChildren.Clear();
            if (filterChanged && FilterChanged != null)
                FilterChanged(this, new GridViewCollectionChangedEventArgs());
        }

        private GridViewColumn ColumnOf(int index)
        {
            return index < 0 ? null : grid.Columns[index].Tag as GridViewColumn;
        }

        private void OnGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (CellFormatting == null || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            GridCellElement element = new GridDataCellElement(ColumnOf(e.ColumnIndex), rows[e.RowIndex], columns.IndexOf((GridViewDataColumn)ColumnOf(e.ColumnIndex)));
            CellFormatting(this, new CellFormattingEventArgs(element));
            if (!element.ForeColor.IsEmpty)
                e.CellStyle.ForeColor = element.ForeColor;
            // Elements put into the cell (such as image buttons) are drawn and clicked by the grid.
            DataGridViewCell cell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (element.Children.Count > 0)
                cellChildren[cell] = new List<RadElement>(element.Children);
            else
                cellChildren.Remove(cell);
        }

        private void OnGridCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            List<RadElement> children;
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !cellChildren.TryGetValue(grid.Rows[e.RowIndex].Cells[e.ColumnIndex], out children))
                return;
            e.PaintBackground(e.CellBounds, true);
            foreach (RadElement child in children)
            {
                RadItem item = child as RadItem;
                if (item != null && item.Image != null)
                {
                    Size size = item.Image.Size;
                    size = new Size(Math.Min(size.Width, e.CellBounds.Width), Math.Min(size.Height, e.CellBounds.Height));
                    e.Graphics.DrawImage(item.Image, e.CellBounds.X + (e.CellBounds.Width - size.Width) / 2, e.CellBounds.Y + (e.CellBounds.Height - size.Height) / 2, size.Width, size.Height);
                }
                else if (item != null)
                    TextRenderer.DrawText(e.Graphics, item.Text, grid.Font, e.CellBounds, grid.ForeColor);
            }
            e.Handled = true;
        }

        private void OnGridCellClick(DataGridViewCellEventArgs e, GridViewCellEventHandler handler, bool single)
        {
            int columnIndex = e.ColumnIndex < 0 ? -1 : columns.IndexOf((GridViewDataColumn)ColumnOf(e.ColumnIndex));
            object cell;
            if (e.RowIndex < 0)
                cell = new GridHeaderCellElement(ColumnOf(e.ColumnIndex), columnIndex);
            else
                cell = new GridDataCellElement(ColumnOf(e.ColumnIndex), rows[e.RowIndex], columnIndex);
            if (handler != null)
                handler(cell, new GridViewCellEventArgs(columnIndex, e.RowIndex));
            List<RadElement> children;
            if (single && e.RowIndex >= 0 && e.ColumnIndex >= 0 && cellChildren.TryGetValue(grid.Rows[e.RowIndex].Cells[e.ColumnIndex], out children))
                foreach (RadElement child in children)
                    if (child is RadItem && ((RadItem)child).Enabled)
                        ((RadItem)child).PerformClick();
        }

        private void OnGridMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            // The menu starts empty here, unlike Telerik's, which passes its default context menu
            // with its items. So nothing opens unless a handler adds items and does not cancel.
            ContextMenuOpeningEventArgs args = new ContextMenuOpeningEventArgs(new RadDropDownMenu());
            if (ContextMenuOpening != null)
                ContextMenuOpening(this, args);
            if (!args.Cancel && args.ContextMenu.Items.Count > 0)
                args.ContextMenu.Show(grid, e.Location);
        }

        /// <summary>
        /// Empty here, unlike Telerik's grid, which suspends and resumes its layout and binding
        /// between these calls.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}
