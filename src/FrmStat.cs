/*
 * Builds a receipt statistics screen that filters receipt records by up to six optional conditions
 * and shows the result three ways: receipts with their item lines, one flat row per item line, and
 * item totals. On load, each condition's checkbox is restored from the INI file, the drop-down
 * lists are filled, grid columns are built and saved grid layouts are reapplied. btnStat_Click
 * copies the editor values into ReceiptMain, then each of the three Stat_ methods builds its own
 * SQL from those values and the checkbox states and binds it to its grid. The three queries repeat
 * the same WHERE conditions, so a change to filtering has to be made in all three. Grid layouts
 * are saved on closing, and a shared right-click menu offers expand or collapse and a reset to the
 * default columns.
 */
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Text;
using System.Windows.Forms;

namespace Avatar
{
    public partial class FrmStat : DevExpress.XtraEditors.XtraForm
    {
        public FrmStat()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: columns are added before RestoreLayout so the saved layout has
        /// columns to apply to.
        /// </summary>
        private void FrmStat_Load(object sender, EventArgs e)
        {
            CtrlHelper.SetLayoutControl(layoutControl1);

            // The popup items are wired here rather than in the designer; both route to one
            // handler that tells them apart by caption.
            barBtnExpand.ItemClick += popupMenuItem_ItemClick;
            barBtnRestoreLayout.ItemClick += popupMenuItem_ItemClick;
            
            deBeginDate.DateTime = System.DateTime.Now.Date;
            // Assigning Checked can raise the CheckedChanged handler, which writes the same value
            // back. When the value stays false no event fires, so the explicit Enabled line after
            // each checkbox is what syncs the editor. This matters for cbbPaytype in particular,
            // since the designer leaves it enabled while the other five editors start disabled.
            chkBeginDate.Checked = IniHelper.GetBoolean("Main", "StatBeginDate", false);
            deBeginDate.Enabled = chkBeginDate.Checked;
            deEndDate.DateTime = System.DateTime.Now.Date;
            chkEndDate.Checked = IniHelper.GetBoolean("Main", "StatEndDate", false);
            deEndDate.Enabled = chkEndDate.Checked;
            chkStatus.Checked = IniHelper.GetBoolean("Main", "StatStatus", false);
            cbbStatus.Enabled = chkStatus.Checked;
            chkTerm.Checked = IniHelper.GetBoolean("Main", "StatTerm", false);
            cbbTerm.Enabled = chkTerm.Checked;
            chkPaytype.Checked = IniHelper.GetBoolean("Main", "StatPaytype", false);
            cbbPaytype.Enabled = chkPaytype.Checked;
            chkPayee.Checked = IniHelper.GetBoolean("Main", "StatPayee", false);
            cbbPayee.Enabled = chkPayee.Checked;

            // The lists are filled from database tables; the checked list for cbbPaytype and the
            // cbbPayee list take an explicit display column.
            CBoxEditHelper.InitComboBoxEdit(cbbStatus, "tb_Status", false);
            CBoxEditHelper.InitComboBoxEdit(cbbTerm, "tb_Term", false);
            CBoxEditHelper.InitCheckedComboBoxEdit(cbbPaytype, "tb_Paytype", "Content", false);
            CBoxEditHelper.InitComboBoxEdit(cbbPayee, "tb_User", "Username", false);

            InitColumn_Receipt();
            InitColumn_Detail();
            InitColumn_Sale();
            GcHelper.RestoreLayout(gcStat_Receipt);
            GcHelper.RestoreLayout(gcStat_Detail);
            GcHelper.RestoreLayout(gcStat_Sale);

            ReceiptHelper.InitTranslate(this);
        }

        /// <summary>
        /// Pairs with the RestoreLayout calls in FrmStat_Load, so the column arrangement a user
        /// leaves behind returns on the next load.
        /// </summary>
        private void FrmStat_FormClosing(object sender, FormClosingEventArgs e)
        {
            GcHelper.SaveLayout(gcStat_Receipt);
            GcHelper.SaveLayout(gcStat_Detail);
            GcHelper.SaveLayout(gcStat_Sale);
        }
        
