/*
 * Runs a receipt-entry form. On load it fills the lookup lists and the template menu, fills the
 * detail grid from a chosen charge plan, and recomputes the total, refund and amount-received
 * boxes whenever cells or amounts change. Values pass from the controls into the static
 * ReceiptMain, Student, ItemDetail and ReceiptDetail holders through GetMainContent, and the SQL
 * builders read those holders, so GetMainContent must run before AddReceiptMain or
 * EditReceiptMain. Adding builds one batch in the shared fSQL field: a main-row insert, one insert
 * per grid row, and a student insert. Editing builds a different batch: a detail delete, a
 * main-row update and fresh detail inserts. The result of a save is passed on in
 * ALLHelper.IsSaveSuccess, which the preview, print and template-menu handlers read and then reset
 * before printing.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Avatar
{
    /// <summary>
    /// 新增单据
    /// </summary>
    public partial class FrmEdit : DevExpress.XtraEditors.XtraForm
    {
        #region 变量

        /// <summary>
        /// Holds the most recently constructed form; each new FrmEdit overwrites it.
        /// </summary>
        public static FrmEdit Instance;

        /// <summary>
        /// SQL
        /// </summary>
        StringBuilder fSQL=new StringBuilder();
        #endregion

        /// <summary>
        /// 构造
        /// </summary>
        public FrmEdit()
        {
            // Assigned before InitializeComponent, so the static reference is already set while
            // the controls are being built.
            Instance = this;
            InitializeComponent();
        }

        /// <summary>
        /// 窗体载入
        /// </summary>
        private void FrmEdit_Load(object sender, EventArgs e)
        {
            #region 布局
            // Applies the shared layout styling before any control is filled, so the later steps
            // work on the final layout.
            CtrlHelper.SetLayoutControl(layoutControl1);//设置基架样式 
            #endregion

            #region 界面赋值及初始化
            // Fills the status choices. Any selection this makes raises
            // cbbStatus_SelectedIndexChanged, which records the index in the ini file.
            ReceiptHelper.InitStatus(cbbStatus, null);
            // Builds the checkable template items from tb_Template and replaces pmTemplate.Manager
            // with a new BarManager; the buttons are linked to barManager1 further down.
            InitPopupTemplate();//初始化模板
            // Sets the lookup's columns before InitStudentData binds rows to it.
            InitStudentColumn();//初始化学生列中的特殊属性
            // Runs before cbbGrade is filled by InitComboBoxEdit further down, so it filters on
            // whatever text cbbGrade holds now. Choosing a class later reloads the list through
            // cbbGrade_SelectedIndexChanged.
            InitStudentData();//初始化学生
            // Fills the charge-plan list. Its selection handler binds detail rows into dgvDetail.
            InitItemMain();//初始化收费方案
            // Prepares dgvDetail's columns. The handlers below look cells up by the names Item,
            // Unit, Price, Num and SubTotal.
            DgvHelper.InitColumn(dgvDetail, false, false);

            // Starts at the current time. If the timer is enabled further down, every tick keeps
            // it current.
            deReceiptDate.DateTime = DateTime.Now;//自动设为当前时间
            CtrlHelper.InitDateEditStyle(deReceiptDate);
            #endregion

            #region 注册表格事件

            // Grid handlers are attached here in code, not in the designer. CellValueChanged is
            // what keeps the totals in step with edits to Price and Num.
            dgvDetail.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dgvDetail_CellMouseUp);
            dgvDetail.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(dgvDetail_CellValueChanged);
            dgvDetail.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(dgvDetail_ColumnDisplayIndexChanged);
            dgvDetail.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(dgvDetail_ColumnWidthChanged);
            dgvDetail.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(dgvDetail_RowPostPaint);
            #endregion

            #region 关联菜单

            // The drop-down buttons get barManager1 as their menu manager, separate from the fresh
            // manager InitPopupTemplate gave pmTemplate.
            btnAdd_Preview.MenuManager = barManager1;
            btnAdd_Print.MenuManager = barManager1;
            btnEdit.MenuManager = barManager1;

            // All three drop-down buttons share one template menu. Whether a template click edits
            // or adds is decided by ALLHelper.IsEdit, which each button's ShowDropDownControl
            // handler sets.
            btnEdit.DropDownControl = pmTemplate;
            btnAdd_Preview.DropDownControl = pmTemplate;
            btnAdd_Print.DropDownControl = pmTemplate;
            // Keeps the menu at least as wide as the preview button.
            pmTemplate.MinWidth = btnAdd_Preview.Width;

            #endregion

            #region 恢复控件设置和初始化业务
            // Shows the next receipt number. btnAdd_Click checks it again against stored numbers
            // before saving.
            lblReceiptNo.Text = ReceiptNoHelper.GetReceiptNo();//自动设置开单编号
            // Reads the new/old-student option from the ini file's Main section and defaults to
            // false when the key is absent.
            ALLHelper.IsDiffNewOldStudent = IniHelper.GetBoolean("Main", "IsDiffNewOldStudent", false);
            // If the stored value is true, this raises chkDiffNewOldStudent_CheckedChanged, which
            // writes the same value back.
            chkDiffNewOldStudent.Checked = ALLHelper.IsDiffNewOldStudent;
            // When the option is off, the checkbox's layout item is hidden, so it cannot be
            // switched on from this form.
            if (ALLHelper.IsDiffNewOldStudent) itemIsDiffNewOldStudent.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always; else itemIsDiffNewOldStudent.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // Called again here, after the new/old-student setting and its checkbox have been
            // restored.
            InitItemMain();//初始化收费方案
            // Payment types come from the Content column of tb_Paytype into a multi-select combo.
            // Its Text, as shown, is saved as Paytype.
            CBoxEditHelper.InitCheckedComboBoxEdit(cbbPaytype, "tb_Paytype", "Content", false);
            // Class list. A selection reloads the student lookup through
            // cbbGrade_SelectedIndexChanged.
            CBoxEditHelper.InitComboBoxEdit(cbbGrade, "tb_Grade", false);
            CBoxEditHelper.InitComboBoxEdit(cbbTerm, "tb_Term", false);
            // Payees are the Username values of tb_User.
            CBoxEditHelper.InitComboBoxEdit(cbbPayee, "tb_User", "Username", false);

            // When the stored CanEditDate flag is true, the timer runs. While it runs, the date
            // box is read-only and the tick handler keeps it at the current time.
            timerReceiptDate.Enabled = IniHelper.GetBoolean("Main", "CanEditDate", false);
            // ReadOnly always follows the timer's state. itemReceiptDate_DoubleClick keeps the
            // same pairing.
            deReceiptDate.ReadOnly = timerReceiptDate.Enabled;
            // The tooltip describes what the next double-click will do, not the current mode.
            if (timerReceiptDate.Enabled) itemReceiptDate.OptionsToolTip.ToolTip = "双击可更改日期"; else itemReceiptDate.OptionsToolTip.ToolTip = "双击自动更新日期";
            #endregion

            // Runs last, after every caption and list has been set up.
            ReceiptHelper.InitTranslate(this);//翻译界面
        }

        /// <summary>
        /// 初始化学生列特殊属性
        /// </summary>
        public void InitStudentColumn()
        {
            // The phone and address columns refill the text boxes in cbbStudentName_TextChanged.
            // The NewOld column picks a charge plan there when the new/old-student option is on.
            GLueHelper.InitColumn(cbbStudentName, new string[] { "Grade", "StudentName", "StudentPhone", "StudentAddress", "NewOld" }, new string[] { "班级信息", "学生姓名", "联系方式", "通讯地址", "新生老生" }, true);
        }
        /// <summary>
        /// 初始化学生
        /// </summary>
        public void InitStudentData()
        {
            // This local builder hides the fSQL field, so reloading students never disturbs a
            // batch being built in that shared buffer.
            StringBuilder fSQL = new StringBuilder();
            fSQL.Append(" select *         ");
            fSQL.Append(" from  tb_Student ");
            // SqlText doubles single quotes in the class text, for example a'b becomes a''b,
            // before it is placed between quotes.
            fSQL.Append(" where  Grade ='" + SqlText(cbbGrade.Text) + "'");
            // Binds the matching rows to the lookup and shows StudentName as its text.
            GLueHelper.Bind(cbbStudentName, fSQL, "StudentName");
        }

        /// <summary>
        /// 初始化收费方案
        /// </summary>
        public void InitItemMain()
        {
            // The selected plan's Id is later read with CBoxEditHelper.GetSelectedId when detail
            // rows are loaded.
            CBoxEditHelper.InitComboBoxEdit2(cbbItemMain, "tb_ItemMain", "Content");//无空值
        }
        /// <summary>
        /// 合计
        /// </summary>
        void CalcTotalMoney()
        {
            // Rebuilt from zero on each call. For example, rows (Price 300, Num 2) and (Price 50,
            // Num 1) give 600 + 50 = 650.
            ReceiptMain.Total = 0;
            for (int r = 0; r < dgvDetail.RowCount; r++)
            {
                // The row values pass through the shared static ItemDetail and ReceiptDetail
                // holders and overwrite whatever they held before.
                ItemDetail.Price = DgvHelper.GetDecimal(dgvDetail, r, "Price");
                ReceiptDetail.Num = DgvHelper.GetDecimal(dgvDetail, r, "Num");
                ReceiptDetail.SubTotal = ItemDetail.Price * ReceiptDetail.Num;
                ReceiptMain.Total = ReceiptMain.Total + ReceiptDetail.SubTotal;
                // A product of 0 is written too when the cell held an amount, so no earlier
                // amount remains for the save to read; a blank row stays blank.
                if (ReceiptDetail.SubTotal != 0 || DgvHelper.GetDecimal(dgvDetail, r, "SubTotal") != 0)
                    dgvDetail.Rows[r].Cells["SubTotal"].Value = ReceiptDetail.SubTotal;
            }
            // When the text changes, this raises txtTotal_TextChanged, which recomputes the amount
            // received from ReceiptMain.Total.
            txtTotal.Text = ReceiptMain.Total.ToString();
        }
        /// <summary>
        /// 实收
        /// </summary>
        void CalcActualTotalMoney()
        {
            // Prefixing "0" lets an empty box parse as 0, and text such as 12.5 parses as 012.5,
            // which is 12.5.
            ReceiptMain.Prepay = Convert.ToDecimal("0" + txtPrepay.Text);
            ReceiptMain.Refund = Convert.ToDecimal("0" + txtRefund.Text);
            // Reads the ReceiptMain.Total field set by the last CalcTotalMoney or GetMainContent,
            // not the txtTotal box. For example, 650 - 100 prepaid - 30 refunded gives 520.
            ReceiptMain.ActualTotal = ReceiptMain.Total - ReceiptMain.Prepay - ReceiptMain.Refund;
            txtActualTotal.Text = ReceiptMain.ActualTotal.ToString();
        }
        /// <summary>
        /// 退费计算
        /// </summary>
        void CalcRefundMoney()
        {
            // Same "0" prefix, so an empty box counts as 0.
            ReceiptMain.AbsencePrice = Convert.ToDecimal("0" + txtAbsencePrice.Text);
            ReceiptMain.AbsenceDays = Convert.ToDecimal("0" + txtAbsenceDays.Text);
            // Refund is the price times the number of days, for example 20 × 3 = 60.
            ReceiptMain.Refund = ReceiptMain.AbsencePrice * ReceiptMain.AbsenceDays;
            // txtRefund's TextChanged is wired to txtTotal_TextChanged, so this also refreshes the
            // amount received.
            txtRefund.Text = ReceiptMain.Refund.ToString();
        }


        /// <summary>
        /// 获取并检查输入是否合理
        /// </summary>
        /// <returns></returns>
        bool GetMainContent()
        {
            // Copies every on-screen value into the static holders. AddReceiptMain and
            // EditReceiptMain read only these holders.
            ReceiptMain.ReceiptNo = lblReceiptNo.Text;
            // Uses a fixed date-time pattern. The charge dates below use DateTime.ToString() with
            // the current culture instead.
            ReceiptMain.ReceiptDate = deReceiptDate.DateTime.ToString("yyyy-MM-dd HH:mm:ss");
            Student.Grade = cbbGrade.Text;
            Student.StudentName = cbbStudentName.Text;
            Student.StudentPhone = txtStudentPhone.Text;
            Student.StudentAddress = txtStudentAddress.Text;
            // Student.NewOld takes the selected charge plan's text.
            Student.NewOld = cbbItemMain.Text;
            ReceiptMain.Term = cbbTerm.Text;
            // An empty date box stores null. When concatenated into the SQL, a null adds nothing,
            // so the column gets '' between the quotes.
            if (deChargeBegin.Text.Length != 0) ReceiptMain.ChargeBegin = deChargeBegin.DateTime.ToString(); else ReceiptMain.ChargeBegin = null;
            if (deChargeEnd.Text.Length != 0) ReceiptMain.ChargeEnd = deChargeEnd.DateTime.ToString(); else ReceiptMain.ChargeEnd = null;
            ReceiptMain.AbsencePrice = Convert.ToDecimal("0" + txtAbsencePrice.Text);
            ReceiptMain.AbsenceDays = Convert.ToDecimal("0" + txtAbsenceDays.Text);
            ReceiptMain.Creator = CurrentUser.Username;
            ReceiptMain.CreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ReceiptMain.Paytype = cbbPaytype.Text;
            ReceiptMain.Payee = cbbPayee.Text;
            // Re-read from the txtTotal box rather than the field, so the saved total is whatever
            // the box shows, including a hand-typed value.
            ReceiptMain.Total = Convert.ToDecimal("0" + txtTotal.Text);
            // Rejects zero or negative totals, for example an empty grid that sums to 0. No field
            // below is refreshed on that path, so the holders keep their earlier values for those
            // fields.
            if (ReceiptMain.Total <= 0)
            {
                MT.Error("合计金额不能小于或等于 0 ，\n\n 填写下面的单据明细会自动计算出合计金额！");
                return false;
            }
            // The text form of the amount produced by RMBHelper.MoneyToCHS is stored next to the
            // number.
            ReceiptMain.TotalBig = RMBHelper.MoneyToCHS(ReceiptMain.Total);
            // Fifteen calls with positions 15 down to 1 fill Total12 through Total_3, in the same
            // order that the insert and update column lists use.
            ReceiptMain.Total12 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 15);
            ReceiptMain.Total11 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 14);
            ReceiptMain.Total10 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 13);
            ReceiptMain.Total9 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 12);
            ReceiptMain.Total8 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 11);
            ReceiptMain.Total7 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 10);
            ReceiptMain.Total6 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 9);
            ReceiptMain.Total5 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 8);
            ReceiptMain.Total4 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 7);
            ReceiptMain.Total3 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 6);
            ReceiptMain.Total2 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 5);
            ReceiptMain.Total1 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 4);
            ReceiptMain.Total_1 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 3);
            ReceiptMain.Total_2 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 2);
            ReceiptMain.Total_3 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 1);

            // Prepay, Refund and ActualTotal follow the Total pattern but have no range check, so
            // any parsed value is accepted.
            ReceiptMain.Prepay = Convert.ToDecimal("0" + txtPrepay.Text);
            ReceiptMain.PrepayBig = RMBHelper.MoneyToCHS(ReceiptMain.Prepay);
            ReceiptMain.Prepay12 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 15);
            ReceiptMain.Prepay11 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 14);
            ReceiptMain.Prepay10 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 13);
            ReceiptMain.Prepay9 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 12);
            ReceiptMain.Prepay8 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 11);
            ReceiptMain.Prepay7 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 10);
            ReceiptMain.Prepay6 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 9);
            ReceiptMain.Prepay5 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 8);
            ReceiptMain.Prepay4 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 7);
            ReceiptMain.Prepay3 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 6);
            ReceiptMain.Prepay2 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 5);
            ReceiptMain.Prepay1 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 4);
            ReceiptMain.Prepay_1 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 3);
            ReceiptMain.Prepay_2 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 2);
            ReceiptMain.Prepay_3 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 1);

            ReceiptMain.Refund = Convert.ToDecimal("0" + txtRefund.Text);
            ReceiptMain.RefundBig = RMBHelper.MoneyToCHS(ReceiptMain.Refund);
            ReceiptMain.Refund12 = StringHelper.GetDigitOfNumber(ReceiptMain.Refund, 15);
            ReceiptMain.Refund11 = StringHelper.GetDigitOfNumber(ReceiptMain.Refund, 14);
            ReceiptMain.Refund10 = StringHelper.GetDigitOfNumber(ReceiptMain.Refund, 13);
            ReceiptMain.Refund9 = StringHelper.GetDigitOfNumber(ReceiptMain.Refund, 12);
            ReceiptMain.Refund8 = StringHelper.GetDigitOfNumber(ReceiptMain.Refund, 11);
            ReceiptMain.Refund7 = StringHelper.GetDigitOfNumber(ReceiptMain.Refund, 10);
            ReceiptMain.Refund6 = StringHelper.GetDigitOfNumber(ReceiptMain.Refund, 9);
            ReceiptMain.Refund5 = StringHelper.GetDigitOfNumber(ReceiptMain.Refund, 8);
            ReceiptMain.Refund4 = StringHelper.GetDigitOfNumber(ReceiptMain.Refund, 7);
            ReceiptMain.Refund3 = StringHelper.GetDigitOfNumber(ReceiptMain.Refund, 6);
            ReceiptMain.Refund2 = StringHelper.GetDigitOfNumber(ReceiptMain.Refund, 5);
            ReceiptMain.Refund1 = StringHelper.GetDigitOfNumber(ReceiptMain.Refund, 4);
            ReceiptMain.Refund_1 = StringHelper.GetDigitOfNumber(ReceiptMain.Refund, 3);
            ReceiptMain.Refund_2 = StringHelper.GetDigitOfNumber(ReceiptMain.Refund, 2);
            ReceiptMain.Refund_3 = StringHelper.GetDigitOfNumber(ReceiptMain.Refund, 1);

            // Taken from the box, which CalcActualTotalMoney normally keeps equal to total minus
            // prepay minus refund.
            ReceiptMain.ActualTotal = Convert.ToDecimal("0" + txtActualTotal.Text);
            ReceiptMain.ActualTotalBig = RMBHelper.MoneyToCHS(ReceiptMain.ActualTotal);
            ReceiptMain.ActualTotal12 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 15);
            ReceiptMain.ActualTotal11 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 14);
            ReceiptMain.ActualTotal10 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 13);
            ReceiptMain.ActualTotal9 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 12);
            ReceiptMain.ActualTotal8 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 11);
            ReceiptMain.ActualTotal7 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 10);
            ReceiptMain.ActualTotal6 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 9);
            ReceiptMain.ActualTotal5 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 8);
            ReceiptMain.ActualTotal4 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 7);
            ReceiptMain.ActualTotal3 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 6);
            ReceiptMain.ActualTotal2 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 5);
            ReceiptMain.ActualTotal1 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 4);
            ReceiptMain.ActualTotal_1 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 3);
            ReceiptMain.ActualTotal_2 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 2);
            ReceiptMain.ActualTotal_3 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 1);

            // Status and the last-editor fields are read now. EditReceiptMain writes the editor
            // fields, while AddReceiptMain writes Status.
            ReceiptMain.Status = cbbStatus.Text;
            ReceiptMain.DataLastEditor = CurrentUser.Username;
            ReceiptMain.DataLastEditTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            return true;
        }

        /// <summary>
        /// 清空 就界面
        /// </summary>
        void CleanContent()
        {
            // Clearing the name raises cbbStudentName_TextChanged, which refills phone and address
            // from the lookup. The next two lines then blank them, so their order after this line
            // matters.
            cbbStudentName.Text = "";
            txtStudentPhone.Text = "";
            txtStudentAddress.Text = "";
            // Setting the absence boxes raises CalcRefundMoney each time, so the refund box is
            // recomputed before it is set to "0" below. Class, plan, grid, total and dates are
            // left as they are.
            txtAbsencePrice.Text = "0";
            txtAbsenceDays.Text = "0";

            txtPrepay.Text = "0";
            txtRefund.Text = "0";
        }

        /// <summary>
        /// 转义SQL文本中的单引号
        /// </summary>
        static string SqlText(string value)
        {
            // A null value stays null. Otherwise each ' becomes '', so "a'b" becomes "a''b".
            return value == null ? null : value.Replace("'", "''");
        }


        #region 保存
        /// <summary>
        /// 保存单据主信息
        /// </summary>
        public StringBuilder AddReceiptMain()
        {
            // Returns its own builder; the caller appends it to the shared batch.
            StringBuilder fSQL = new StringBuilder();
            // The column list and the values list must stay in the same order, one value per
            // column.
            fSQL.Append(" insert into tb_ReceiptMain ( ");
            fSQL.Append(" Id,             ");
            fSQL.Append(" ReceiptNo,      ");
            fSQL.Append(" ReceiptDate,    ");
            fSQL.Append(" Grade,          ");
            fSQL.Append(" StudentName,    ");
            fSQL.Append(" StudentPhone, ");
            fSQL.Append(" StudentAddress, ");
            fSQL.Append(" Term,           ");
            fSQL.Append(" ChargeBegin,    ");
            fSQL.Append(" ChargeEnd,      ");
            fSQL.Append(" AbsencePrice,   ");
            fSQL.Append(" AbsenceDays,    ");
            fSQL.Append(" Paytype,        ");
            fSQL.Append(" Payee,          ");
            fSQL.Append(" Creator,        ");
            fSQL.Append(" CreateDate,     ");
            fSQL.Append(" Total,         ");
            fSQL.Append(" TotalBig,      ");
            fSQL.Append(" Total12,       ");
            fSQL.Append(" Total11,       ");
            fSQL.Append(" Total10,       ");
            fSQL.Append(" Total9,        ");
            fSQL.Append(" Total8,        ");
            fSQL.Append(" Total7,        ");
            fSQL.Append(" Total6,        ");
            fSQL.Append(" Total5,        ");
            fSQL.Append(" Total4,        ");
            fSQL.Append(" Total3,        ");
            fSQL.Append(" Total2,        ");
            fSQL.Append(" Total1,        ");
            fSQL.Append(" Total_1,       ");
            fSQL.Append(" Total_2,       ");
            fSQL.Append(" Total_3,       ");
            fSQL.Append(" Prepay,        ");
            fSQL.Append(" PrepayBig,     ");
            fSQL.Append(" Prepay12,      ");
            fSQL.Append(" Prepay11,      ");
            fSQL.Append(" Prepay10,      ");
            fSQL.Append(" Prepay9,       ");
            fSQL.Append(" Prepay8,       ");
            fSQL.Append(" Prepay7,       ");
            fSQL.Append(" Prepay6,       ");
            fSQL.Append(" Prepay5,       ");
            fSQL.Append(" Prepay4,       ");
            fSQL.Append(" Prepay3,       ");
            fSQL.Append(" Prepay2,       ");
            fSQL.Append(" Prepay1,       ");
            fSQL.Append(" Prepay_1,      ");
            fSQL.Append(" Prepay_2,      ");
            fSQL.Append(" Prepay_3,      ");
            fSQL.Append(" Refund,        ");
            fSQL.Append(" RefundBig,     ");
            fSQL.Append(" Refund12,      ");
            fSQL.Append(" Refund11,      ");
            fSQL.Append(" Refund10,      ");
            fSQL.Append(" Refund9,       ");
            fSQL.Append(" Refund8,       ");
            fSQL.Append(" Refund7,       ");
            fSQL.Append(" Refund6,       ");
            fSQL.Append(" Refund5,       ");
            fSQL.Append(" Refund4,       ");
            fSQL.Append(" Refund3,       ");
            fSQL.Append(" Refund2,       ");
            fSQL.Append(" Refund1,       ");
            fSQL.Append(" Refund_1,      ");
            fSQL.Append(" Refund_2,      ");
            fSQL.Append(" Refund_3,      ");
            fSQL.Append(" ActualTotal,   ");
            fSQL.Append(" ActualTotalBig,");
            fSQL.Append(" ActualTotal12, ");
            fSQL.Append(" ActualTotal11, ");
            fSQL.Append(" ActualTotal10, ");
            fSQL.Append(" ActualTotal9,  ");
            fSQL.Append(" ActualTotal8,  ");
            fSQL.Append(" ActualTotal7,  ");
            fSQL.Append(" ActualTotal6,  ");
            fSQL.Append(" ActualTotal5,  ");
            fSQL.Append(" ActualTotal4,  ");
            fSQL.Append(" ActualTotal3,  ");
            fSQL.Append(" ActualTotal2,  ");
            fSQL.Append(" ActualTotal1,  ");
            fSQL.Append(" ActualTotal_1, ");
            fSQL.Append(" ActualTotal_2, ");
            fSQL.Append(" ActualTotal_3, ");
            fSQL.Append(" Status         ");
            fSQL.Append(" ) values (     ");
            // Id is written without quotes. Every later value ends with "','", which closes one
            // quoted value and opens the next.
            fSQL.Append(ReceiptMain.Id + ",'");
            fSQL.Append(SqlText(ReceiptMain.ReceiptNo) + "','");
            // Dates and numbers are appended directly without SqlText. Only the text fields
            // entered by users pass through it.
            fSQL.Append(ReceiptMain.ReceiptDate + "','");
            fSQL.Append(SqlText(Student.Grade) + "','");
            fSQL.Append(SqlText(Student.StudentName) + "','");
            fSQL.Append(SqlText(Student.StudentPhone) + "','");
            fSQL.Append(SqlText(Student.StudentAddress) + "','");
            fSQL.Append(SqlText(ReceiptMain.Term) + "','");
            // A null ChargeBegin or ChargeEnd contributes nothing here, which leaves an empty
            // quoted value.
            fSQL.Append(ReceiptMain.ChargeBegin + "','");
            fSQL.Append(ReceiptMain.ChargeEnd + "','");
            fSQL.Append(ReceiptMain.AbsencePrice.ToString() + "','");
            fSQL.Append(ReceiptMain.AbsenceDays.ToString() + "','");
            fSQL.Append(SqlText(ReceiptMain.Paytype) + "','");
            fSQL.Append(SqlText(ReceiptMain.Payee) + "','");
            fSQL.Append(SqlText(ReceiptMain.Creator) + "','");
            fSQL.Append(ReceiptMain.CreateDate + "','");
            fSQL.Append(ReceiptMain.Total.ToString() + "','");
            fSQL.Append(ReceiptMain.TotalBig + "','");
            fSQL.Append(ReceiptMain.Total12 + "','");
            fSQL.Append(ReceiptMain.Total11 + "','");
            fSQL.Append(ReceiptMain.Total10 + "','");
            fSQL.Append(ReceiptMain.Total9 + "','");
            fSQL.Append(ReceiptMain.Total8 + "','");
            fSQL.Append(ReceiptMain.Total7 + "','");
            fSQL.Append(ReceiptMain.Total6 + "','");
            fSQL.Append(ReceiptMain.Total5 + "','");
            fSQL.Append(ReceiptMain.Total4 + "','");
            fSQL.Append(ReceiptMain.Total3 + "','");
            fSQL.Append(ReceiptMain.Total2 + "','");
            fSQL.Append(ReceiptMain.Total1 + "','");
            fSQL.Append(ReceiptMain.Total_1 + "','");
            fSQL.Append(ReceiptMain.Total_2 + "','");
            fSQL.Append(ReceiptMain.Total_3 + "','");
            fSQL.Append(ReceiptMain.Prepay.ToString() + "','");
            fSQL.Append(ReceiptMain.PrepayBig + "','");
            fSQL.Append(ReceiptMain.Prepay12 + "','");
            fSQL.Append(ReceiptMain.Prepay11 + "','");
            fSQL.Append(ReceiptMain.Prepay10 + "','");
            fSQL.Append(ReceiptMain.Prepay9 + "','");
            fSQL.Append(ReceiptMain.Prepay8 + "','");
            fSQL.Append(ReceiptMain.Prepay7 + "','");
            fSQL.Append(ReceiptMain.Prepay6 + "','");
            fSQL.Append(ReceiptMain.Prepay5 + "','");
            fSQL.Append(ReceiptMain.Prepay4 + "','");
            fSQL.Append(ReceiptMain.Prepay3 + "','");
            fSQL.Append(ReceiptMain.Prepay2 + "','");
            fSQL.Append(ReceiptMain.Prepay1 + "','");
            fSQL.Append(ReceiptMain.Prepay_1 + "','");
            fSQL.Append(ReceiptMain.Prepay_2 + "','");
            fSQL.Append(ReceiptMain.Prepay_3 + "','");
            fSQL.Append(ReceiptMain.Refund.ToString() + "','");
            fSQL.Append(ReceiptMain.RefundBig + "','");
            fSQL.Append(ReceiptMain.Refund12 + "','");
            fSQL.Append(ReceiptMain.Refund11 + "','");
            fSQL.Append(ReceiptMain.Refund10 + "','");
            fSQL.Append(ReceiptMain.Refund9 + "','");
            fSQL.Append(ReceiptMain.Refund8 + "','");
            fSQL.Append(ReceiptMain.Refund7 + "','");
            fSQL.Append(ReceiptMain.Refund6 + "','");
            fSQL.Append(ReceiptMain.Refund5 + "','");
            fSQL.Append(ReceiptMain.Refund4 + "','");
            fSQL.Append(ReceiptMain.Refund3 + "','");
            fSQL.Append(ReceiptMain.Refund2 + "','");
            fSQL.Append(ReceiptMain.Refund1 + "','");
            fSQL.Append(ReceiptMain.Refund_1 + "','");
            fSQL.Append(ReceiptMain.Refund_2 + "','");
            fSQL.Append(ReceiptMain.Refund_3 + "','");
            fSQL.Append(ReceiptMain.ActualTotal.ToString() + "','");
            fSQL.Append(ReceiptMain.ActualTotalBig + "','");
            fSQL.Append(ReceiptMain.ActualTotal12 + "','");
            fSQL.Append(ReceiptMain.ActualTotal11 + "','");
            fSQL.Append(ReceiptMain.ActualTotal10 + "','");
            fSQL.Append(ReceiptMain.ActualTotal9 + "','");
            fSQL.Append(ReceiptMain.ActualTotal8 + "','");
            fSQL.Append(ReceiptMain.ActualTotal7 + "','");
            fSQL.Append(ReceiptMain.ActualTotal6 + "','");
            fSQL.Append(ReceiptMain.ActualTotal5 + "','");
            fSQL.Append(ReceiptMain.ActualTotal4 + "','");
            fSQL.Append(ReceiptMain.ActualTotal3 + "','");
            fSQL.Append(ReceiptMain.ActualTotal2 + "','");
            fSQL.Append(ReceiptMain.ActualTotal1 + "','");
            fSQL.Append(ReceiptMain.ActualTotal_1 + "','");
            fSQL.Append(ReceiptMain.ActualTotal_2 + "','");
            fSQL.Append(ReceiptMain.ActualTotal_3 + "','");
            // The final value closes its quote, the parenthesis and the statement, so more
            // statements can follow in the same batch.
            fSQL.Append(SqlText(ReceiptMain.Status) + "');");
            return fSQL;
        }

        /// <summary>
        /// 保存单据明细
        /// </summary>
        StringBuilder AddReceiptDetail()
        {
            // Builds one insert statement per grid row, all in the same builder.
            StringBuilder fSQL = new StringBuilder();
            // Restarts numbering on each call, so rows are saved as 1..n in grid order.
            // ShowReceipt reads them back ordered by [Index].
            ReceiptDetail.Index = 0;
            for (int r = 0; r < dgvDetail.RowCount; r++)
            {
                ReceiptDetail.Index++;
                ItemDetail.Item = DgvHelper.GetString(dgvDetail, r, "Item");
                ItemDetail.Unit = DgvHelper.GetString(dgvDetail, r, "Unit");
                ItemDetail.Price = DgvHelper.GetDecimal(dgvDetail, r, "Price");
                ReceiptDetail.Num = DgvHelper.GetDecimal(dgvDetail, r, "Num");
                // SubTotal comes from the cell, which CalcTotalMoney keeps at Price × Num. It is
                // not recomputed here.
                ReceiptDetail.SubTotal = DgvHelper.GetDecimal(dgvDetail, r, "SubTotal");
                ReceiptDetail.SubTotal12 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 15);
                ReceiptDetail.SubTotal11 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 14);
                ReceiptDetail.SubTotal10 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 13);
                ReceiptDetail.SubTotal9 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 12);
                ReceiptDetail.SubTotal8 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 11);
                ReceiptDetail.SubTotal7 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 10);
                ReceiptDetail.SubTotal6 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 9);
                ReceiptDetail.SubTotal5 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 8);
                ReceiptDetail.SubTotal4 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 7);
                ReceiptDetail.SubTotal3 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 6);
                ReceiptDetail.SubTotal2 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 5);
                ReceiptDetail.SubTotal1 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 4);
                ReceiptDetail.SubTotal_1 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 3);
                ReceiptDetail.SubTotal_2 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 2);
                ReceiptDetail.SubTotal_3 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 1);
                fSQL.Append(" insert into tb_ReceiptDetail ( ");
                fSQL.Append(" Id,         ");
                // Index is bracketed because it is an SQL keyword.
                fSQL.Append(" [Index],    ");
                fSQL.Append(" Item,       ");
                fSQL.Append(" Unit,       ");
                fSQL.Append(" Price,      ");
                fSQL.Append(" Num,        ");
                fSQL.Append(" SubTotal,   ");
                fSQL.Append(" SubTotal12, ");
                fSQL.Append(" SubTotal11, ");
                fSQL.Append(" SubTotal10, ");
                fSQL.Append(" SubTotal9,  ");
                fSQL.Append(" SubTotal8,  ");
                fSQL.Append(" SubTotal7,  ");
                fSQL.Append(" SubTotal6,  ");
                fSQL.Append(" SubTotal5,  ");
                fSQL.Append(" SubTotal4,  ");
                fSQL.Append(" SubTotal3,  ");
                fSQL.Append(" SubTotal2,  ");
                fSQL.Append(" SubTotal1,  ");
                fSQL.Append(" SubTotal_1, ");
                fSQL.Append(" SubTotal_2, ");
                fSQL.Append(" SubTotal_3  ");
                fSQL.Append(" ) values (  ");
                // Every detail row shares the main row's Id; btnEdit_Click deletes these detail
                // rows by that Id before reinserting them.
                fSQL.Append(ReceiptMain.Id + ",'");
                fSQL.Append(ReceiptDetail.Index.ToString() + "','");
                fSQL.Append(SqlText(ItemDetail.Item) + "','");
                fSQL.Append(SqlText(ItemDetail.Unit) + "','");
                fSQL.Append(ItemDetail.Price.ToString() + "','");
                fSQL.Append(ReceiptDetail.Num.ToString() + "','");
                fSQL.Append(ReceiptDetail.SubTotal.ToString() + "','");
                fSQL.Append(ReceiptDetail.SubTotal12 + "','");
                fSQL.Append(ReceiptDetail.SubTotal11 + "','");
                fSQL.Append(ReceiptDetail.SubTotal10 + "','");
                fSQL.Append(ReceiptDetail.SubTotal9 + "','");
                fSQL.Append(ReceiptDetail.SubTotal8 + "','");
                fSQL.Append(ReceiptDetail.SubTotal7 + "','");
                fSQL.Append(ReceiptDetail.SubTotal6 + "','");
                fSQL.Append(ReceiptDetail.SubTotal5 + "','");
                fSQL.Append(ReceiptDetail.SubTotal4 + "','");
                fSQL.Append(ReceiptDetail.SubTotal3 + "','");
                fSQL.Append(ReceiptDetail.SubTotal2 + "','");
                fSQL.Append(ReceiptDetail.SubTotal1 + "','");
                fSQL.Append(ReceiptDetail.SubTotal_1 + "','");
                fSQL.Append(ReceiptDetail.SubTotal_2 + "','");
                fSQL.Append(ReceiptDetail.SubTotal_3 + "');");
            }
            return fSQL;
        }
        #endregion

        #region 编辑

        /// <summary>
        /// 编辑只能修改 单据主信息 单据明细
        /// </summary>
        StringBuilder EditReceiptMain()
        {
            // ReceiptNo, Creator, CreateDate and Status are not in the set list, so an edit keeps
            // their stored values.
            StringBuilder fSQL = new StringBuilder();
            fSQL.Append(" update tb_ReceiptMain set ");
            fSQL.Append(" ReceiptDate ='" + ReceiptMain.ReceiptDate + "',");
            fSQL.Append(" Grade	     ='" + SqlText(Student.Grade) + "',");
            fSQL.Append(" StudentName ='" + SqlText(Student.StudentName) + "',");
            fSQL.Append(" StudentPhone='" + SqlText(Student.StudentPhone) + "',");
            fSQL.Append(" StudentAddress='" + SqlText(Student.StudentAddress) + "',");
            fSQL.Append(" Term        ='" + SqlText(ReceiptMain.Term) + "',");
            fSQL.Append(" ChargeBegin ='" + ReceiptMain.ChargeBegin + "',");
            fSQL.Append(" ChargeEnd	 ='" + ReceiptMain.ChargeEnd + "',");
            fSQL.Append(" AbsencePrice='" + ReceiptMain.AbsencePrice.ToString() + "',");
            fSQL.Append(" AbsenceDays ='" + ReceiptMain.AbsenceDays.ToString() + "',");
            fSQL.Append(" Paytype	 ='" + SqlText(ReceiptMain.Paytype) + "',");
            fSQL.Append(" Payee	     ='" + SqlText(ReceiptMain.Payee) + "',");
            fSQL.Append(" Total	     ='" + ReceiptMain.Total.ToString() + "',");
            fSQL.Append(" TotalBig    ='" + ReceiptMain.TotalBig + "',");
            fSQL.Append(" Total12     ='" + ReceiptMain.Total12 + "',");
            fSQL.Append(" Total11     ='" + ReceiptMain.Total11 + "',");
            fSQL.Append(" Total10     ='" + ReceiptMain.Total10 + "',");
            fSQL.Append(" Total9      ='" + ReceiptMain.Total9 + "',");
            fSQL.Append(" Total8	     ='" + ReceiptMain.Total8 + "',");
            fSQL.Append(" Total7	     ='" + ReceiptMain.Total7 + "',");
            fSQL.Append(" Total6      ='" + ReceiptMain.Total6 + "',");
            fSQL.Append(" Total5      ='" + ReceiptMain.Total5 + "',");
            fSQL.Append(" Total4      ='" + ReceiptMain.Total4 + "',");
            fSQL.Append(" Total3	     ='" + ReceiptMain.Total3 + "',");
            fSQL.Append(" Total2	     ='" + ReceiptMain.Total2 + "',");
            fSQL.Append(" Total1	     ='" + ReceiptMain.Total1 + "',");
            fSQL.Append(" Total_1     ='" + ReceiptMain.Total_1 + "',");
            fSQL.Append(" Total_2     ='" + ReceiptMain.Total_2 + "',");
            fSQL.Append(" Total_3     ='" + ReceiptMain.Total_3 + "',");
            fSQL.Append(" Prepay	='" + ReceiptMain.Prepay.ToString() + "',");
            fSQL.Append(" PrepayBig	='" + ReceiptMain.PrepayBig + "',");
            fSQL.Append(" Prepay12	='" + ReceiptMain.Prepay12 + "',");
            fSQL.Append(" Prepay11	='" + ReceiptMain.Prepay11 + "',");
            fSQL.Append(" Prepay10	='" + ReceiptMain.Prepay10 + "',");
            fSQL.Append(" Prepay9	='" + ReceiptMain.Prepay9 + "',");
            fSQL.Append(" Prepay8	='" + ReceiptMain.Prepay8 + "',");
            fSQL.Append(" Prepay7	='" + ReceiptMain.Prepay7 + "',");
            fSQL.Append(" Prepay6	='" + ReceiptMain.Prepay6 + "',");
            fSQL.Append(" Prepay5	='" + ReceiptMain.Prepay5 + "',");
            fSQL.Append(" Prepay4	='" + ReceiptMain.Prepay4 + "',");
            fSQL.Append(" Prepay3	='" + ReceiptMain.Prepay3 + "',");
            fSQL.Append(" Prepay2	='" + ReceiptMain.Prepay2 + "',");
            fSQL.Append(" Prepay1	='" + ReceiptMain.Prepay1 + "',");
            fSQL.Append(" Prepay_1	='" + ReceiptMain.Prepay_1 + "',");
            fSQL.Append(" Prepay_2	='" + ReceiptMain.Prepay_2 + "',");
            fSQL.Append(" Prepay_3	='" + ReceiptMain.Prepay_3 + "',");
            fSQL.Append(" Refund	='" + ReceiptMain.Refund.ToString() + "',");
            fSQL.Append(" RefundBig	='" + ReceiptMain.RefundBig + "',");
            fSQL.Append(" Refund12	='" + ReceiptMain.Refund12 + "',");
            fSQL.Append(" Refund11	='" + ReceiptMain.Refund11 + "',");
            fSQL.Append(" Refund10	='" + ReceiptMain.Refund10 + "',");
            fSQL.Append(" Refund9	='" + ReceiptMain.Refund9 + "',");
            fSQL.Append(" Refund8	='" + ReceiptMain.Refund8 + "',");
            fSQL.Append(" Refund7	='" + ReceiptMain.Refund7 + "',");
            fSQL.Append(" Refund6	='" + ReceiptMain.Refund6 + "',");
            fSQL.Append(" Refund5	='" + ReceiptMain.Refund5 + "',");
            fSQL.Append(" Refund4	='" + ReceiptMain.Refund4 + "',");
            fSQL.Append(" Refund3	='" + ReceiptMain.Refund3 + "',");
            fSQL.Append(" Refund2	='" + ReceiptMain.Refund2 + "',");
            fSQL.Append(" Refund1	='" + ReceiptMain.Refund1 + "',");
            fSQL.Append(" Refund_1	='" + ReceiptMain.Refund_1 + "',");
            fSQL.Append(" Refund_2	='" + ReceiptMain.Refund_2 + "',");
            fSQL.Append(" Refund_3	='" + ReceiptMain.Refund_3 + "',");
            fSQL.Append(" ActualTotal	='" + ReceiptMain.ActualTotal.ToString() + "',");
            fSQL.Append(" ActualTotalBig	='" + ReceiptMain.ActualTotalBig + "',");
            fSQL.Append(" ActualTotal12	='" + ReceiptMain.ActualTotal12 + "',");
            fSQL.Append(" ActualTotal11	='" + ReceiptMain.ActualTotal11 + "',");
            fSQL.Append(" ActualTotal10	='" + ReceiptMain.ActualTotal10 + "',");
            fSQL.Append(" ActualTotal9	='" + ReceiptMain.ActualTotal9 + "',");
            fSQL.Append(" ActualTotal8	='" + ReceiptMain.ActualTotal8 + "',");
            fSQL.Append(" ActualTotal7	='" + ReceiptMain.ActualTotal7 + "',");
            fSQL.Append(" ActualTotal6	='" + ReceiptMain.ActualTotal6 + "',");
            fSQL.Append(" ActualTotal5	='" + ReceiptMain.ActualTotal5 + "',");
            fSQL.Append(" ActualTotal4	='" + ReceiptMain.ActualTotal4 + "',");
            fSQL.Append(" ActualTotal3	='" + ReceiptMain.ActualTotal3 + "',");
            fSQL.Append(" ActualTotal2	='" + ReceiptMain.ActualTotal2 + "',");
            fSQL.Append(" ActualTotal1	='" + ReceiptMain.ActualTotal1 + "',");
            fSQL.Append(" ActualTotal_1	='" + ReceiptMain.ActualTotal_1 + "',");
            fSQL.Append(" ActualTotal_2	='" + ReceiptMain.ActualTotal_2 + "',");
            fSQL.Append(" ActualTotal_3	='" + ReceiptMain.ActualTotal_3 + "',");
            // The edit counter is incremented inside the database rather than read and rewritten.
            fSQL.Append(" DataEditCount    = DataEditCount + 1,");
            fSQL.Append(" DataLastEditor   ='" + SqlText(ReceiptMain.DataLastEditor) + "',");
            fSQL.Append(" DataLastEditTime ='" + ReceiptMain.DataLastEditTime + "'");
            // ReceiptMain.Id must already hold the edited receipt's Id. btnEdit_Click sets it
            // after GetMainContent.
            fSQL.Append(" where Id         =" + ReceiptMain.Id + ";");
            return fSQL;
        }

        #endregion

        /// <summary>
        /// 开始编辑单据 后台操作
        /// </summary>
        public void BeginEdit()
        {
            // Switches the main window's tab for editing.
            FrmMain.Instance.ChangeActiveTab(true);
            // The receipt number and status are locked while editing, and btnEdit.Enabled becomes
            // the flag that btnAdd_Click checks to leave edit mode.
            lblReceiptNo.Enabled = false;
            cbbStatus.Enabled = false;
            btnEdit.Enabled = true;
            // Clears the student and amount fields. ShowReceipt, when called after this, fills
            // them from the stored receipt.
            CleanContent();
        }
        /// <summary>
        /// 结束编辑单据 后台操作
        /// </summary>
        public void EndEdit()
        {
            // The reverse of BeginEdit.
            FrmMain.Instance.ChangeActiveTab(false);
            lblReceiptNo.Enabled = true;
            cbbStatus.Enabled = true;
            btnEdit.Enabled = false;
            // Clears the same fields, so an ended edit never leaves the old receipt's student or
            // amounts on screen.
            CleanContent();
        }


        /// <summary>
        /// 显示单据
        /// </summary>
        public void ShowReceipt()
        {
            // Without an Id there is nothing to load, and the form is left as it is.
            if (string.IsNullOrEmpty(ReceiptMain.Id)) return;
            StringBuilder fSQL = new StringBuilder();
            fSQL.Append(" select *              ");
            fSQL.Append(" from   tb_ReceiptMain ");
            // Id is placed in the query unquoted, as it is in the save statements.
            fSQL.Append(" where  Id =" + ReceiptMain.Id);
            using (DataTable dt = DBHelper.GetDataTable(fSQL))
            {
                cbbStatus.Text = dt.Rows[0]["Status"].ToString();
                lblReceiptNo.Text = dt.Rows[0]["ReceiptNo"].ToString();
                // Convert.ToDateTime accepts both a stored date value and a date string.
                deReceiptDate.DateTime = Convert.ToDateTime(dt.Rows[0]["ReceiptDate"]);

                cbbGrade.Text = dt.Rows[0]["Grade"].ToString();
                // Setting the name raises cbbStudentName_TextChanged. That handler may refill
                // phone and address and, with the option on, rebind the grid. The next lines and
                // the detail load below then overwrite those values with the stored ones.
                cbbStudentName.Text = dt.Rows[0]["StudentName"].ToString();
                txtStudentPhone.Text = dt.Rows[0]["StudentPhone"].ToString();
                txtStudentAddress.Text = dt.Rows[0]["StudentAddress"].ToString();

                cbbTerm.Text = dt.Rows[0]["Term"].ToString();
                // A stored value that DateHelper does not accept as a date leaves the box empty
                // instead of throwing.
                if (DateHelper.IsDateTime(dt.Rows[0]["ChargeBegin"].ToString())) deChargeBegin.DateTime = Convert.ToDateTime(dt.Rows[0]["ChargeBegin"]); else deChargeBegin.Text = "";
                if (DateHelper.IsDateTime(dt.Rows[0]["ChargeEnd"].ToString())) deChargeEnd.DateTime = Convert.ToDateTime(dt.Rows[0]["ChargeEnd"]); else deChargeEnd.Text = "";
                cbbPaytype.Text = dt.Rows[0]["Paytype"].ToString();
                cbbPayee.Text = dt.Rows[0]["Payee"].ToString();

                // These assignments raise CalcRefundMoney, which recomputes txtRefund. The stored
                // Refund is assigned after them, so the stored value wins.
                txtAbsencePrice.Text = dt.Rows[0]["AbsencePrice"].ToString();
                txtAbsenceDays.Text = dt.Rows[0]["AbsenceDays"].ToString();

                // Raises txtTotal_TextChanged, which recomputes the amount received from
                // ReceiptMain.Total.
                txtTotal.Text = dt.Rows[0]["Total"].ToString();

                txtPrepay.Text = dt.Rows[0]["Prepay"].ToString();
                txtRefund.Text = dt.Rows[0]["Refund"].ToString();
            }

            // Reuses the same builder for the detail query.
            fSQL.Clear();
            fSQL.Append(" select * ");
            fSQL.Append(" from   tb_ReceiptDetail ");
            fSQL.Append(" where  Id =" + ReceiptMain.Id);
            fSQL.Append(" order  by [Index] asc  ");
            using (DataTable dt = DBHelper.GetDataTable(fSQL))
            {
                // The grid is unbound first, because rows cannot be added or cleared by hand while
                // it has a DataSource, for example after a plan was bound by
                // cbbItemMain_SelectedIndexChanged.
                dgvDetail.DataSource = null;
                dgvDetail.Rows.Clear();
                // Rows.Add(count) rejects a count below 1, hence the guard. It adds empty rows
                // that the loop then fills.
                if (dt.Rows.Count > 0) dgvDetail.Rows.Add(dt.Rows.Count);
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    // Setting Price and Num raises dgvDetail_CellValueChanged, which recalculates
                    // txtTotal from the rows filled so far. After the last row, the grid's sum
                    // replaces the Total loaded above.
                    dgvDetail.Rows[r].Cells["Item"].Value = dt.Rows[r]["Item"].ToString();
                    dgvDetail.Rows[r].Cells["Unit"].Value = dt.Rows[r]["Unit"].ToString();
                    dgvDetail.Rows[r].Cells["Price"].Value = dt.Rows[r]["Price"].ToString();
                    dgvDetail.Rows[r].Cells["Num"].Value = dt.Rows[r]["Num"].ToString();
                    // Written after Price and Num, so the stored subtotal replaces the value
                    // CalcTotalMoney just wrote into this cell.
                    dgvDetail.Rows[r].Cells["SubTotal"].Value = dt.Rows[r]["SubTotal"].ToString();
                }
            }
        }
        /// <summary>
        /// 开单按钮
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {//新开单 操作限制 除管理员，出纳，原开单操作员，可以操作，不能操作时，界面什么也不做
            // Users without permission get no message; the click does nothing.
            if (!ReceiptHelper.IsCanAddReceipt()) return;
            // Each click creates a new Id, even in edit mode, so this button always inserts a new
            // receipt.
            ReceiptMain.Id = GuidHelper.NewGuid(true);
            // Recomputes the total first, because GetMainContent reads txtTotal and rejects a
            // total of 0 or less.
            CalcTotalMoney();
            if (!GetMainContent())//获取单据主信息内容并检查
            {
                // Marks the failure so the preview, print and template handlers stop before
                // printing.
                ALLHelper.IsSaveSuccess = false;
                return;
            }
            // If the displayed number is already stored, the next free number is fetched and used
            // instead.
            if (ReceiptNoHelper.ExistsReceiptNo(ReceiptMain.ReceiptNo))
            {//如果编号存在，自动更新编号
                lblReceiptNo.Text = ReceiptNoHelper.GetReceiptNo();
                ReceiptMain.ReceiptNo = lblReceiptNo.Text;
            }
            // The shared buffer is cleared, then the main row, every detail row and the student
            // record are appended and sent to DBHelper.Insert as one batch.
            fSQL.Clear();
            fSQL.Append(AddReceiptMain());//保存单据主信息
            fSQL.Append(AddReceiptDetail());//保存单据明细
            fSQL.Append(ReceiptHelper.AddStudent());//保存学生和家长
            // AddReceiptMain always produces text, so the length is above 0 and IsSaveSuccess
            // takes the result of the insert.
            if (fSQL.Length > 0) ALLHelper.IsSaveSuccess = DBHelper.Insert(fSQL);
            // The name check limits the message to btnAdd. Calls from the preview, print and
            // template handlers pass other senders and get no message.
            if ((sender is DevExpress.XtraEditors.SimpleButton) && (sender as DevExpress.XtraEditors.SimpleButton).Name == "btnAdd" && ALLHelper.IsSaveSuccess) MT.Ok("保存成功，可在【开单记录】界面继续打印");

            // Edit mode ends whether or not the save succeeded, and EndEdit also clears the
            // fields.
            if (btnEdit.Enabled)
            {
                EndEdit();
            }

            // Only after a successful save: a fresh number, a refreshed receipt list, a reloaded
            // student lookup and cleared fields.
            if (ALLHelper.IsSaveSuccess)
            {
                lblReceiptNo.Text = ReceiptNoHelper.GetReceiptNo();//自动设置开单编号
                FrmList.Instance.BindReceiptMain();
                InitStudentData();//重新初始化学生
                CleanContent();//清空内容
            }
        }


        /// <summary>
        /// 开单并预览
        /// </summary>
        private void btnAdd_Preview_Click(object sender, EventArgs e)
        {
            // Saves exactly as the plain add button does, then prints only if that save succeeded.
            btnAdd_Click(sender, e);
            if (!ALLHelper.IsSaveSuccess) return;
            // Reset before printing, so this success is not carried into the next action.
            ALLHelper.IsSaveSuccess = false;
            // PrintReport takes no arguments, so the mode is passed in ALLHelper.IsPreview.
            ALLHelper.IsPreview = true;
            ReportHelper.PrintReport();
        }
        /// <summary>
        /// 开单并预览-显示下拉列表
        /// </summary>
        private void btnAdd_Preview_ShowDropDownControl(object sender, DevExpress.XtraEditors.ShowDropDownControlEventArgs e)
        {
            // Opening the drop-down marks the next template click as a new receipt shown in
            // preview.
            ALLHelper.IsEdit = false;
            ALLHelper.IsPreview = true;
        }

        /// <summary>
        /// 开单并打印
        /// </summary>
        private void btnAdd_Print_Click(object sender, EventArgs e)
        {
            // Same flow as preview, but with IsPreview false, so the report goes to the printer.
            btnAdd_Click(sender, e);
            if (!ALLHelper.IsSaveSuccess) return;
            ALLHelper.IsSaveSuccess = false;
            ALLHelper.IsPreview = false;
            ReportHelper.PrintReport();
        }
        /// <summary>
        /// 开单并打印-显示下拉列表
        /// </summary>
        private void btnAdd_Print_ShowDropDownControl(object sender, DevExpress.XtraEditors.ShowDropDownControlEventArgs e)
        {
            // Marks the next template click as a new receipt that is printed directly.
            ALLHelper.IsEdit = false;
            ALLHelper.IsPreview = false;
        }

        //修改 在单据列表管理界面完成
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Unlike btnAdd_Click, there is no CalcTotalMoney call first, so the saved total is
            // whatever txtTotal shows. A total of 0 or less stops here with nothing saved.
            if (!GetMainContent()) return;
            // The edited receipt is identified by btnEdit.Tag, which must hold its Id.
            // EditReceiptMain and AddReceiptDetail read it from ReceiptMain.Id.
            ReceiptMain.Id = btnEdit.Tag.ToString();
            fSQL.Clear();
            // The delete comes before the inserts in the same batch, so the old detail rows are
            // gone when the new ones are numbered 1..n again.
            fSQL.Append(ReceiptHelper.DeleteReceiptDetailForEdit());//编辑时先 先删除单据明细
            fSQL.Append(EditReceiptMain());//更新 单据主信息
            fSQL.Append(AddReceiptDetail());//插入 单据明细
            if (fSQL.Length > 0)
            {
                // On failure, edit mode stays on and the fields keep their values, so the user can
                // retry.
                ALLHelper.IsSaveSuccess = DBHelper.Insert(fSQL);
                if (ALLHelper.IsSaveSuccess)
                {
                    MT.Ok("修改成功！");
                    FrmList.Instance.BindReceiptMain();
                    // The form showed the edited receipt's number, so it goes back to the next new
                    // number.
                    lblReceiptNo.Text = ReceiptNoHelper.GetReceiptNo();//自动设置开单编号
                    EndEdit();
                }
            }
        }
        private void btnEdit_ShowDropDownControl(object sender, DevExpress.XtraEditors.ShowDropDownControlEventArgs e)
        {
            // A template click after opening this drop-down saves the edit and then previews it.
            ALLHelper.IsEdit = true;
            ALLHelper.IsPreview = true;
        }

        /// <summary>
        /// 清空按钮
        /// </summary>
        private void btnClean_Click(object sender, EventArgs e)
        {
            // Clears only what CleanContent covers; the grid and plan stay.
            CleanContent();
            MT.Ok("已清空！");
        }

        #region 模板

        /// <summary>
        /// 初始化右键菜单
        /// </summary>
        public void InitPopupTemplate()
        {
            // Each call makes a new BarManager for the menu. pmTemplate_ItemClick walks this
            // manager's Items when it clears the check marks.
            pmTemplate.Manager = new DevExpress.XtraBars.BarManager();
            // Links are cleared so that repeated calls do not add the templates twice.
            pmTemplate.ItemLinks.Clear();

            StringBuilder fSQL = new StringBuilder();
            fSQL.Append(" select *            ");
            fSQL.Append(" from   tb_Template  ");
            fSQL.Append(" order by Title      ");
            using (DataTable dt = DBHelper.GetDataTable(fSQL))
            {
                // With no templates, the menu stays empty.
                if (dt.Rows.Count == 0) return;
                for (int r = 0; r < dt.Rows.Count; r++)
                {//设置菜单
                    DevExpress.XtraBars.BarCheckItem bc = new DevExpress.XtraBars.BarCheckItem();
                    // The Tag carries the template Id, which pmTemplate_ItemClick uses to mark the
                    // default.
                    bc.Tag = dt.Rows[r]["Id"].ToString();
                    bc.Caption = dt.Rows[r]["Title"].ToString();
                    // A DBNull IsDefault counts as not default.
                    if (Convert.IsDBNull(dt.Rows[r]["IsDefault"])) bc.Checked = false; else bc.Checked = Convert.ToBoolean(dt.Rows[r]["IsDefault"]);
                    bc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(pmTemplate_ItemClick);
                    pmTemplate.AddItem(bc);
                }
            }
        }

        /// <summary>
        /// 右键菜单事件
        /// </summary>
        void pmTemplate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Unchecks every item, then checks the clicked one, so the menu shows a single
            // default.
            for (int r = 0; r < pmTemplate.Manager.Items.Count; r++)
            {
                (pmTemplate.Manager.Items[r] as DevExpress.XtraBars.BarCheckItem).Checked = false;
            }
            (e.Item as DevExpress.XtraBars.BarCheckItem).Checked = true;
            // Two statements in one update: every template is reset to 'False', then the clicked
            // one is set to 'True'. The flag is stored as text.
            StringBuilder fSQL = new StringBuilder();
            fSQL.Append(" update tb_Template     ");
            fSQL.Append(" set IsDefault ='False';");
            fSQL.Append(" update tb_Template     ");
            fSQL.Append(" set IsDefault ='True'  ");
            fSQL.Append(" where Id      ='" + e.Item.Tag?.ToString() + "'");
            DBHelper.Update(fSQL);
            // IsEdit was set by whichever button opened the menu. The menu item is passed as the
            // sender, so btnAdd_Click shows no success message.
            if (ALLHelper.IsEdit) btnEdit_Click(sender, e); else btnAdd_Click(sender, e);
            // Prints only after a successful save; IsPreview still holds the mode set when the
            // drop-down opened.
            if (!ALLHelper.IsSaveSuccess) return;
            ALLHelper.IsSaveSuccess = false;
            ReportHelper.PrintReport();
        }

        #endregion


        /// <summary>
        /// 双击编号设置 单据编号
        /// </summary>
        void itemReceiptNo_DoubleClick(object sender, EventArgs e)
        {
            // Only a user whose Power text equals 管理员 may change receipt numbers; anyone else gets
            // an error.
            if (CurrentUser.Power != "管理员")
            {
                MT.Error("只有管理员权限才能使用该功能");
                return;
            }
            // Opens the number-setting form as a child of the main window.
            FrmReceiptNo frm = new FrmReceiptNo();
            frm.MdiParent = FrmMain.Instance;
            frm.Show();
        }


        /// <summary>
        /// 双击设置日期是否自动更新
        /// </summary>
        void itemReceiptDate_DoubleClick(object sender, EventArgs e)
        {
            // Toggles between the auto-updating date and the editable date. ReadOnly always
            // follows the timer.
            timerReceiptDate.Enabled = !timerReceiptDate.Enabled;
            deReceiptDate.ReadOnly = timerReceiptDate.Enabled;
            if (timerReceiptDate.Enabled) itemReceiptDate.OptionsToolTip.ToolTip = "双击可更改日期"; else itemReceiptDate.OptionsToolTip.ToolTip = "双击自动更新日期";
            // Saved so that FrmEdit_Load restores the same mode next time.
            IniHelper.WriteBoolean("Main", "CanEditDate", timerReceiptDate.Enabled);
        }
        private void timerReceiptDate_Tick(object sender, EventArgs e)
        {
            // Keeps the receipt date at the current time while automatic mode is on.
            deReceiptDate.DateTime = DateTime.Now;
        }

        /// <summary>
        /// Shared by txtTotal, txtPrepay and txtRefund, so a change to any of them recomputes the
        /// amount received.
        /// </summary>
        private void txtTotal_TextChanged(object sender, EventArgs e)
        {
            CalcActualTotalMoney();
        }
        /// <summary>
        /// 点击 选择文本
        /// </summary>
        private void txtTotal_Click(object sender, EventArgs e)
        {
            (sender as DevExpress.XtraEditors.TextEdit).SelectAll();
        }
        /// <summary>
        ///输入限定
        /// </summary>
        private void txtTotal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering is left to CtrlHelper. The same handler serves every amount box.
            CtrlHelper.TextEdit_KeyPress(sender, e);
        }

        private void cbbStudentName_TextChanged(object sender, EventArgs e)
        {
            // Phone and address come from the lookup's current row. Each TextChanged overwrites
            // what the user typed in those boxes.
            txtStudentPhone.Text = GLueHelper.GetCellValue(sender, "StudentPhone");
            txtStudentAddress.Text = GLueHelper.GetCellValue(sender, "StudentAddress");
            // The plan is chosen from the student only when the new/old-student option is on.
            if(ALLHelper.IsDiffNewOldStudent)
            {
                // Selects the plan whose text equals the student's NewOld value. If several match,
                // the last one wins; if none match, the selection stays as it was.
                for (int i = 0; i < cbbItemMain.Properties.Items.Count; i++) if (Convert.ToString(cbbItemMain.Properties.Items[i]) == GLueHelper.GetCellValue(sender, "NewOld")) cbbItemMain.SelectedIndex = i;
                // Called directly so the grid is rebound even when the index did not change. When
                // it did change, the SelectedIndexChanged handler has already run once.
                cbbItemMain_SelectedIndexChanged(sender, e);
            }
        }

        private void dgvDetail_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Row-header painting is delegated to DgvHelper.
            DgvHelper.RowPostPaint(sender, e);
        }


        /// <summary>
        /// A double-click on the plan label opens the charge-item form as a child of the main
        /// window.
        /// </summary>
        void itemItem_DoubleClick(object sender, EventArgs e)
        {
            FrmItem frm = new FrmItem();
            frm.MdiParent = FrmMain.Instance;
            frm.Show();
        }

        private void cbbItemMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            StringBuilder fSQL = new StringBuilder();
            // Each detail row gets Num 1 and a SubTotal equal to its Price, so a 300 item starts
            // at 1 × 300 = 300.
            fSQL.Append(" select *,          ");
            fSQL.Append(" 1     as Num,      ");
            fSQL.Append(" Price as  SubTotal ");
            fSQL.Append(" from tb_ItemDetail ");
            // The selected plan's Id is placed between quotes in the query.
            fSQL.Append(" where Id ='" + CBoxEditHelper.GetSelectedId(cbbItemMain) + "'");
            fSQL.Append(" order by [Index]   ");
            // Binding sets the grid's DataSource; ShowReceipt removes it before adding rows by
            // hand.
            DgvHelper.Bind(dgvDetail, fSQL);
            // The total is recomputed first, because CalcActualTotalMoney reads the
            // ReceiptMain.Total that CalcTotalMoney sets.
            CalcTotalMoney();
            CalcActualTotalMoney();
        }

        private void txtAbsencePrice_TextChanged(object sender, EventArgs e)
        {
            // Either absence box changing recomputes the refund. That change then flows on to the
            // amount received through txtRefund's TextChanged.
            CalcRefundMoney();
        }
        private void txtAbsenceDays_TextChanged(object sender, EventArgs e)
        {
            CalcRefundMoney();
        }

        private void dgvDetail_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Only a right-click on the column headers (RowIndex -1) shows pmHead at the
                // cursor; right-clicks on cells are ignored.
                if (e.RowIndex == -1) DgvHelper.ShowHeaderMenu(sender, pmHead, Control.MousePosition);
            }
        }
        private void dgvDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            string name = dgvDetail.Columns[e.ColumnIndex].Name;
            // Only Num and Price trigger a recount. CalcTotalMoney writes the SubTotal column,
            // which raises this event again, but that name does not match, so there is no loop.
            if (name == "Num" || name == "Price")
            {
                CalcTotalMoney();
                CalcActualTotalMoney();
            }
        }
        private void dgvDetail_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Column order and width changes are both saved through DgvHelper, so the layout
            // persists.
            DgvHelper.SaveStyle(sender);
        }
        private void dgvDetail_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);
        }
        private void cbbGrade_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new class reloads the student lookup filtered by it.
            InitStudentData();
        }


        private void cbbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the chosen status index under Main/StatusIndex in the ini file.
            IniHelper.WriteInt("Main", "StatusIndex", cbbStatus.SelectedIndex);
        }

        private void chkDiffNewOldStudent_CheckedChanged(object sender, EventArgs e)
        {
            // Updates the shared flag read by cbbStudentName_TextChanged and saves it to the ini
            // file. The checkbox's layout item visibility is not changed here.
            ALLHelper.IsDiffNewOldStudent = chkDiffNewOldStudent.Checked;
            IniHelper.WriteBoolean("Main", "IsDiffNewOldStudent", ALLHelper.IsDiffNewOldStudent);
        }
    }
}
