using System;
using System.Data;
using System.Text;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>
    /// 下拉框（ComboBoxEdit / CheckedComboBoxEdit）填充
    /// </summary>
    public static class CBoxEditHelper
    {
        /// <summary>
        /// An item of InitComboBoxEdit2: shows (and converts to) its value and keeps its row's Id.
        /// </summary>
        private class IdItem
        {
            public string Id;
            public string Value;
            public override string ToString() { return Value; }
        }

        /// <summary>
        /// Fills the list with the table's Content column.
        /// </summary>
        public static void InitComboBoxEdit(ComboBoxEdit cbb, string table, bool firstItemIsBlank)
        {
            InitComboBoxEdit(cbb, table, "Content", firstItemIsBlank);
        }

        /// <summary>
        /// Fills the list with one column of a table, optionally after a blank entry. The text
        /// shown before stays when it is still in the list.
        /// </summary>
        public static void InitComboBoxEdit(ComboBoxEdit cbb, string table, string valueName, bool firstItemIsBlank)
        {
            // Table and column names come from code constants, never from user input.
            StringBuilder sql = new StringBuilder();
            sql.Append(" select " + valueName + " as Value ");
            sql.Append(" from   " + table);
            string oldText = cbb.Text;
            cbb.Properties.Items.Clear();
            if (firstItemIsBlank) cbb.Properties.Items.Add("");
            using (DataTable dt = DBHelper.GetDataTable(sql))
            {
                foreach (DataRow row in dt.Rows) cbb.Properties.Items.Add(Convert.ToString(row["Value"]));
            }
            int index = cbb.Properties.Items.IndexOf(oldText);
            if (!string.IsNullOrEmpty(oldText) && index >= 0) cbb.SelectedIndex = index;
        }

        /// <summary>
        /// Fills the list with one column of a table and no blank entry, keeping each row's Id for
        /// GetSelectedId. The item shown before stays selected when it is still there, otherwise
        /// the first one is selected.
        /// </summary>
        public static void InitComboBoxEdit2(ComboBoxEdit cbb, string table, string valueName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" select Id, " + valueName + " as Value ");
            sql.Append(" from   " + table);
            string oldText = cbb.Text;
            cbb.Properties.Items.Clear();
            int select = 0;
            using (DataTable dt = DBHelper.GetDataTable(sql))
            {
                foreach (DataRow row in dt.Rows)
                {
                    IdItem item = new IdItem { Id = Convert.ToString(row["Id"]), Value = Convert.ToString(row["Value"]) };
                    if (item.Value == oldText) select = cbb.Properties.Items.Count;
                    cbb.Properties.Items.Add(item);
                }
            }
            if (cbb.Properties.Items.Count > 0) cbb.SelectedIndex = select;
        }

        /// <summary>
        /// The Id of the item selected in a list filled by InitComboBoxEdit2 ("" when none).
        /// </summary>
        public static string GetSelectedId(ComboBoxEdit cbb)
        {
            IdItem item = cbb.SelectedItem as IdItem;
            if (item == null)
            {
                // A text typed or set that equals an item's value counts as that item.
                for (int i = 0; i < cbb.Properties.Items.Count; i++)
                {
                    IdItem other = cbb.Properties.Items[i] as IdItem;
                    if (other != null && other.Value == cbb.Text) { item = other; break; }
                }
            }
            return item == null ? "" : item.Id;
        }

        /// <summary>
        /// Fills a checked list with one column of a table, every item checked or not.
        /// </summary>
        public static void InitCheckedComboBoxEdit(CheckedComboBoxEdit cbb, string table, string valueName, bool isChecked)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" select " + valueName + " as Value ");
            sql.Append(" from   " + table);
            cbb.Properties.Items.Clear();
            using (DataTable dt = DBHelper.GetDataTable(sql))
            {
                foreach (DataRow row in dt.Rows) cbb.Properties.Items.Add(Convert.ToString(row["Value"]), isChecked);
            }
        }
    }
}