        #region InitColumn
        /// <summary>
        /// AddColumn is called through overloads chosen by the fourth argument: a bool, a
        /// SummaryItemType for a footer total, or a format string for date columns. Field names
        /// must match the column names returned by Stat_Receipt's select *. The Status count gives
        /// the number of receipts, and the sums total the amount columns.
        /// </summary>
        private void InitColumn_Receipt()
        {
            GcHelper.Setting(gcStat_Receipt, false);

            GcHelper.AddColumn(gvStat_ReceiptMain, "Id",                 "Id",            false);
            GcHelper.AddColumn(gvStat_ReceiptMain, "Status",             "单据状态",      SummaryItemType.Count);
            GcHelper.AddColumn(gvStat_ReceiptMain, "ReceiptNo",          "单据编号",      true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "ReceiptDate",        "开单日期",      "yyyy-MM-dd HH:mm:ss");
            GcHelper.AddColumn(gvStat_ReceiptMain, "Grade",              "班级信息",      true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "StudentName",        "学生姓名",      true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "StudentPhone",       "联系方式",      true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "StudentAddress",     "通讯地址",      true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "Total",              "合计金额",      SummaryItemType.Sum);
            GcHelper.AddColumn(gvStat_ReceiptMain, "Prepay",             "订金金额",      SummaryItemType.Sum); 
            GcHelper.AddColumn(gvStat_ReceiptMain, "Refund",             "退费金额",      SummaryItemType.Sum);
            GcHelper.AddColumn(gvStat_ReceiptMain, "ActualTotal",        "实收金额",      true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "Term",               "收费学期",      true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "ChargeBegin",        "收费起始",      true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "ChargeEnd",          "收费结束",      true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "AbsencePrice",       "缺勤退价",      true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "AbsenceDays",        "缺勤天数",      SummaryItemType.Sum);
            GcHelper.AddColumn(gvStat_ReceiptMain, "Paytype",            "收款方式",      true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "Payee",              "收款人员",      true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "Creator",            "创建人",        true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "CreateDate",         "创建日期",      "yyyy-MM-dd HH:mm:ss");
            GcHelper.AddColumn(gvStat_ReceiptMain, "ForeColor",          "字体颜色",      false);
            GcHelper.AddColumn(gvStat_ReceiptMain, "PrintCount",         "打印次数",      true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "PrintLastMan",       "最后打印人",    true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "PrintLastTime",      "最后打印时间",  "yyyy-MM-dd HH:mm:ss");
            GcHelper.AddColumn(gvStat_ReceiptMain, "StatusEditCount",    "状态修改次数",  true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "StatusLastEditor",   "最后修改状态人", true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "StatusLastEditTime", "最后修改状态时间", "yyyy-MM-dd HH:mm:ss");
            GcHelper.AddColumn(gvStat_ReceiptMain, "DataEditCount",      "单据修改次数",   true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "DataLastEditor",     "最后修改单据人", true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "DataLastEditTime",   "最后修改单据时间", "yyyy-MM-dd HH:mm:ss");

            // These columns belong to the detail view that the designer sets as the level template
            // beneath each receipt row in gcStat_Receipt.
            GcHelper.AddColumn(gvStat_ReceiptDetail, "Index",     "序号",     SummaryItemType.Count);
            GcHelper.AddColumn(gvStat_ReceiptDetail, "Item",      "收费项目", true);
            GcHelper.AddColumn(gvStat_ReceiptDetail, "Unit",      "单位",     true);
            GcHelper.AddColumn(gvStat_ReceiptDetail, "Num",       "数量",     SummaryItemType.Sum);
            GcHelper.AddColumn(gvStat_ReceiptDetail, "Price",     "单价",     true);
            GcHelper.AddColumn(gvStat_ReceiptDetail, "SubTotal",  "金额",     SummaryItemType.Sum);
        }
        /// <summary>
        /// The columns combine receipt-level fields with item-line fields, because Stat_Detail
        /// returns detail rows joined back to their receipt.
        /// </summary>
        private void InitColumn_Detail()
        {
            GcHelper.Setting(gcStat_Detail, false);
            
            GcHelper.AddColumn(gvStat_Detail, "Status",           "单据状态",     SummaryItemType.Count);
            GcHelper.AddColumn(gvStat_Detail, "ReceiptNo",        "单据编号",     true);
            GcHelper.AddColumn(gvStat_Detail, "ReceiptDate",      "开单日期",     "yyyy-MM-dd HH:mm:ss");
            GcHelper.AddColumn(gvStat_Detail, "Grade",            "班级信息",     true);
            GcHelper.AddColumn(gvStat_Detail, "StudentName",      "学生姓名",     true);
            GcHelper.AddColumn(gvStat_Detail, "StudentPhone",     "联系方式",     true);
            GcHelper.AddColumn(gvStat_Detail, "StudentAddress",   "通讯地址",     true);
            GcHelper.AddColumn(gvStat_Detail, "ForeColor",        "字体颜色",     false);
            GcHelper.AddColumn(gvStat_Detail, "Index",            "序号",         SummaryItemType.Count);
            GcHelper.AddColumn(gvStat_Detail, "Item",             "收费项目",     true);
            GcHelper.AddColumn(gvStat_Detail, "Unit",             "单位",         true);
            GcHelper.AddColumn(gvStat_Detail, "Num",              "数量",         SummaryItemType.Sum);
            GcHelper.AddColumn(gvStat_Detail, "Price",            "单价",         true);
            GcHelper.AddColumn(gvStat_Detail, "SubTotal",         "金额",         SummaryItemType.Sum);
        }
        /// <summary>
        /// SumNum and SumSubTotal must match the aliases in Stat_Sale's select list, or these
        /// columns stay empty. Counting Item gives the number of grouped rows.
        /// </summary>
        private void InitColumn_Sale()
        {
            GcHelper.Setting(gcStat_Sale, false);

            GcHelper.AddColumn(gvStat_Sale, "Item",               "收费项目",    SummaryItemType.Count);
            GcHelper.AddColumn(gvStat_Sale, "Unit",               "单位",        true);
            GcHelper.AddColumn(gvStat_Sale, "SumNum",             "数量",        SummaryItemType.Sum);
            GcHelper.AddColumn(gvStat_Sale, "Price",              "单价",        true);
            GcHelper.AddColumn(gvStat_Sale, "SumSubTotal",        "金额",        SummaryItemType.Sum);
        }
        #endregion

