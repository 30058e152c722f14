using System;
using System.Data;
using System.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace Avatar
{
    /// <summary>
    /// 表格下拉框（GridLookUpEdit）
    /// </summary>
    public static class GLueHelper
    {
        /// <summary>
        /// Sets the drop-down grid's columns: one per field, with its caption.
        /// </summary>
        public static void InitColumn(GridLookUpEdit glue, string[] fields, string[] captions, bool visible)
        {
            glue.Properties.PopupView.Columns.Clear();
            for (int i = 0; i < fields.Length; i++)
            {
                GridColumn column = new GridColumn();
                column.FieldName = fields[i];
                column.Caption = i < captions.Length ? captions[i] : fields[i];
                column.Visible = visible;
                glue.Properties.PopupView.Columns.Add(column);
            }
        }

        /// <summary>
        /// Loads the rows of the query into the drop-down; the display field is also the value.
        /// </summary>
        public static void Bind(GridLookUpEdit glue, StringBuilder sql, string displayMember)
        {
            glue.Properties.DataSource = DBHelper.GetDataTable(sql);
            glue.Properties.DisplayMember = displayMember;
            glue.Properties.ValueMember = displayMember;
        }

        /// <summary>
        /// A field of the row whose display field equals the editor's text; "" when no row matches.
        /// </summary>
        public static string GetCellValue(object sender, string field)
        {
            GridLookUpEdit glue = sender as GridLookUpEdit;
            if (glue == null) return "";
            DataRowView row = glue.GetSelectedDataRow() as DataRowView;
            if (row == null || !row.Row.Table.Columns.Contains(field)) return "";
            return Convert.ToString(row[field]);
        }
    }
}
