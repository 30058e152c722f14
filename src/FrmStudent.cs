/*
 * Lists every student from tb_Student, sorted by grade and then name, in a read-only grid where
 * several rows can be chosen. Select copies the grade, name, phone and address of each chosen
 * student into the batch screen's main grid, filling rows whose student name is empty and adding a
 * row when none is left, then closes.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Avatar
{
    /// <summary>
    /// 批量选择学生：选中的学生填入 批量开单 的空行
    /// </summary>
    public class FrmStudent : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private Panel pnlButtons;
        private DataGridView dgvStudent;

        /// <summary>
        /// 构造
        /// </summary>
        public FrmStudent()
        {
            InitializeComponent();
        }

        private void FrmStudent_Load(object sender, EventArgs e)
        {
            StringBuilder fSQL = new StringBuilder();
            fSQL.Append(" select Grade, StudentName, StudentPhone, StudentAddress ");
            fSQL.Append(" from   tb_Student ");
            fSQL.Append(" order by Grade, StudentName ");
            DgvHelper.InitColumn(dgvStudent, true, true);
            DgvHelper.Bind(dgvStudent, fSQL);
            ReceiptHelper.InitTranslate(this);//翻译界面
        }

        /// <summary>
        /// 选择：每个选中的学生写入 批量开单 下一个空行（学生姓名为空），没有空行时增加一行
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            DataGridView dgvMain = FrmBatchCreate.Instance.dgvMain;
            int r = 0;
            // SelectedRows follows the order of clicking, so rows are sorted by position to fill
            // the batch grid in list order.
            foreach (DataGridViewRow row in dgvStudent.SelectedRows.Cast<DataGridViewRow>().OrderBy(row => row.Index))
            {
                while (r < dgvMain.RowCount && DgvHelper.GetString(dgvMain, r, "StudentName").Length > 0) r++;
                // The search index is not reset between students; with rows 0 and 2 filled, two
                // students go to row 1 and then to a new row 3.
                if (r == dgvMain.RowCount) DgvHelper.AddRows(dgvMain, 1);
                dgvMain.Rows[r].Cells["Grade"].Value = row.Cells["Grade"].Value;
                dgvMain.Rows[r].Cells["StudentName"].Value = row.Cells["StudentName"].Value;
                dgvMain.Rows[r].Cells["StudentPhone"].Value = row.Cells["StudentPhone"].Value;
                dgvMain.Rows[r].Cells["StudentAddress"].Value = row.Cells["StudentAddress"].Value;
            }
            Close();
        }

        private void InitializeComponent()
        {
            this.pnlButtons = new Panel();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.dgvStudent = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStudent)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.pnlButtons.Controls.Add(this.btnSelect);
            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(700, 50);
            this.btnSelect.Location = new System.Drawing.Point(10, 8);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(160, 34);
            this.btnSelect.Text = "选择";
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            this.dgvStudent.AllowUserToAddRows = false;
            this.dgvStudent.AllowUserToDeleteRows = false;
            this.dgvStudent.Dock = DockStyle.Fill;
            this.dgvStudent.MultiSelect = true;
            this.dgvStudent.Name = "dgvStudent";
            this.dgvStudent.ReadOnly = true;
            this.dgvStudent.RowHeadersWidth = 30;
            this.dgvStudent.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.dgvStudent);
            this.Controls.Add(this.pnlButtons);
            this.Name = "FrmStudent";
            this.Text = "批量选择学生";
            this.Load += new EventHandler(this.FrmStudent_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStudent)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