        #region Stat
        /// <summary>
        /// Every value is copied whether or not its checkbox is ticked; only the Stat_ methods
        /// decide which ones reach the query. This must run before them, because they read the
        /// values back from ReceiptMain.
        /// </summary>
        private void GetContent()
        {
            // The start is pinned to 00:00:00 and the end to 23:59:59, so choosing the same day in
            // both pickers covers that entire day rather than a single instant.
            ReceiptMain.BeginDate = deBeginDate.DateTime.ToString("yyyy-MM-dd 00:00:00");
            ReceiptMain.EndDate   = deEndDate.DateTime.ToString("yyyy-MM-dd 23:59:59");
            ReceiptMain.Status    = cbbStatus.Text;
            ReceiptMain.Term      = cbbTerm.Text;
            ReceiptMain.Paytype   = cbbPaytype.Text;
            ReceiptMain.Payee     = cbbPayee.Text;
        }
        /// <summary>
        /// Null becomes an empty string, and each single quote is doubled so the value stays inside
        /// its quoted literal. For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }
        /// <summary>
        /// Binds a main query and a detail query together to gcStat_Receipt; only the main query
        /// carries the filters.
        /// </summary>
        private void Stat_Receipt()
        {
            StringBuilder m_sb = new StringBuilder();
            m_sb.Append(" select * ");
            m_sb.Append(" from  tb_ReceiptMain ");
            StringBuilder m_sbDetail;
            #region Set m_sb
            {
                // Rows whose IsDeleted is 1 are dropped, while a NULL IsDeleted is treated as 0
                // and kept.
                m_sb.Append(" where IfNull(IsDeleted,0) <> 1 ");
                // For users whose Power is not the 管理员 value, and only when Setting.IsOnlyShowOwn
                // is set, the results are limited to receipts they created.
                if (CurrentUser.Power != "管理员" && Setting.IsOnlyShowOwn) m_sb.Append(" and Creator ='" + SqlText(CurrentUser.Username) + "'");
                // Each condition is added only when its checkbox is ticked, so with every box
                // clear only the deletion and ownership conditions apply.
                if (chkBeginDate.Checked) m_sb.Append(" and ReceiptDate >='" + SqlText(ReceiptMain.BeginDate) + "'");
                if (chkEndDate.Checked)   m_sb.Append(" and ReceiptDate <='" + SqlText(ReceiptMain.EndDate)   + "'");
                if (chkStatus.Checked)    m_sb.Append(" and Status       ='" + SqlText(ReceiptMain.Status)    + "'");
                if (chkTerm.Checked)      m_sb.Append(" and Term         ='" + SqlText(ReceiptMain.Term)      + "'");
                // cbbPaytype is a checked list, yet its whole Text is compared in a single
                // equality.
                if (chkPaytype.Checked)   m_sb.Append(" and Paytype      ='" + SqlText(ReceiptMain.Paytype)   + "'");
                if (chkPayee.Checked)     m_sb.Append(" and Payee        ='" + SqlText(ReceiptMain.Payee)     + "'");

                // Every tb_ReceiptDetail row is selected here, ordered by [Index], and the same
                // statement is used whatever the filters are.
                m_sbDetail = new StringBuilder();
                m_sbDetail.Append(" select *                ");
                m_sbDetail.Append(" from   tb_ReceiptDetail ");
                m_sbDetail.Append(" order  by [Index]       ");
            }
            #endregion
            GcHelper.Bind(gcStat_Receipt, m_sb, m_sbDetail);
        }
        /// <summary>
        /// The filtered join runs in a subquery that returns only detail columns, aliased d2. The
        /// outer left join to tb_ReceiptMain m2 then adds the receipt columns that gvStat_Detail
        /// shows, such as ReceiptNo and StudentName.
        /// </summary>
        private void Stat_Detail()
        {
            StringBuilder m_sb = new StringBuilder();
            m_sb.Append(" select * from ");
            m_sb.Append(" (select d.* ");
            m_sb.Append(" from  tb_ReceiptMain m, tb_ReceiptDetail d ");
            m_sb.Append(" where m.Id = d.Id ");
            #region Set m_sb
            {
                m_sb.Append(" and IfNull(IsDeleted,0) <> 1 ");
                if (CurrentUser.Power != "管理员" && Setting.IsOnlyShowOwn) m_sb.Append(" and Creator      ='" + SqlText(CurrentUser.Username) + "'");
                if (chkBeginDate.Checked) m_sb.Append(" and ReceiptDate >='" + SqlText(ReceiptMain.BeginDate) + "'");
                if (chkEndDate.Checked)   m_sb.Append(" and ReceiptDate <='" + SqlText(ReceiptMain.EndDate)   + "'");
                if (chkStatus.Checked)    m_sb.Append(" and Status       ='" + SqlText(ReceiptMain.Status)    + "'");
                if (chkTerm.Checked)      m_sb.Append(" and Term         ='" + SqlText(ReceiptMain.Term)      + "'");
                if (chkPaytype.Checked)   m_sb.Append(" and Paytype      ='" + SqlText(ReceiptMain.Paytype)   + "'");
                if (chkPayee.Checked)     m_sb.Append(" and Payee        ='" + SqlText(ReceiptMain.Payee)     + "'");

                m_sb.Append(" ) d2 ");
                m_sb.Append(" left join tb_ReceiptMain m2 ");
                m_sb.Append(" on m2.Id = d2.Id ");
            }
            #endregion
            GcHelper.Bind(gcStat_Detail, m_sb);
        }
        /// <summary>
        /// The grouping key is Item, Unit and Price together. For example, one item sold as 2 and 3
        /// units at 10 gives one row with SumNum 5. The same item also sold at 12 gives a second,
        /// separate row.
        /// </summary>
        private void Stat_Sale()
        {
            StringBuilder m_sb = new StringBuilder();
            m_sb.Append(" select Item,                              ");
            m_sb.Append("        Unit,                              ");
            m_sb.Append("        Price,                             ");
            m_sb.Append("        Sum(Num)            as SumNum,     ");
            m_sb.Append("        Sum(SubTotal)       as SumSubTotal ");
            m_sb.Append(" from tb_ReceiptMain m, tb_ReceiptDetail d ");
            m_sb.Append(" where m.Id = d.Id ");
            #region Set m_sb
            {
                m_sb.Append(" and IfNull(IsDeleted,0) <> 1 ");
                if (CurrentUser.Power != "管理员" && Setting.IsOnlyShowOwn) m_sb.Append(" and Creator      ='" + SqlText(CurrentUser.Username) + "'");
                if (chkBeginDate.Checked) m_sb.Append(" and ReceiptDate >='" + SqlText(ReceiptMain.BeginDate) + "'");
                if (chkEndDate.Checked)   m_sb.Append(" and ReceiptDate <='" + SqlText(ReceiptMain.EndDate)   + "'");
                if (chkStatus.Checked)    m_sb.Append(" and Status       ='" + SqlText(ReceiptMain.Status)    + "'");
                if (chkTerm.Checked)      m_sb.Append(" and Term         ='" + SqlText(ReceiptMain.Term)      + "'");
                if (chkPaytype.Checked)   m_sb.Append(" and Paytype      ='" + SqlText(ReceiptMain.Paytype)   + "'");
                if (chkPayee.Checked)     m_sb.Append(" and Payee        ='" + SqlText(ReceiptMain.Payee)     + "'");

                m_sb.Append(" group by Item, ");
                m_sb.Append("          Unit, ");
                m_sb.Append("          Price ");
            }
            #endregion
            GcHelper.Bind(gcStat_Sale, m_sb);
        }

