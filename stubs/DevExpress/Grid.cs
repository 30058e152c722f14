// Stand-in for DevExpress WinForms (not the vendor's code): XtraGrid. A GridControl hosts a DataGridView
// filled from DataSource through its MainView's columns, with a footer of summaries, expandable master
// rows (detail rows inserted beneath, indented), XML column layouts and .xlsx export (ClosedXML).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>A level of a master-detail grid: the relation it follows and the view that shows it.</summary>
    public class GridLevelNode
    {
        public GridLevelNode() { Nodes = new GridLevelNodeCollection(); }
        /// <summary>Name of the DataSet relation from the master table to the detail table.</summary>
        public string RelationName { get; set; } = "";
        /// <summary>The view showing the detail rows.</summary>
        public BaseView LevelTemplate { get; set; }
        /// <summary>Child levels.</summary>
        public GridLevelNodeCollection Nodes { get; }
    }

    /// <summary>The root of a grid's levels.</summary>
    public class GridLevelTree : GridLevelNode { }

    /// <summary>Child levels.</summary>
    public class GridLevelNodeCollection : List<GridLevelNode>
    {
        public new void AddRange(IEnumerable<GridLevelNode> nodes) => base.AddRange(nodes);
    }

    /// <summary>The views of a grid.</summary>
    public class ViewRepositoryCollection : List<BaseView>
    {
        public new void AddRange(IEnumerable<BaseView> views) => base.AddRange(views);
    }

    /// <summary>The built-in record navigator (kept only).</summary>
    public class ControlNavigator
    {
        public System.Windows.Forms.Padding Margin { get; set; }
    }

    /// <summary>A footer summary of a column.</summary>
    public class GridColumnSummaryItem
    {
        private SummaryItemType summaryType = SummaryItemType.None;
        private string displayFormat = "";
        internal GridColumn Column { get; set; }
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) { this.summaryType = summaryType; FieldName = fieldName; this.displayFormat = displayFormat ?? ""; }
        /// <summary>Sum, Count, … or None.</summary>
        public SummaryItemType SummaryType { get => summaryType; set { summaryType = value; Column?.View?.InvalidateFooter(); } }
        /// <summary>Format of the footer text, e.g. "{0:0.00}"; "" gives a default.</summary>
        public string DisplayFormat { get => displayFormat; set { displayFormat = value ?? ""; Column?.View?.InvalidateFooter(); } }
        public string FieldName { get; set; } = "";
        /// <summary>The summary computed over the rows shown (null for None).</summary>
        public object SummaryValue => Column?.View?.ComputeSummary(Column);
        /// <summary>The footer text.</summary>
        public string GetDisplayText()
        {
            var v = SummaryValue;
            if (v == null) return "";
            string f = displayFormat;
            if (string.IsNullOrEmpty(f)) f = summaryType == SummaryItemType.Count ? "{0}" : "{0:0.##}";
            try { return string.Format(CultureInfo.CurrentCulture, f, v); } catch (FormatException) { return Convert.ToString(v); }
        }
    }

    /// <summary>A grid of rows: a DataGridView filled from DataSource through MainView, with a footer.</summary>
    public class GridControl : Control, ISupportInitialize
    {
        private BaseView mainView;
        private object dataSource;
        private string dataMember = "";
        private int initCount;
        internal bool Building;
        private readonly Panel footer = new Panel { Dock = DockStyle.Bottom, Height = 26, Visible = false };

        /// <summary>The grid that shows the rows.</summary>
        public DataGridView Grid { get; } = new DataGridView();

        /// <summary>
        /// The real GridControl draws its views itself, while this stub puts every header, data row
        /// and detail row into one DataGridView, so cell styles, sorting, hit tests and mouse
        /// coordinates follow DataGridView rules rather than those of XtraGrid.
        /// </summary>
        public GridControl()
        {
            Grid.Dock = DockStyle.Fill;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToOrderColumns = true;
            Grid.AllowUserToResizeRows = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.MultiSelect = false;
            Grid.ReadOnly = true;
            Grid.RowHeadersWidth = 24;
            Grid.BackgroundColor = Color.White;
            Grid.BorderStyle = BorderStyle.None;
            Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            Controls.Add(Grid);
            Controls.Add(footer);
            footer.Paint += Footer_Paint;
            Grid.Scroll += (s, e) => footer.Invalidate();
            Grid.ColumnWidthChanged += (s, e) => { footer.Invalidate(); if (!Building) (mainView as GridView)?.UserChangedWidth(e.Column); };
            Grid.ColumnDisplayIndexChanged += (s, e) => { footer.Invalidate(); if (!Building) (mainView as GridView)?.UserChangedOrder(); };
            Grid.Sorted += (s, e) => (mainView as GridView)?.CollectShownRows();
            Grid.CellClick += Grid_CellClick;
            Grid.CellValueChanged += (s, e) => { if (!Building) (mainView as GridView)?.WriteBack(e.RowIndex, e.ColumnIndex); };
            // Mouse events of the inner grid are raised by this control (same coordinates: the grid sits at 0,0).
            Grid.MouseUp += (s, e) => OnMouseUp(e);
            Grid.MouseDown += (s, e) => OnMouseDown(e);
            Grid.MouseClick += (s, e) => OnMouseClick(e);
            Grid.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
            Grid.Click += (s, e) => OnClick(e);
            Grid.KeyDown += (s, e) => OnKeyDown(e);
            Grid.DataError += (s, e) => e.ThrowException = false;
        }

        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 0 || Grid.Columns[0].Name != GridView.ExpanderName) return;
            if (Grid.Rows[e.RowIndex].Tag is GridView.RowTag t && t.Master && mainView is GridView gv)
            {
                if (gv.GetMasterRowExpanded(t.Handle)) gv.CollapseMasterRow(t.Handle); else gv.ExpandMasterRow(t.Handle);
            }
        }

        /// <summary>The view that shows the rows.</summary>
        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (value != null) value.GridControl = this; RefreshDataSource(); }
        }

        /// <summary>A DataTable, DataView, or DataSet (with DataMember or its first table).</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                var gv = mainView as GridView;
                gv?.ResetExpanded();
                // Like the real grid, a view without columns gets one per field when data arrives.
                if (gv != null && gv.Columns.Count == 0 && GetDataTable() != null && initCount == 0) gv.PopulateColumns();
                else RefreshDataSource();
            }
        }
        /// <summary>The table of a DataSet DataSource.</summary>
        public string DataMember { get => dataMember; set { dataMember = value ?? ""; RefreshDataSource(); } }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        /// <summary>
        /// UseEmbeddedNavigator is only stored in this stub and no record navigator ever appears,
        /// whereas the real grid shows its navigator bar at the bottom when this is true.
        /// </summary>
        public bool UseEmbeddedNavigator { get; set; }

        /// <summary>The master table shown.</summary>
        public DataTable GetDataTable()
        {
            // Only DataTable, DataView and DataSet sources are read, and any other source gives
            // null here, so the grid shows no rows; the real GridControl also binds to IList,
            // IListSource and BindingSource sources such as a List of objects.
            switch (dataSource)
            {
                case DataTable t: return t;
                case DataView v: return v.Table;
                case DataSet s:
                    if (!string.IsNullOrEmpty(dataMember) && s.Tables.Contains(dataMember)) return s.Tables[dataMember];
                    return s.Tables.Count > 0 ? s.Tables[0] : null;
                default: return null;
            }
        }

        /// <summary>Shows the DataSource again.</summary>
        public void RefreshDataSource()
        {
            if (initCount > 0) return;
            (mainView as GridView)?.Rebuild();
        }

        internal void SetFooterVisible(bool visible) { footer.Visible = visible; footer.Invalidate(); }
        internal void InvalidateFooter() => footer.Invalidate();

        private void Footer_Paint(object sender, PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(Color.FromArgb(240, 242, 246));
            g.DrawLine(SystemPens.ControlDark, 0, 0, footer.Width, 0);
            if (!(mainView is GridView gv)) return;
            foreach (DataGridViewColumn c in Grid.Columns)
            {
                if (!(c.Tag is GridColumn col) || col.SummaryItem.SummaryType == SummaryItemType.None) continue;
                var r = Grid.GetColumnDisplayRectangle(c.Index, false);
                if (r.Width <= 0) continue;
                var box = new Rectangle(r.Left + 1, 3, r.Width - 3, footer.Height - 6);
                g.DrawRectangle(SystemPens.ControlDark, box);
                TextRenderer.DrawText(g, col.SummaryItem.GetDisplayText(), Font, Rectangle.Inflate(box, -3, 0), ForeColor,
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            }
        }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0) initCount--; RefreshDataSource(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Base of grid views.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        public string Name { get; set; } = "";
        /// <summary>The grid control this view belongs to.</summary>
        public GridControl GridControl { get => gridControl; set => gridControl = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A view with columns.</summary>
    public abstract class ColumnView : BaseView
    {
        protected ColumnView() { Columns = new GridColumnCollection(this); }
        /// <summary>The columns.</summary>
        public GridColumnCollection Columns { get; }
        internal abstract void OnColumnsChanged();
        internal abstract void InvalidateFooter();
        internal abstract object ComputeSummary(GridColumn column);
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A column of a grid view.</summary>
    public class GridColumn
    {
        private string fieldName = "", caption = "";
        private bool visible;
        private int visibleIndex = -1, width = 75;

        public GridColumn()
        {
            SummaryItem = new GridColumnSummaryItem { Column = this };
            DisplayFormat.Changed += (s, e) => View?.OnColumnsChanged();
        }
        /// <summary>The view holding the column.</summary>
        public ColumnView View { get; internal set; }
        public string Name { get; set; } = "";
        /// <summary>The data field shown.</summary>
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; if (SummaryItem.FieldName == "") SummaryItem.FieldName = fieldName; View?.OnColumnsChanged(); } }
        /// <summary>Header text.</summary>
        public string Caption { get => caption; set { caption = value ?? ""; View?.OnColumnsChanged(); } }
        /// <summary>Whether the column is shown; showing a hidden column puts it last.</summary>
        public bool Visible
        {
            get => visible;
            set
            {
                if (value == visible) return;
                if (View == null) { visible = value; visibleIndex = value ? 0 : -1; return; }
                View.Columns.Place(this, value ? View.Columns.NextVisibleIndex() : -1);
                View.OnColumnsChanged();
            }
        }
        /// <summary>Position among the shown columns (the others move aside); -1 hides the column.</summary>
        public int VisibleIndex
        {
            get => visible ? visibleIndex : -1;
            set
            {
                if (View == null) { visibleIndex = value; visible = value >= 0; return; }
                View.Columns.Place(this, value);
                View.OnColumnsChanged();
            }
        }
        public int Width { get => width; set { width = value; View?.OnColumnsChanged(); } }
        internal void SetWidthQuiet(int w) => width = w;
        internal void SetVisibleIndexQuiet(int i) { visibleIndex = i; visible = i >= 0; }
        internal int RawVisibleIndex => visibleIndex;
        /// <summary>How cell values are formatted.</summary>
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        /// <summary>The footer summary.</summary>
        public GridColumnSummaryItem SummaryItem { get; }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public object Tag { get; set; }
        public override string ToString() => string.IsNullOrEmpty(caption) ? fieldName : caption;
    }

    /// <summary>The columns of a view.</summary>
    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly ColumnView view;
        private readonly List<GridColumn> columns = new List<GridColumn>();
        internal GridColumnCollection(ColumnView view) { this.view = view; }
        public int Count => columns.Count;
        public GridColumn this[int index] => columns[index];
        /// <summary>The column of a field (null when none).</summary>
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => columns.FirstOrDefault(c => c.FieldName == fieldName);
        public GridColumn ColumnByName(string name) => columns.FirstOrDefault(c => c.Name == name);
        /// <summary>Puts a column at a position among the shown columns (or hides it) and renumbers them 0, 1, 2…</summary>
        internal void Place(GridColumn column, int index)
        {
            var order = columns.Where(c => c.Visible && c != column).Select((c, i) => new { c, i })
                .OrderBy(x => x.c.RawVisibleIndex).ThenBy(x => x.i).Select(x => x.c).ToList();
            if (index >= 0) order.Insert(Math.Min(index, order.Count), column); else column.SetVisibleIndexQuiet(-1);
            for (int i = 0; i < order.Count; i++) order[i].SetVisibleIndexQuiet(i);
        }
        internal int NextVisibleIndex() => columns.Where(c => c.Visible).Select(c => c.RawVisibleIndex).DefaultIfEmpty(-1).Max() + 1;
        public void Add(GridColumn column)
        {
            if (columns.Contains(column)) return;
            // A shown column goes after the shown ones.
            if (column.Visible) column.SetVisibleIndexQuiet(NextVisibleIndex());
            column.View = view;
            columns.Add(column);
            view.OnColumnsChanged();
        }
        public void AddRange(GridColumn[] newColumns) { foreach (var c in newColumns) Add(c); }
        /// <summary>Adds a shown column for a field.</summary>
        public GridColumn AddVisible(string fieldName, string caption)
        {
            var c = new GridColumn { FieldName = fieldName, Caption = caption };
            Add(c);
            c.Visible = true;
            return c;
        }
        public GridColumn AddVisible(string fieldName) => AddVisible(fieldName, fieldName);
        /// <summary>Adds a hidden column for a field.</summary>
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName, Caption = fieldName }; Add(c); return c; }
        public void Remove(GridColumn column) { if (columns.Remove(column)) { column.View = null; view.OnColumnsChanged(); } }
        public void Clear() { foreach (var c in columns) c.View = null; columns.Clear(); view.OnColumnsChanged(); }
        public IEnumerator<GridColumn> GetEnumerator() => columns.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => columns.GetEnumerator();
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>What lies under a point of a grid.</summary>
    public class GridHitInfo
    {
        /// <summary>True over a data row (master or detail).</summary>
        public bool InDataRow { get; internal set; }
        /// <summary>True over a master row.</summary>
        public bool InRow => InDataRow;
        public bool InColumn { get; internal set; }
        public bool InColumnPanel => InColumn;
        /// <summary>The master row's handle, or -1.</summary>
        public int RowHandle { get; internal set; } = -1;
        public GridColumn Column { get; internal set; }
        public Point HitPoint { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>How the focused row is marked (kept only).</summary>
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    /// <summary>Display options.</summary>
    public class GridOptionsView
    {
        private readonly GridView view;
        private bool showFooter;
        internal GridOptionsView(GridView view) { this.view = view; }
        /// <summary>Whether the summary footer shows.</summary>
        public bool ShowFooter { get => showFooter; set { showFooter = value; view.UpdateFooter(); } }
        /// <summary>
        /// ShowGroupPanel, ColumnAutoWidth, ShowIndicator, ShowAutoFilterRow and the even/odd row
        /// appearance flags are only stored in this stub; the real view uses them to show a group
        /// panel, stretch columns to the view's width, show a row indicator, add a filter row and
        /// shade alternate rows.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
    }

    /// <summary>Behaviour options.</summary>
    public class GridOptionsBehavior
    {
        private readonly GridView view;
        private bool editable = true;
        internal GridOptionsBehavior(GridView view) { this.view = view; }
        /// <summary>Whether cells can be edited.</summary>
        public bool Editable { get => editable; set { editable = value; view.UpdateEditable(); } }
        /// <summary>
        /// ReadOnly, AutoExpandAllGroups and AllowIncrementalSearch change nothing in this stub,
        /// since only Editable reaches the DataGridView; in the real view ReadOnly stops cell
        /// editing and AllowIncrementalSearch lets typed keys find rows.
        /// </summary>
        public bool ReadOnly { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool AllowIncrementalSearch { get; set; }
    }

    /// <summary>Selection options.</summary>
    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        /// <summary>
        /// MultiSelect is only stored here, and the inner DataGridView keeps MultiSelect false, so
        /// only one row can be selected at a time; in the real view this option allows several rows
        /// to be selected.
        /// </summary>
        public bool MultiSelect { get; set; }
    }

    /// <summary>Master-detail options (kept only).</summary>
    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
        public bool ShowDetailTabs { get; set; } = true;
    }

    /// <summary>A table view of rows with columns, a footer and expandable master rows.</summary>
    public class GridView : ColumnView
    {
        internal const string ExpanderName = "__expander";
        private readonly HashSet<DataRow> expanded = new HashSet<DataRow>();
        private readonly List<DataRow> shownRows = new List<DataRow>();
        private int updateCount;
        private bool dirty;

        /// <summary>What a grid row shows.</summary>
        internal class RowTag
        {
            public bool Master;
            public int Handle = -1;
            public DataRow Row;
        }

        public GridView()
        {
            OptionsView = new GridOptionsView(this);
            OptionsBehavior = new GridOptionsBehavior(this);
        }
        public GridView(GridControl grid) : this() { GridControl = grid; }

        public GridOptionsView OptionsView { get; }
        public GridOptionsBehavior OptionsBehavior { get; }
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int DetailHeight { get; set; }
        public string ViewCaption { get; set; } = "";

        private bool IsMain => GridControl != null && GridControl.MainView == this;

        /// <summary>Holds rebuilding until EndUpdate.</summary>
        public void BeginUpdate() => updateCount++;
        /// <summary>Rebuilds once after BeginUpdate.</summary>
        public void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            if (updateCount == 0 && dirty) Rebuild();
        }

        internal override void OnColumnsChanged()
        {
            if (GridControl == null) return;
            if (IsMain) Rebuild();
            else if (GridControl.MainView is GridView main && main.Detail().view == this) main.Rebuild();
        }

        internal override void InvalidateFooter() => GridControl?.InvalidateFooter();
        internal void UpdateFooter() { if (IsMain) GridControl.SetFooterVisible(OptionsView.ShowFooter); }
        internal void UpdateEditable() { if (IsMain) GridControl.Grid.ReadOnly = !OptionsBehavior.Editable; }
        internal void ResetExpanded() => expanded.Clear();

        /// <summary>The detail relation and view of the grid's first level, when the master table has that relation.</summary>
        internal (DataRelation relation, GridView view) Detail()
        {
            // Only the first LevelTree node whose relation the master table has is used, and the
            // child Nodes of that level are never read. As a result, at most one level of detail
            // appears, and it is drawn as plain indented rows under the master row. The real grid
            // opens each detail as a nested view with its own columns and supports deeper levels.
            var table = GridControl?.GetDataTable();
            if (table == null) return (null, null);
            foreach (var node in GridControl.LevelTree.Nodes)
                if (!string.IsNullOrEmpty(node.RelationName) && table.ChildRelations.Contains(node.RelationName))
                    return (table.ChildRelations[node.RelationName], node.LevelTemplate as GridView);
            return (null, null);
        }

        /// <summary>The shown columns in VisibleIndex order.</summary>
        public List<GridColumn> GetVisibleColumns() =>
            Columns.Where(c => c.Visible).Select((c, i) => new { c, i }).OrderBy(x => x.c.VisibleIndex).ThenBy(x => x.i).Select(x => x.c).ToList();

        /// <summary>Makes a column per field of the DataSource table.</summary>
        public void PopulateColumns()
        {
            var table = GridControl?.GetDataTable();
            if (table == null) return;
            BeginUpdate();
            Columns.Clear();
            foreach (DataColumn dc in table.Columns) Columns.AddVisible(dc.ColumnName, dc.ColumnName);
            EndUpdate();
        }

        private static object CellValue(GridColumn col, DataRow row)
        {
            if (row == null || !row.Table.Columns.Contains(col.FieldName)) return null;
            object v = row[col.FieldName];
            if (v is DBNull) return null;
            if (v is string s && col.DisplayFormat.FormatType == FormatType.DateTime && col.DisplayFormat.FormatString != "") return col.DisplayFormat.Format(s);
            return v;
        }

        /// <summary>Fills the grid from the DataSource.</summary>
        internal void Rebuild()
        {
            if (!IsMain) return;
            if (updateCount > 0) { dirty = true; return; }
            dirty = false;
            var gc = GridControl;
            var grid = gc.Grid;
            var table = gc.GetDataTable();
            gc.Building = true;
            try
            {
                int firstRow = grid.FirstDisplayedScrollingRowIndex;
                grid.SuspendLayout();
                grid.Rows.Clear();
                grid.Columns.Clear();
                var (relation, detailView) = Detail();
                if (relation != null)
                {
                    var ex = new DataGridViewTextBoxColumn { Name = ExpanderName, HeaderText = "", Width = 24, ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Frozen = false };
                    ex.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    grid.Columns.Add(ex);
                }
                var cols = GetVisibleColumns();
                foreach (var c in cols)
                {
                    var dc = new DataGridViewTextBoxColumn
                    {
                        Name = c.FieldName, HeaderText = c.ToString(), Width = c.Width > 0 ? c.Width : 75, Tag = c,
                        SortMode = relation != null ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic
                    };
                    if (c.DisplayFormat.FormatString != "") dc.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
                    grid.Columns.Add(dc);
                }
                shownRows.Clear();
                if (table != null && grid.Columns.Count > 0)
                {
                    int offset = relation != null ? 1 : 0;
                    var detailCols = detailView?.GetVisibleColumns() ?? new List<GridColumn>();
                    foreach (DataRow row in table.Rows)
                    {
                        if (row.RowState == DataRowState.Deleted) continue;
                        var values = new object[grid.Columns.Count];
                        bool open = relation != null && expanded.Contains(row);
                        if (relation != null) values[0] = open ? "−" : "+";
                        for (int i = 0; i < cols.Count; i++) values[i + offset] = CellValue(cols[i], row);
                        int r = grid.Rows.Add(values);
                        grid.Rows[r].Tag = new RowTag { Master = true, Handle = shownRows.Count, Row = row };
                        shownRows.Add(row);
                        if (!open) continue;
                        // Detail rows beneath the master row: a caption row, then one row per child, shifted right.
                        var caps = new object[grid.Columns.Count];
                        for (int i = 0; i < detailCols.Count && i + 1 < caps.Length; i++) caps[i + 1] = detailCols[i].ToString();
                        int h = grid.Rows.Add(caps);
                        grid.Rows[h].Tag = new RowTag { Master = false };
                        grid.Rows[h].DefaultCellStyle.BackColor = Color.FromArgb(225, 230, 240);
                        grid.Rows[h].DefaultCellStyle.Font = new Font(grid.Font, FontStyle.Bold);
                        foreach (var child in row.GetChildRows(relation))
                        {
                            var dv = new object[grid.Columns.Count];
                            for (int i = 0; i < detailCols.Count && i + 1 < dv.Length; i++)
                            {
                                var v = CellValue(detailCols[i], child);
                                dv[i + 1] = detailCols[i].DisplayFormat.FormatString != "" ? detailCols[i].DisplayFormat.Format(v) : Convert.ToString(v);
                            }
                            int d = grid.Rows.Add(dv);
                            grid.Rows[d].Tag = new RowTag { Master = false, Row = child };
                            grid.Rows[d].DefaultCellStyle.BackColor = Color.FromArgb(245, 247, 252);
                        }
                    }
                }
                grid.ReadOnly = !OptionsBehavior.Editable;
                grid.ResumeLayout();
                if (firstRow > 0 && firstRow < grid.Rows.Count) grid.FirstDisplayedScrollingRowIndex = firstRow;
            }
            finally { gc.Building = false; }
            gc.SetFooterVisible(OptionsView.ShowFooter);
        }

        /// <summary>Re-reads the order of the master rows after the user sorted.</summary>
        internal void CollectShownRows()
        {
            if (!IsMain) return;
            shownRows.Clear();
            foreach (DataGridViewRow r in GridControl.Grid.Rows)
                if (r.Tag is RowTag t && t.Master) { t.Handle = shownRows.Count; shownRows.Add(t.Row); }
            GridControl.InvalidateFooter();
        }

        internal void UserChangedWidth(DataGridViewColumn c) { if (c.Tag is GridColumn col) col.SetWidthQuiet(c.Width); }

        internal void UserChangedOrder()
        {
            int i = 0;
            foreach (var c in GridControl.Grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
                if (c.Tag is GridColumn col) col.SetVisibleIndexQuiet(i++);
        }

        internal void WriteBack(int rowIndex, int columnIndex)
        {
            if (rowIndex < 0 || columnIndex < 0) return;
            var grid = GridControl.Grid;
            if (!(grid.Rows[rowIndex].Tag is RowTag t) || !t.Master || !(grid.Columns[columnIndex].Tag is GridColumn col)) return;
            if (!t.Row.Table.Columns.Contains(col.FieldName)) return;
            try { t.Row[col.FieldName] = grid.Rows[rowIndex].Cells[columnIndex].Value ?? DBNull.Value; }
            catch (Exception) { }
            GridControl.InvalidateFooter();
        }

        /// <summary>The data rows shown, in display order (master rows only).</summary>
        public IList<DataRow> ShownRows => IsMain ? (IList<DataRow>)shownRows.AsReadOnly() : new List<DataRow>();

        /// <summary>Number of rows shown (master rows).</summary>
        public int RowCount => ShownRows.Count;

        /// <summary>The DataRow of a row handle (null when out of range).</summary>
        public DataRow GetDataRow(int rowHandle) => rowHandle >= 0 && rowHandle < ShownRows.Count ? ShownRows[rowHandle] : null;

        /// <summary>A field's value of a row ("" … as stored; null when there is none).</summary>
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var row = GetDataRow(rowHandle);
            if (row == null || !row.Table.Columns.Contains(fieldName)) return null;
            return row[fieldName];
        }
        public object GetRowCellValue(int rowHandle, GridColumn column) => GetRowCellValue(rowHandle, column?.FieldName ?? "");

        /// <summary>Handle of the current master row, or -1.</summary>
        public int FocusedRowHandle
        {
            get => GridControl?.Grid.CurrentRow?.Tag is RowTag t && t.Master ? t.Handle : -1;
            set
            {
                if (GridControl == null) return;
                foreach (DataGridViewRow r in GridControl.Grid.Rows)
                    if (r.Tag is RowTag t && t.Master && t.Handle == value && r.Cells.Count > 0)
                    {
                        var cell = r.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                        if (cell != null) GridControl.Grid.CurrentCell = cell;
                    }
            }
        }
        public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);

        /// <summary>Whether a master row shows its detail rows.</summary>
        public bool GetMasterRowExpanded(int rowHandle) { var r = GetDataRow(rowHandle); return r != null && expanded.Contains(r); }

        /// <summary>Shows a master row's detail rows beneath it.</summary>
        public void ExpandMasterRow(int rowHandle) => SetExpanded(rowHandle, true);
        /// <summary>Hides a master row's detail rows.</summary>
        public void CollapseMasterRow(int rowHandle) => SetExpanded(rowHandle, false);
        public void SetMasterRowExpanded(int rowHandle, bool expand) => SetExpanded(rowHandle, expand);

        private void SetExpanded(int rowHandle, bool expand)
        {
            var r = GetDataRow(rowHandle);
            if (r == null || Detail().relation == null) return;
            if (expand ? expanded.Add(r) : expanded.Remove(r)) Rebuild();
        }

        /// <summary>Expands every master row.</summary>
        public void ExpandAllGroups() { BeginUpdate(); for (int i = 0; i < RowCount; i++) ExpandMasterRow(i); EndUpdate(); }
        /// <summary>Collapses every master row.</summary>
        public void CollapseAllGroups() { BeginUpdate(); for (int i = 0; i < RowCount; i++) CollapseMasterRow(i); EndUpdate(); }

        internal override object ComputeSummary(GridColumn column)
        {
            var type = column.SummaryItem.SummaryType;
            // Custom gives no value in this stub and no event is raised, unlike the real grid,
            // which raises CustomSummaryCalculate so the program can compute the value itself.
            if (type == SummaryItemType.None || type == SummaryItemType.Custom) return null;
            if (type == SummaryItemType.Count) return ShownRows.Count;
            string field = string.IsNullOrEmpty(column.SummaryItem.FieldName) ? column.FieldName : column.SummaryItem.FieldName;
            var values = new List<decimal>();
            foreach (var row in ShownRows)
            {
                if (!row.Table.Columns.Contains(field)) continue;
                var v = row[field];
                if (v == null || v is DBNull) continue;
                if (v is string s) { if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out var p)) values.Add(p); continue; }
                try { values.Add(Convert.ToDecimal(v)); } catch (Exception) { }
            }
            switch (type)
            {
                case SummaryItemType.Sum: return values.Sum();
                case SummaryItemType.Min: return values.Count == 0 ? (object)null : values.Min();
                case SummaryItemType.Max: return values.Count == 0 ? (object)null : values.Max();
                case SummaryItemType.Average: return values.Count == 0 ? (object)null : values.Average();
                default: return null;
            }
        }

        /// <summary>What lies under a point of the grid control.</summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new GridHitInfo { HitPoint = pt };
            if (GridControl == null) return info;
            var grid = GridControl.Grid;
            var ht = grid.HitTest(pt.X, pt.Y);
            if ((ht.Type == DataGridViewHitTestType.Cell || ht.Type == DataGridViewHitTestType.RowHeader) && ht.RowIndex >= 0 && grid.Rows[ht.RowIndex].Tag is RowTag t && t.Row != null)
            {
                info.InDataRow = true;
                info.RowHandle = t.Master ? t.Handle : -1;
            }
            if (ht.ColumnIndex >= 0 && grid.Columns[ht.ColumnIndex].Tag is GridColumn col)
            {
                info.Column = col;
                info.InColumn = ht.Type == DataGridViewHitTestType.ColumnHeader;
            }
            return info;
        }
        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        /// <summary>Writes the columns' order, width and visibility to an XML file.</summary>
        public void SaveLayoutToXml(string xmlFile)
        {
            var dir = Path.GetDirectoryName(Path.GetFullPath(xmlFile));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            // The XML has its own GridLayout/Column shape and holds only field name, visible
            // index, width and visibility. This differs from what the real SaveLayoutToXml writes,
            // so a layout file saved by the real grid is not read by RestoreLayoutFromXml here,
            // and the reverse is also true.
            var doc = new XmlDocument();
            var rootEl = doc.CreateElement("GridLayout");
            rootEl.SetAttribute("View", Name);
            doc.AppendChild(rootEl);
            foreach (var c in Columns)
            {
                var e = doc.CreateElement("Column");
                e.SetAttribute("FieldName", c.FieldName);
                e.SetAttribute("VisibleIndex", c.VisibleIndex.ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("Width", c.Width.ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("Visible", c.Visible ? "True" : "False");
                rootEl.AppendChild(e);
            }
            doc.Save(xmlFile);
        }

        /// <summary>Applies a layout written by SaveLayoutToXml to the columns of the same fields.</summary>
        public void RestoreLayoutFromXml(string xmlFile)
        {
            var doc = new XmlDocument();
            doc.Load(xmlFile);
            BeginUpdate();
            foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("Column"))
            {
                var c = Columns.ColumnByFieldName(e.GetAttribute("FieldName"));
                if (c == null) continue;
                if (int.TryParse(e.GetAttribute("Width"), NumberStyles.Integer, CultureInfo.InvariantCulture, out int w) && w > 0) c.SetWidthQuiet(w);
                bool visible = e.GetAttribute("Visible") == "True";
                int.TryParse(e.GetAttribute("VisibleIndex"), NumberStyles.Integer, CultureInfo.InvariantCulture, out int vi);
                c.SetVisibleIndexQuiet(visible ? Math.Max(0, vi) : -1);
            }
            dirty = true;
            EndUpdate();
        }

        /// <summary>Writes the rows shown (shown columns, captions as header) to an .xlsx file.</summary>
        public void ExportToXlsx(string filePath)
        {
            var cols = GetVisibleColumns();
            var dt = new DataTable("Sheet1");
            var source = GridControl?.GetDataTable();
            foreach (var c in cols)
            {
                string name = c.ToString();
                while (dt.Columns.Contains(name)) name += " ";
                Type type = typeof(string);
                if (source != null && source.Columns.Contains(c.FieldName))
                {
                    var t = source.Columns[c.FieldName].DataType;
                    if (t.IsPrimitive || t == typeof(decimal) || t == typeof(DateTime)) type = t;
                }
                dt.Columns.Add(name, type);
            }
            foreach (var row in ShownRows)
            {
                var values = new object[cols.Count];
                for (int i = 0; i < cols.Count; i++)
                {
                    var v = row.Table.Columns.Contains(cols[i].FieldName) ? row[cols[i].FieldName] : DBNull.Value;
                    if (dt.Columns[i].DataType == typeof(string) && !(v is DBNull)) v = cols[i].DisplayFormat.FormatString != "" ? cols[i].DisplayFormat.Format(v) : Convert.ToString(v);
                    values[i] = v ?? DBNull.Value;
                }
                dt.Rows.Add(values);
            }
            // The file is written through ClosedXML from a DataTable of the master rows only;
            // expanded detail rows are not exported, and cells are not styled from column
            // appearances.
            using (var wb = new ClosedXML.Excel.XLWorkbook())
            {
                wb.Worksheets.Add(dt, "Sheet1");
                wb.SaveAs(filePath);
            }
        }

        /// <summary>Fits the shown columns' widths to their contents.</summary>
        public void BestFitColumns()
        {
            if (!IsMain) return;
            GridControl.Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        /// <summary>Shows the DataSource again.</summary>
        public void RefreshData() => Rebuild();
    }
}
