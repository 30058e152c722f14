/*
 * Builds, reads, edits and styles WinForms DataGridViews, keeping each grid's column layout in
 * tb_GridColumn under its form name and grid name. InitColumn rebuilds columns from that layout,
 * and SaveStyle writes the current layout back with an update-then-insert pair per column. The
 * shared building set makes SaveStyle do nothing for a grid whose columns InitColumn is clearing
 * and re-adding. Row helpers work on the bound DataTable when the grid is bound to a DataTable or
 * DataView, and on the grid's own rows otherwise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>
    /// DataGridView 表格操作（列定义及样式保存在 tb_GridColumn）
    /// </summary>
    public static class DgvHelper
    {
        /// <summary>
        /// Grids whose columns InitColumn is building right now; SaveStyle ignores them.
        /// </summary>
        static readonly HashSet<DataGridView> building = new HashSet<DataGridView>();

        #region 初始化列

        /// <summary>
        /// The name of the grid's form (its class name when Name is empty), or null when the grid
        /// is on no form yet.
        /// </summary>
        static string FormName(DataGridView dgv)
        {
            // FindForm returns null while the grid is not yet placed on a form, and both
            // InitColumn and SaveStyle then skip the database.
            Form form = dgv.FindForm();
            if (form == null) return null;
            // The form name is half of the tb_GridColumn key, so forms of one class with empty
            // names share one saved layout per grid name.
            return string.IsNullOrEmpty(form.Name) ? form.GetType().Name : form.Name;
        }

        /// <summary>
        /// 按 tb_GridColumn（窗体名、表格名）建立表格列：保存的顺序、宽度、显示与否；
        /// 列名和绑定字段都是 ColumnName。没有定义的表格保留设计器中的列。
        /// 关闭用户新增行；表格有列时关闭自动生成列（既无定义也无列的表格仍按数据自动生成列）。
        /// </summary>
        public static void InitColumn(DataGridView dgv)
        {
            // Added before any work and removed in the finally block, so the early returns below
            // and any exception still take the grid out of the set.
            building.Add(dgv);
            try
            {
                dgv.AllowUserToAddRows = false;
                // Mono raises no CellMouseUp for header cells, only ColumnHeaderMouseClick: hand
                // that on to the CellMouseUp handlers, which open the header menus.
                if (Type.GetType("Mono.Runtime") != null)
                {
                    // Removing before adding keeps a single subscription when InitColumn runs
                    // again on the same grid, so a header click is not relayed twice.
                    dgv.ColumnHeaderMouseClick -= RaiseHeaderCellMouseUp;
                    dgv.ColumnHeaderMouseClick += RaiseHeaderCellMouseUp;
                }
                // A grid with designer columns (or columns built here) shows only those columns.
                // A grid with neither keeps generating its columns from the data.
                if (dgv.Columns.Count > 0) dgv.AutoGenerateColumns = false;

                string formName = FormName(dgv);
                // Without a form name no saved layout can be found, so the designer columns stay.
                if (formName == null) return;
                StringBuilder sql = new StringBuilder();
                sql.Append(" select *             ");
                sql.Append(" from   tb_GridColumn ");
                sql.Append(" where  FormName =@FormName ");
                sql.Append(" and    GridName =@GridName ");
                // Columns are added in this order and take their display positions from it; rowid
                // breaks ties, so two rows saved with DisplayIndex 3 keep their insertion order.
                sql.Append(" order  by DisplayIndex, rowid ");
                Dictionary<string, object> parameters = new Dictionary<string, object> { { "@FormName", formName }, { "@GridName", dgv.Name } };
                using (DataTable dt = DBHelper.GetDataTable(sql, parameters))
                {
                    // With no saved layout, the designer columns and the generation choice made
                    // above stay as they are.
                    if (dt.Rows.Count == 0) return;

                    // Data bound before the columns existed is detached and bound again afterwards,
                    // so it lands in the new columns.
                    dgv.AutoGenerateColumns = false;
                    object dataSource = dgv.DataSource;
                    if (dataSource != null) dgv.DataSource = null;
                    // Designer columns are removed as well, so only the columns listed in
                    // tb_GridColumn remain.
                    dgv.Columns.Clear();
                    foreach (DataRow row in dt.Rows)
                    {
                        DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                        col.Name = row["ColumnName"].ToString();
                        // Binding by the same name means a saved column whose name matches no
                        // field of the data stays empty.
                        col.DataPropertyName = col.Name;
                        col.HeaderText = Convert.IsDBNull(row["HeaderText"]) ? col.Name : row["HeaderText"].ToString();
                        // A missing, zero or negative saved width leaves the column at its default
                        // width.
                        if (!Convert.IsDBNull(row["Width"]) && Convert.ToInt32(row["Width"]) > 0) col.Width = Convert.ToInt32(row["Width"]);
                        // A missing value shows the column; SaveStyle stores Visible as the text
                        // "True" or "False", which Convert.ToBoolean reads back.
                        col.Visible = Convert.IsDBNull(row["Visible"]) || Convert.ToBoolean(row["Visible"]);
                        // Row order carries meaning here (plan item order, receipt detail order),
                        // so header clicks do not sort.
                        col.SortMode = DataGridViewColumnSortMode.NotSortable;
                        dgv.Columns.Add(col);
                    }
                    if (dataSource != null) dgv.DataSource = dataSource;
                }
            }
            finally
            {
                building.Remove(dgv);
            }
        }

        /// <summary>
        /// Invokes the grid's CellMouseUp handlers (kept in its Events list under Mono's static
        /// CellMouseUpEvent key) with the header click's event args.
        /// </summary>
        static void RaiseHeaderCellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Handlers added to CellMouseUp live in the protected Component.Events list, which is
            // read here by reflection because it is not public.
            EventHandlerList events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sender, null);
            object key = typeof(DataGridView).GetField("CellMouseUpEvent", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            (events[key] as DataGridViewCellMouseEventHandler)?.Invoke(sender, e);
        }

        /// <summary>
        /// 初始化列，并设置只读和整行选择
        /// </summary>
        public static void InitColumn(DataGridView dgv, bool readOnly, bool fullRowSelect)
        {
            InitColumn(dgv);
            dgv.ReadOnly = readOnly;
            dgv.SelectionMode = fullRowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
        }

        #endregion

        #region 绑定与取值

        /// <summary>
        /// 按 SQL 绑定数据；表格已有列时只填这些列
        /// </summary>
        public static void Bind(DataGridView dgv, StringBuilder sql)
        {
            // DBHelper reports a failed query itself and returns an empty table, so the grid is
            // then bound to no rows.
            DataTable dt = DBHelper.GetDataTable(sql);
            if (dgv.Columns.Count > 0) dgv.AutoGenerateColumns = false;
            dgv.DataSource = dt;
        }

        /// <summary>
        /// 取某行某列的文本，空单元格为 ""
        /// </summary>
        public static string GetString(DataGridView dgv, int row, string column)
        {
            object value = dgv.Rows[row].Cells[column].Value;
            // Unbound grids hold null for empty cells and bound grids hold DBNull; both read as an
            // empty string.
            if (value == null || Convert.IsDBNull(value)) return "";
            return Convert.ToString(value);
        }

        /// <summary>
        /// 取当前行某列的文本，空单元格或没有当前行为 ""
        /// </summary>
        public static string GetString(DataGridView dgv, string column)
        {
            if (dgv.CurrentRow == null) return "";
            return GetString(dgv, dgv.CurrentRow.Index, column);
        }

        /// <summary>
        /// 取某行某列的数值，空单元格或不是数字为 0
        /// </summary>
        public static decimal GetDecimal(DataGridView dgv, int row, string column)
        {
            object value = dgv.Rows[row].Cells[column].Value;
            if (value == null || Convert.IsDBNull(value)) return 0;
            // Values that are already numeric, such as a SQLite integer or real, are converted
            // directly; one that cannot be converted, such as a date, gives 0.
            if (!(value is string))
            {
                try { return Convert.ToDecimal(value); }
                catch { return 0; }
            }
            decimal result;
            // Text is parsed with the current culture's separators: with '.' as the decimal and
            // ',' as the group separator, "1,234.50" gives 1234.50 and "abc" gives 0.
            return decimal.TryParse((string)value, NumberStyles.Number, CultureInfo.CurrentCulture, out result) ? result : 0;
        }

        /// <summary>
        /// 取当前行某列的数值，空单元格或没有当前行为 0
        /// </summary>
        public static decimal GetDecimal(DataGridView dgv, string column)
        {
            if (dgv.CurrentRow == null) return 0;
            return GetDecimal(dgv, dgv.CurrentRow.Index, column);
        }

        #endregion

        #region 行操作

        /// <summary>
        /// The DataTable the grid is bound to, or null for an unbound grid.
        /// </summary>
        static DataTable BoundTable(DataGridView dgv)
        {
            // A DataView counts through its underlying table; any other source, a BindingSource
            // for example, is treated like an unbound grid by the row helpers.
            if (dgv.DataSource is DataTable) return (DataTable)dgv.DataSource;
            if (dgv.DataSource is DataView) return ((DataView)dgv.DataSource).Table;
            return null;
        }

        /// <summary>
        /// 增加空行（绑定的表格增加到数据表中）
        /// </summary>
        public static void AddRows(DataGridView dgv, int count)
        {
            if (count <= 0) return;
            DataTable dt = BoundTable(dgv);
            if (dt != null)
            {
                // New rows go into the table and reach the grid through the binding; each starts
                // with the columns' default values.
                for (int i = 0; i < count; i++) dt.Rows.Add(dt.NewRow());
            }
            else
            {
                dgv.Rows.Add(count);
            }
        }

        /// <summary>
        /// Empties one cell (DBNull in a bound grid).
        /// </summary>
        static void CleanCell(DataGridView dgv, DataGridViewCell cell)
        {
            // Bound cells take DBNull, the table's empty value; GetString and GetDecimal read both
            // DBNull and null as empty, giving "" and 0.
            if (BoundTable(dgv) != null) cell.Value = DBNull.Value; else cell.Value = null;
        }

        /// <summary>
        /// 清空当前行内容
        /// </summary>
        public static void CleanCurrRow(DataGridView dgv)
        {
            if (dgv.CurrentRow == null) return;
            foreach (DataGridViewCell cell in dgv.CurrentRow.Cells) CleanCell(dgv, cell);
        }

        /// <summary>
        /// 清空全部行内容
        /// </summary>
        public static void CleanAllRow(DataGridView dgv)
        {
            foreach (DataGridViewRow row in dgv.Rows)
                foreach (DataGridViewCell cell in row.Cells) CleanCell(dgv, cell);
        }

        /// <summary>
        /// 把当前单元格的值复制到同列下方的所有单元格
        /// </summary>
        public static void CopyCurrCellToBelow(DataGridView dgv)
        {
            DataGridViewCell curr = dgv.CurrentCell;
            if (curr == null) return;
            object value = curr.Value;
            // Only rows below the current one change; from the last row nothing is copied.
            for (int r = curr.RowIndex + 1; r < dgv.RowCount; r++)
                dgv.Rows[r].Cells[curr.ColumnIndex].Value = value;
        }

        /// <summary>
        /// 当前行上移，移动后仍为当前行
        /// </summary>
        public static void MoveUp(DataGridView dgv)
        {
            if (dgv.CurrentRow == null) return;
            int r = dgv.CurrentRow.Index;
            // The first row has nowhere to go, so nothing happens.
            if (r <= 0) return;
            SwapRows(dgv, r, r - 1);
        }

        /// <summary>
        /// 当前行下移，移动后仍为当前行
        /// </summary>
        public static void MoveDown(DataGridView dgv)
        {
            if (dgv.CurrentRow == null) return;
            int r = dgv.CurrentRow.Index;
            // Likewise the last row, at index RowCount - 1, cannot move down.
            if (r >= dgv.RowCount - 1) return;
            SwapRows(dgv, r, r + 1);
        }

        /// <summary>
        /// Moves row "from" to position "to" (a neighbour) and makes it the current row. A bound
        /// grid swaps the two DataRows' values; an unbound grid moves the row itself.
        /// </summary>
        static void SwapRows(DataGridView dgv, int from, int to)
        {
            int colIndex = dgv.CurrentCell != null ? dgv.CurrentCell.ColumnIndex : -1;
            DataRowView a = dgv.Rows[from].DataBoundItem as DataRowView;
            DataRowView b = dgv.Rows[to].DataBoundItem as DataRowView;
            // Both rows must be bound to DataRowViews; any other mix takes the unbound path below.
            if (a != null && b != null)
            {
                // Commits a pending edit first, so a value still being typed in the current cell
                // travels with its row instead of staying behind.
                dgv.EndEdit();
                // Only the field values trade places and the DataRow objects keep their positions
                // in the table, so swapping rows 2 and 3 leaves row 2 holding what row 3 held.
                object[] values = a.Row.ItemArray;
                a.Row.ItemArray = b.Row.ItemArray;
                b.Row.ItemArray = values;
            }
            else
            {
                DataGridViewRow row = dgv.Rows[from];
                dgv.Rows.RemoveAt(from);
                dgv.Rows.Insert(to, row);
            }
            // Keeps the moved row current, in the same column when that column is shown.
            if (colIndex < 0 || !dgv.Columns[colIndex].Visible)
            {
                // CurrentCell can only be set to a visible cell, so a hidden or missing column
                // falls back to the first visible one, or to -1 when none is shown.
                DataGridViewColumn first = dgv.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
                colIndex = first == null ? -1 : first.Index;
            }
            if (colIndex >= 0) dgv.CurrentCell = dgv.Rows[to].Cells[colIndex];
            dgv.ClearSelection();
            if (dgv.SelectionMode == DataGridViewSelectionMode.FullRowSelect) dgv.Rows[to].Selected = true;
            else if (colIndex >= 0) dgv.Rows[to].Cells[colIndex].Selected = true;
        }

        /// <summary>
        /// 全选/取消全选，并切换按钮文字
        /// </summary>
        public static void InitSelectButton(SimpleButton button, DataGridView dgv)
        {
            // The button's caption holds the state: any text other than "取消全选" leads to selecting
            // all rows.
            if (button.Text == "取消全选")
            {
                dgv.ClearSelection();
                button.Text = "全选";
            }
            else
            {
                dgv.SelectAll();
                button.Text = "取消全选";
            }
        }

        #endregion

        #region 外观

        /// <summary>
        /// 在行头绘制行号
        /// </summary>
        public static void RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv == null || !dgv.RowHeadersVisible) return;
            // The text box spans the row header minus 4 pixels, leaving a small gap at its right
            // edge; numbers are 1-based, so row index 0 shows "1".
            Rectangle rect = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dgv.RowHeadersWidth - 4, e.RowBounds.Height);
            Font font = dgv.RowHeadersDefaultCellStyle.Font ?? dgv.Font;
            Color color = dgv.RowHeadersDefaultCellStyle.ForeColor.IsEmpty ? dgv.ForeColor : dgv.RowHeadersDefaultCellStyle.ForeColor;
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), font, rect, color, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        /// <summary>
        /// 把弹出的表格放到所点单元格的下方（弹出表格父容器的坐标）
        /// </summary>
        public static void SetPopupDgvPosition(DataGridView dgvMain, DataGridView popup, DataGridViewCellEventArgs e)
        {
            // Clicks on header cells carry index -1 and place nothing.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            Rectangle cell = dgvMain.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            Point screen = dgvMain.PointToScreen(new Point(cell.Left, cell.Bottom));
            // The cell's bottom-left corner is turned into screen coordinates and then into the
            // popup parent's client coordinates, in which Location is measured.
            Point location = popup.Parent != null ? popup.Parent.PointToClient(screen) : screen;
            // Kept inside the parent's right edge when it would stick out.
            if (popup.Parent != null && location.X + popup.Width > popup.Parent.ClientSize.Width)
                location.X = Math.Max(0, popup.Parent.ClientSize.Width - popup.Width);
            popup.Location = location;
            popup.BringToFront();
        }

        #endregion

        #region 列头菜单与样式保存

        /// <summary>
        /// 列头右键菜单：每列一个勾选项（标题 = 列标题，勾选 = 显示），点选切换该列显示并保存
        /// </summary>
        public static void ShowHeaderMenu(object sender, PopupMenu popupMenu, Point screenPoint)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv == null) return;
            // A fresh manager each time, so the items of earlier calls do not pile up.
            popupMenu.Manager = new BarManager();
            popupMenu.ItemLinks.Clear();
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn c in dgv.Columns) columns.Add(c);
            // Sorted by DisplayIndex so the menu follows the on-screen column order, which can
            // differ from the collection order once columns have been reordered.
            columns.Sort((x, y) => x.DisplayIndex.CompareTo(y.DisplayIndex));
            foreach (DataGridViewColumn col in columns)
            {
                BarCheckItem item = new BarCheckItem();
                item.Caption = col.HeaderText;
                item.Checked = col.Visible;
                item.Tag = col.Name;
                item.ItemClick += (s, e) =>
                {
                    // Each handler captures its own column, so a click flips only that column and
                    // writes the new layout at once.
                    col.Visible = !col.Visible;
                    (e.Item as BarCheckItem).Checked = col.Visible;
                    SaveStyle(dgv);
                };
                popupMenu.AddItem(item);
            }
            popupMenu.ShowPopup(screenPoint);
        }

        /// <summary>
        /// 保存表格各列的宽度、顺序、显示与否和标题到 tb_GridColumn（没有则新增）
        /// </summary>
        public static void SaveStyle(object sender)
        {
            DataGridView dgv = sender as DataGridView;
            // Nothing is saved for a grid being rebuilt by InitColumn, a grid with no columns, or
            // a grid not on a form.
            if (dgv == null || building.Contains(dgv) || dgv.Columns.Count == 0) return;
            string formName = FormName(dgv);
            if (formName == null) return;

            StringBuilder sql = new StringBuilder();
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("@FormName", formName);
            parameters.Add("@GridName", dgv.Name);
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                DataGridViewColumn col = dgv.Columns[i];
                // Each column gets its own parameter names by index, so the third column uses
                // @ColumnName2 and @Width2.
                string p = i.ToString();
                parameters.Add("@ColumnName" + p, col.Name);
                parameters.Add("@HeaderText" + p, col.HeaderText);
                parameters.Add("@Width" + p, col.Width);
                parameters.Add("@DisplayIndex" + p, col.DisplayIndex);
                parameters.Add("@Visible" + p, col.Visible.ToString());
                // For each column an update runs first and then an insert guarded by not exists: a
                // column already saved is updated and the insert adds nothing, while a new column
                // is inserted once.
                sql.Append(" update tb_GridColumn set ");
                sql.Append(" HeaderText   =@HeaderText" + p + ",");
                sql.Append(" Width        =@Width" + p + ",");
                sql.Append(" DisplayIndex =@DisplayIndex" + p + ",");
                sql.Append(" Visible      =@Visible" + p);
                sql.Append(" where FormName   =@FormName ");
                sql.Append(" and   GridName   =@GridName ");
                sql.Append(" and   ColumnName =@ColumnName" + p + ";");
                sql.Append(" insert into tb_GridColumn (FormName, GridName, ColumnName, HeaderText, Width, DisplayIndex, Visible) ");
                sql.Append(" select @FormName, @GridName, @ColumnName" + p + ", @HeaderText" + p + ", @Width" + p + ", @DisplayIndex" + p + ", @Visible" + p);
                sql.Append(" where not exists (select 1 from tb_GridColumn ");
                sql.Append("   where FormName =@FormName and GridName =@GridName and ColumnName =@ColumnName" + p + ");");
            }
            // All statements go in one text, so DBHelper runs them in one transaction and a
            // failure rolls back the whole layout.
            DBHelper.Update(sql, parameters);
        }

        #endregion
    }
}