        /// <summary>
        /// All three grids are refreshed on every click, each from the same filter values.
        /// </summary>
        private void btnStat_Click(object sender, EventArgs e)
        {
            GetContent();
            Stat_Receipt();
            Stat_Detail();
            Stat_Sale();
        }
        #endregion

        #region Set Condition Event
        /// <summary>
        /// Each condition handler pairs its editor's Enabled state with its checkbox and writes the
        /// choice to the INI key that FrmStat_Load reads back.
        /// </summary>
        private void chkBeginDate_CheckedChanged(object sender, EventArgs e)
        {
            deBeginDate.Enabled = chkBeginDate.Checked;
            IniHelper.WriteBoolean("Main", "StatBeginDate", chkBeginDate.Checked);
        }
        private void chkEndDate_CheckedChanged(object sender, EventArgs e)
        {
            deEndDate.Enabled = chkEndDate.Checked;
            IniHelper.WriteBoolean("Main", "StatEndDate", chkEndDate.Checked);
        }
        private void chkStatus_CheckedChanged(object sender, EventArgs e)
        {
            cbbStatus.Enabled = chkStatus.Checked;
            IniHelper.WriteBoolean("Main", "StatStatus", chkStatus.Checked);
        }
        private void chkTerm_CheckedChanged(object sender, EventArgs e)
        {
            cbbTerm.Enabled = chkTerm.Checked;
            IniHelper.WriteBoolean("Main", "StatTerm", chkTerm.Checked);
        }
        private void chkPaytype_CheckedChanged(object sender, EventArgs e)
        {
            cbbPaytype.Enabled = chkPaytype.Checked;
            IniHelper.WriteBoolean("Main", "StatPaytype", chkPaytype.Checked);
        }
        private void chkPayee_CheckedChanged(object sender, EventArgs e)
        {
            cbbPayee.Enabled = chkPayee.Checked;
            IniHelper.WriteBoolean("Main", "StatPayee", chkPayee.Checked);
        }
        #endregion

