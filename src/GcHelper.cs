using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Avatar
{
    /// <summary>
    /// 统计表格（GridControl）
    /// </summary>
    public static class GcHelper
    {
        #region Setting and columns
        /// <summary>
        /// Read-only (or editable) grid with a summary footer. Clears the columns of all the grid's
        /// views, so running a screen's column setup again rebuilds them.
        /// </summary>
        public static void Setting(GridControl gc, bool editable)
        {
            foreach (GridView gv in gc.ViewCollection.OfType<GridView>().Concat(new[] { gc.MainView as GridView }).Where(v => v != null).Distinct())
            {
                gv.Columns.Clear();
                gv.OptionsBehavior.Editable = editable;
                gv.OptionsView.ShowGroupPanel = false;
                gv.OptionsView.ShowFooter = true;
            }
        }

        /// <summary>
        /// Adds a column, shown or hidden.
        /// </summary>
        public static GridColumn AddColumn(GridView gv, string field, string caption, bool visible)
        {
            GridColumn column = new GridColumn();
            column.FieldName = field;
            column.Caption = caption;
            column.Name = "col" + field;
            column.Visible = visible;
            gv.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// Adds a shown column with a footer summary, such as Sum or Count.
        /// </summary>
        public static GridColumn AddColumn(GridView gv, string field, string caption, SummaryItemType summaryType)
        {
            GridColumn column = AddColumn(gv, field, caption, true);
            column.SummaryItem.SummaryType = summaryType;
            column.SummaryItem.DisplayFormat = summaryType == SummaryItemType.Count ? "共{0}条" : "{0:0.##}";
            return column;
        }

        /// <summary>
        /// Adds a shown date column with a display format such as "yyyy-MM-dd HH:mm:ss".
        /// </summary>
        public static GridColumn AddColumn(GridView gv, string field, string caption, string displayFormat)
        {
            GridColumn column = AddColumn(gv, field, caption, true);
            column.DisplayFormat.FormatType = FormatType.DateTime;
            column.DisplayFormat.FormatString = displayFormat;
            column.Width = 140;
            return column;
        }
        #endregion

        #region Bind
        /// <summary>
        /// Shows the rows of a query.
        /// </summary>
        public static void Bind(GridControl gc, StringBuilder sql)
        {
            gc.DataSource = DBHelper.GetDataTable(sql);
        }

        /// <summary>
        /// Shows master rows with their detail rows: a DataSet of the two tables related on Id by
        /// the relation the grid's level names. Detail rows without a master row are allowed.
        /// </summary>
        public static void Bind(GridControl gc, StringBuilder sqlMain, StringBuilder sqlDetail)
        {
            DataTable main = DBHelper.GetDataTable(sqlMain);
            DataTable detail = DBHelper.GetDataTable(sqlDetail);
            main.TableName = "Main";
            detail.TableName = "Detail";
            DataSet ds = new DataSet();
            ds.Tables.Add(main);
            ds.Tables.Add(detail);
            string relationName = gc.LevelTree.Nodes.Count > 0 ? gc.LevelTree.Nodes[0].RelationName : "单据明细";
            if (main.Columns.Contains("Id") && detail.Columns.Contains("Id") && main.Columns["Id"].DataType == detail.Columns["Id"].DataType)
            {
                ds.Relations.Add(new DataRelation(relationName, main.Columns["Id"], detail.Columns["Id"], false));
            }
            gc.DataSource = main;
        }
        #endregion

        #region Expand
        /// <summary>
        /// Shows the detail rows of every master row.
        /// </summary>
        public static void ExpandedAllRows(GridView gv)
        {
            gv.BeginUpdate();
            for (int i = 0; i < gv.RowCount; i++) gv.ExpandMasterRow(i);
            gv.EndUpdate();
        }

        /// <summary>
        /// Hides the detail rows of every master row.
        /// </summary>
        public static void CollapseAllRows(GridView gv)
        {
            gv.BeginUpdate();
            for (int i = 0; i < gv.RowCount; i++) gv.CollapseMasterRow(i);
            gv.EndUpdate();
        }
        #endregion

        #region Layout
        /// <summary>
        /// The layout file of a grid: Layout\form name.grid name.xml in the data folder.
        /// </summary>
        static string LayoutFile(GridControl gc)
        {
            Form form = gc.FindForm();
            string formName = form == null ? "" : form.Name;
            return Path.Combine(DBHelper.DataFolder, "Layout", formName + "." + gc.Name + ".xml");
        }

        /// <summary>
        /// Saves the main view's column order, widths and visibility.
        /// </summary>
        public static void SaveLayout(GridControl gc)
        {
            GridView gv = gc.MainView as GridView;
            if (gv == null) return;
            gv.SaveLayoutToXml(LayoutFile(gc));
        }

        /// <summary>
        /// Applies the saved layout, when there is one.
        /// </summary>
        public static void RestoreLayout(GridControl gc)
        {
            GridView gv = gc.MainView as GridView;
            string file = LayoutFile(gc);
            if (gv == null || !File.Exists(file)) return;
            gv.RestoreLayoutFromXml(file);
        }

        /// <summary>
        /// Deletes the saved layout.
        /// </summary>
        public static void DeleteLayout(GridControl gc)
        {
            string file = LayoutFile(gc);
            if (File.Exists(file)) File.Delete(file);
        }
        #endregion

        #region Export
        /// <summary>
        /// Asks for a file name and writes the rows shown to an .xlsx file.
        /// </summary>
        public static void Export(GridControl gc, string title, bool showMessage)
        {
            GridView gv = gc.MainView as GridView;
            if (gv == null) return;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = "导出";
                dialog.Filter = "Excel 文件 (*.xlsx)|*.xlsx";
                dialog.DefaultExt = "xlsx";
                dialog.FileName = title + ".xlsx";
                if (dialog.ShowDialog() != DialogResult.OK) return;
                gv.ExportToXlsx(dialog.FileName);
                if (showMessage) MT.Ok("已导出到：" + dialog.FileName);
            }
        }
        #endregion
    }
}
