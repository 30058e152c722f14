using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>
    /// 单据业务 (receipt rules shared by the receipt screens)
    /// </summary>
    public static class ReceiptHelper
    {
        #region 状态

        /// <summary>
        /// 初始化单据状态 (fills the list from tb_Status and selects the index saved in the ini)
        /// </summary>
        /// <param name="cbbStatus">the status list</param>
        /// <param name="defaultStatus">the status selected when no index is saved; null selects the first one</param>
        public static void InitStatus(ComboBoxEdit cbbStatus, string defaultStatus)
        {
            CBoxEditHelper.InitComboBoxEdit(cbbStatus, "tb_Status", false);
            int index = IniHelper.GetInt("Main", "StatusIndex", -1);
            if (index < 0) index = defaultStatus == null ? 0 : cbbStatus.Properties.Items.IndexOf(defaultStatus);
            if (index >= 0 && index < cbbStatus.Properties.Items.Count) cbbStatus.SelectedIndex = index;
        }

        #endregion

        #region 翻译

        /// <summary>
        /// 翻译界面 (applies tb_Translate, Source → Target, to the form's captions; a caption not in
        /// the table stays)
        /// </summary>
        public static void InitTranslate(Form form)
        {
            Dictionary<string, string> words = new Dictionary<string, string>();
            StringBuilder fSQL = new StringBuilder();
            fSQL.Append(" select Source, Target ");
            fSQL.Append(" from  tb_Translate    ");
            using (DataTable dt = DBHelper.GetDataTable(fSQL))
            {
                foreach (DataRow row in dt.Rows)
                {
                    if (Convert.IsDBNull(row["Source"]) || Convert.IsDBNull(row["Target"])) continue;
                    words[row["Source"].ToString()] = row["Target"].ToString();
                }
            }
            if (words.Count == 0) return;

            TranslateControl(form, words);

            // Layout items and groups, bar items and grid views are components rather than
            // controls, so they are reached through the form's fields.
            foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                object value = field.GetValue(form);
                if (value is DevExpress.XtraLayout.BaseLayoutItem)
                {
                    DevExpress.XtraLayout.BaseLayoutItem item = (DevExpress.XtraLayout.BaseLayoutItem)value;
                    item.Text = Translate(item.Text, words);
                    if (item is DevExpress.XtraLayout.LayoutControlItem)
                    {
                        DevExpress.XtraLayout.LayoutControlItem controlItem = (DevExpress.XtraLayout.LayoutControlItem)item;
                        controlItem.OptionsToolTip.ToolTip = Translate(controlItem.OptionsToolTip.ToolTip, words);
                    }
                }
                else if (value is DevExpress.XtraBars.BarItem)
                {
                    DevExpress.XtraBars.BarItem item = (DevExpress.XtraBars.BarItem)value;
                    item.Caption = Translate(item.Caption, words);
                }
                else if (value is DevExpress.XtraGrid.Views.Grid.GridView)
                {
                    DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)value;
                    for (int i = 0; i < view.Columns.Count; i++) view.Columns[i].Caption = Translate(view.Columns[i].Caption, words);
                }
                else if (value is DataGridView)
                {
                    TranslateGrid((DataGridView)value, words);
                }
            }
        }

        /// <summary>
        /// 翻译控件及其子控件的文字 (editors' texts are values, not captions, and stay)
        /// </summary>
        static void TranslateControl(Control control, Dictionary<string, string> words)
        {
            if (!IsEditor(control) && control.Text != null && words.ContainsKey(control.Text)) control.Text = words[control.Text];
            if (control is CheckEdit) ((CheckEdit)control).Properties.Caption = Translate(((CheckEdit)control).Properties.Caption, words);
            if (control is DataGridView) TranslateGrid((DataGridView)control, words);
            foreach (Control child in control.Controls) TranslateControl(child, words);
        }

        /// <summary>
        /// Whether the control is an editor, whose text is a value
        /// </summary>
        static bool IsEditor(Control control)
        {
            return control is TextBoxBase || control is TextEdit || control is ComboBoxEdit || control is CheckedComboBoxEdit
                || control is GridLookUpEdit || control is DateEdit || control is SpinEdit;
        }

        /// <summary>
        /// 翻译表格列标题
        /// </summary>
        static void TranslateGrid(DataGridView dgv, Dictionary<string, string> words)
        {
            foreach (DataGridViewColumn column in dgv.Columns) column.HeaderText = Translate(column.HeaderText, words);
        }

        /// <summary>
        /// 翻译一段文字 (the text itself when the table does not hold it)
        /// </summary>
        static string Translate(string text, Dictionary<string, string> words)
        {
            string target;
            if (text != null && words.TryGetValue(text, out target)) return target;
            return text;
        }

        #endregion

        #region 开单

        /// <summary>
        /// 是否可以开单 (only 管理员, 出纳 and 操作员 may add a receipt)
        /// </summary>
        public static bool IsCanAddReceipt()
        {
            return CurrentUser.Power == "管理员" || CurrentUser.Power == "出纳" || CurrentUser.Power == "操作员";
        }

        /// <summary>
        /// 保存学生 (SQL text adding the Student fields to tb_Student unless a student of that Grade
        /// and StudentName is there)
        /// </summary>
        public static StringBuilder AddStudent()
        {
            StringBuilder fSQL = new StringBuilder();
            fSQL.Append(" insert into tb_Student (Grade, StudentName, StudentPhone, StudentAddress, NewOld) ");
            fSQL.Append(" select '" + SqlText(Student.Grade) + "','");
            fSQL.Append(SqlText(Student.StudentName) + "','");
            fSQL.Append(SqlText(Student.StudentPhone) + "','");
            fSQL.Append(SqlText(Student.StudentAddress) + "','");
            fSQL.Append(SqlText(Student.NewOld) + "'");
            fSQL.Append(" where not exists (select 1 from tb_Student ");
            fSQL.Append(" where Grade       ='" + SqlText(Student.Grade) + "'");
            fSQL.Append(" and   StudentName ='" + SqlText(Student.StudentName) + "');");
            return fSQL;
        }

        /// <summary>
        /// 编辑时删除单据明细 (SQL text deleting the detail rows of ReceiptMain.Id, which is quoted)
        /// </summary>
        public static StringBuilder DeleteReceiptDetailForEdit()
        {
            StringBuilder fSQL = new StringBuilder();
            fSQL.Append(" delete from tb_ReceiptDetail ");
            fSQL.Append(" where Id =" + ReceiptMain.Id + ";");
            return fSQL;
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its SQL literal; null gives "".
        /// </summary>
        static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        #endregion
    }
}