        #region Export Event
        /// <summary>
        /// Each export uses a layout group's Text as its title.
        /// </summary>
        private void btnExportReceiptMain_Click(object sender, EventArgs e)
        {
            GcHelper.Export(gcStat_Receipt, grpReceipt.Text, true);
        }
        private void btnExportReceiptDetail_Click(object sender, EventArgs e)
        {
            // The title comes from the tab container grpDetail, not from the tab page that holds
            // gcStat_Detail.
            GcHelper.Export(gcStat_Detail, grpDetail.Text, true);
        }
        private void btnExportSale_Click(object sender, EventArgs e)
        {
            GcHelper.Export(gcStat_Sale, grpSale.Text, true);
        }
        #endregion

        #region GcMouse Event
        /// <summary>
        /// The caption is read into a local first. After the first branch swaps barBtnExpand's
        /// caption, the second test still sees the old text, so a single click does not expand and
        /// then immediately collapse.
        /// </summary>
        private void popupMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            string itemCaption = e.Item.Caption;
            if (itemCaption == "展开全部节点")
            {
                barBtnExpand.Caption = "收缩全部节点";
                // Expand and collapse act only on gvStat_ReceiptMain, the only view here with a
                // detail level.
                GcHelper.ExpandedAllRows(gvStat_ReceiptMain);
            }
            if (itemCaption == "收缩全部节点")
            {
                barBtnExpand.Caption = "展开全部节点";
                GcHelper.CollapseAllRows(gvStat_ReceiptMain);
            }
            // The columns are rebuilt and each grid's saved layout is deleted, so the next
            // FrmStat_Load starts from the columns defined in the InitColumn methods.
            if (itemCaption == "恢复默认显示格式")
            {
                InitColumn_Receipt();
                GcHelper.DeleteLayout(gcStat_Receipt);

                InitColumn_Detail();
                GcHelper.DeleteLayout(gcStat_Detail);

                InitColumn_Sale();
                GcHelper.DeleteLayout(gcStat_Sale);
            }
        }
        private void gcStat_Receipt_MouseUp(object sender, MouseEventArgs e)
        {
            // The menu opens only on a right-click over a data row. Clicks on headers, footers or
            // empty space are ignored.
            GridHitInfo hi = gvStat_ReceiptMain.CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Right && hi.InDataRow)
            {
                // popupMenu1 is shared by all three grids, so each handler sets the expand item's
                // visibility every time. Here it is shown because only this grid has child rows.
                barBtnExpand.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                popupMenu1.ShowPopup((sender as DevExpress.XtraGrid.GridControl).PointToScreen(e.Location));
            }
        }
        private void gcStat_Detail_MouseUp(object sender, MouseEventArgs e)
        {
            GridHitInfo hi = gvStat_Detail.CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Right && hi.InDataRow)
            {
                // The expand item is hidden because this grid has no detail level, leaving only
                // the layout reset.
                barBtnExpand.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                popupMenu1.ShowPopup((sender as DevExpress.XtraGrid.GridControl).PointToScreen(e.Location));
            }
        }
        private void gcStat_Sale_MouseUp(object sender, MouseEventArgs e)
        {
            GridHitInfo hi = gvStat_Sale.CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Right && hi.InDataRow)
            {
                barBtnExpand.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                popupMenu1.ShowPopup((sender as DevExpress.XtraGrid.GridControl).PointToScreen(e.Location));
            }
        }
        #endregion
    }
}
