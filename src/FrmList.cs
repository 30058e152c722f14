/*
 * Lists receipts not marked deleted, newest first, in a read-only multi-select grid, and lets the
 * user reopen the current one in FrmEdit or preview and print the selected ones again. On load,
 * the grid's columns are built from the saved layout before the data is bound. Ids reach FrmEdit
 * and ReportHelper through the shared ReceiptMain.Id and ALLHelper.IsPreview, so those values are
 * set before the calls that read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Avatar
{
    /// <summary>
    /// 开单记录：列出单据，可修改和重新打印
    /// </summary>
    public class FrmList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Points at the most recently constructed form; FrmEdit and FrmBatchCreate refresh the list
        /// through it after a save.
        /// </summary>
        public static FrmList Instance;

        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private Panel pnlButtons;
        private DataGridView dgvList;

        /// <summary>
        /// 构造
        /// </summary>
        public FrmList()
        {
            // Assigned on every construction, so a later FrmList replaces an earlier one as the
            // target of refreshes.
            Instance = this;
            InitializeComponent();
        }

        private void FrmList_Load(object sender, EventArgs e)
        {
            // Columns come from the saved layout before the first bind, with read-only cells and
            // full-row selection.
            DgvHelper.InitColumn(dgvList, true, true);
            BindReceiptMain();
            ReceiptHelper.InitTranslate(this);//翻译界面
        }

        /// <summary>
        /// 绑定单据列表：未删除的单据，最新的在前
        /// </summary>
        public void BindReceiptMain()
        {
            StringBuilder fSQL = new StringBuilder();
            fSQL.Append(" select Id, ReceiptNo, ReceiptDate, Grade, StudentName, ");
            fSQL.Append("        Total, ActualTotal, Status, Creator, PrintCount ");
            fSQL.Append(" from   tb_ReceiptMain ");
            fSQL.Append(" where  IfNull(IsDeleted,0) <> 1 ");
            // Same rule as FrmStat: only the user's own receipts while IsOnlyShowOwn is on, except
            // for administrators.
            if (CurrentUser.Power != "管理员" && Setting.IsOnlyShowOwn) fSQL.Append(" and Creator = @Creator ");
            fSQL.Append(" order by CreateDate desc, ReceiptNo desc ");
            // @Creator is passed every time but used only when the filter above was appended.
            dgvList.DataSource = DBHelper.GetDataTable(fSQL, new Dictionary<string, object> { { "@Creator", CurrentUser.Username } });
        }

        /// <summary>
        /// 选中单据的 Id（带单引号），以逗号连接
        /// </summary>
        string GetSelectedIds()
        {
            // Rows are ordered by grid position, not by the order in which they were selected, so
            // row 1's Id comes before row 4's.
            return string.Join(",", dgvList.SelectedRows.Cast<DataGridViewRow>()
                .OrderBy(row => row.Index)
                .Select(row => "'" + Convert.ToString(row.Cells["Id"].Value) + "'"));
        }

        /// <summary>
        /// 修改：在 新增单据 界面打开当前单据，由其 修改 按钮保存
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dgvList.CurrentRow == null) return;
            // Quoted in the same way as the ids from GetSelectedIds, and also left on FrmEdit's
            // edit button Tag before FrmEdit is told to begin editing and show the receipt.
            ReceiptMain.Id = "'" + Convert.ToString(dgvList.CurrentRow.Cells["Id"].Value) + "'";
            FrmEdit.Instance.btnEdit.Tag = ReceiptMain.Id;
            FrmEdit.Instance.BeginEdit();
            FrmEdit.Instance.ShowReceipt();
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on the column header (row -1) opens nothing.
            if (e.RowIndex >= 0) btnEdit_Click(sender, e);
        }

        /// <summary>
        /// 重新预览或打印选中的单据
        /// </summary>
        void PrintSelected(bool isPreview)
        {
            if (dgvList.SelectedRows.Count == 0) return;
            ReceiptMain.Id = GetSelectedIds();
            // Both shared values are set before PrintReport, which takes no arguments.
            ALLHelper.IsPreview = isPreview;
            ReportHelper.PrintReport();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            PrintSelected(true);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintSelected(false);
        }

        private void InitializeComponent()
        {
            this.pnlButtons = new Panel();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.dgvList = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.pnlButtons.Controls.Add(this.btnEdit);
            this.pnlButtons.Controls.Add(this.btnPreview);
            this.pnlButtons.Controls.Add(this.btnPrint);
            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(1000, 50);
            this.btnEdit.Location = new System.Drawing.Point(10, 8);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(120, 34);
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnPreview.Location = new System.Drawing.Point(140, 8);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(120, 34);
            this.btnPreview.Text = "预览";
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            this.btnPrint.Location = new System.Drawing.Point(270, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(120, 34);
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.Dock = DockStyle.Fill;
            this.dgvList.MultiSelect = true;
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersWidth = 30;
            this.dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.pnlButtons);
            this.Name = "FrmList";
            this.Text = "开单记录";
            this.Load += new EventHandler(this.FrmList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
