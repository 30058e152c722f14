/*
 * Bills many students in one batch: each named row of dgvMain becomes one receipt, and every
 * receipt carries the same fee-plan items shown in dgvDetail. Picking a plan in cbbItemMain fills
 * dgvDetail, and any Num or Price edit runs CalcTotalMoney and then CalcActualTotalMoney to refill
 * the Total and ActualTotal cells of the named rows. Lookup grids for students, terms, pay types
 * and users sit hidden over dgvMain; clicking a matching cell shows and fills one, and clicking a
 * row in it writes back into dgvMain. Values move between steps through shared static fields
 * (ReceiptMain, ReceiptDetail, Student, ItemDetail, ReceiptNo, ALLHelper), so their order of calls
 * matters. The preview, print and template actions save first and output a report only when
 * ALLHelper.IsSaveSuccess comes back true. The form's Tag records which grid was last clicked, so
 * the quick-action menu knows which grid to act on.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Avatar
{
    public partial class FrmBatchCreate : XtraForm
    {


        #region 构造函数和窗体加载

        /// <summary>
        /// Holds the most recently constructed form, assigned before InitializeComponent runs; with
        /// the public dgvMain it lets code outside this form reach the grid.
        /// </summary>
        public static FrmBatchCreate Instance;   // 公开窗体实例
        public FrmBatchCreate()
        {
            Instance = this;
            InitializeComponent();
        }

        /// <summary>
        /// Finishes setup that InitializeComponent does not do: it fills the template menu and plan
        /// list, attaches the remaining grid events, sets up columns, adds the starting rows and
        /// joins the buttons to their menus.
        /// </summary>
        private void FrmBatchCreate_Load(object sender, EventArgs e)
        {
            InitPopupTemplate();
            InitItemMain();

            // Only these handlers are attached here. dgvTerm, dgvPaytype, dgvUser, cbbItemMain,
            // the buttons and Load itself are wired in InitializeComponent, and attaching any of
            // them again would run that handler twice per event.
            dgvMain.CellClick += dgvMain_CellClick;
            dgvMain.CellMouseUp += dgvMain_CellMouseUp;
            dgvMain.CellValueChanged += dgvMain_CellValueChanged;
            dgvMain.ColumnDisplayIndexChanged += dgvMain_ColumnDisplayIndexChanged;
            dgvMain.ColumnWidthChanged += dgvMain_ColumnWidthChanged;
            dgvMain.EditingControlShowing += dgvMain_EditingControlShowing;
            dgvMain.RowPostPaint += dgvMain_RowPostPaint;
            dgvDetail.CellMouseUp += dgvDetail_CellMouseUp;
            dgvDetail.MouseUp += dgvDetail_MouseUp;
            dgvDetail.CellValueChanged += dgvDetail_CellValueChanged;
            dgvDetail.ColumnDisplayIndexChanged += dgvDetail_ColumnDisplayIndexChanged;
            dgvDetail.ColumnWidthChanged += dgvDetail_ColumnWidthChanged;
            dgvDetail.RowPostPaint += dgvDetail_RowPostPaint;
            dgvStudent.CellClick += dgvStudent_CellClick;
            dgvStudent.CellMouseUp += dgvStudent_CellMouseUp;
            dgvStudent.ColumnDisplayIndexChanged += dgvStudent_ColumnDisplayIndexChanged;
            dgvStudent.ColumnWidthChanged += dgvStudent_ColumnWidthChanged;
            dgvStudent.RowPostPaint += dgvStudent_RowPostPaint;

            // dgvPaytype and dgvUser are not passed here; each gets its single column from the
            // designer, bound by DataPropertyName to Content and Username.
            DgvHelper.InitColumn(dgvMain);
            DgvHelper.InitColumn(dgvStudent);
            DgvHelper.InitColumn(dgvTerm);
            DgvHelper.InitColumn(dgvDetail);

            // Adds blank rows to dgvMain, with the count read from the Main/MainRows setting and
            // 20 passed as the third argument. Rows stay blank until filled, and totals and save
            // skip any row with no StudentName.
            dgvMain.Rows.Add(IniHelper.GetInt("Main", "MainRows", 20));

            // Both save-and-output drop-down buttons share pmTemplate. btnOperation opens
            // pmColumn, the same menu that right-clicking a grid row shows.
            btnOperation.MenuManager = barManager1;
            btnAdd_Preview.MenuManager = barManager1;
            btnAdd_Print.MenuManager = barManager1;
            btnOperation.DropDownControl = pmColumn;
            btnAdd_Preview.DropDownControl = pmTemplate;
            btnAdd_Print.DropDownControl = pmTemplate;

            // The width is read after InitializeComponent has laid out the buttons, so the
            // template list is at least as wide as the preview button.
            pmTemplate.MinWidth = btnAdd_Preview.Width;
            // All six quick-action items share one handler that chooses its action by the item's
            // Caption text, so a caption changed in the designer must also be changed in
            // popupMenuItem_ItemClick.
            barBtnCleanSelected.ItemClick += popupMenuItem_ItemClick;
            barBtnCleanAll.ItemClick += popupMenuItem_ItemClick;
            barBtnCopy.ItemClick += popupMenuItem_ItemClick;
            barBtnAddRow10.ItemClick += popupMenuItem_ItemClick;
            barBtnAddRow50.ItemClick += popupMenuItem_ItemClick;
            barBtnAddRow100.ItemClick += popupMenuItem_ItemClick;

            ReceiptHelper.InitTranslate(this);
        }
        #endregion


        #region 初始化相关数据源

        /// <summary>
        /// Rebuilds the template menu from tb_Template, sorted by Title, with one BarCheckItem per
        /// row. Each call first clears the menu's links and gives the menu a new BarManager, so
        /// repeated calls do not stack items.
        /// </summary>
        public void InitPopupTemplate()
        {
            pmTemplate.Manager = new BarManager();
            pmTemplate.ItemLinks.Clear();

            var sql = new StringBuilder();
            sql.Append(" select *            ");
            sql.Append(" from   tb_Template  ");
            sql.Append(" order by Title      ");
            using (var dt = DBHelper.GetDataTable(sql))
            {
                // An empty table leaves the menu with no items after the clear above.
                if (dt.Rows.Count == 0) return;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var item = new BarCheckItem();
                    // The template Id is kept as text in Tag, and pmTemplate_ItemClick reads it
                    // back for its update.
                    item.Tag = dt.Rows[i]["Id"].ToString();
                    item.Caption = dt.Rows[i]["Title"].ToString();
                    // A NULL IsDefault counts as not default; any other value goes through
                    // Convert.ToBoolean.
                    if (Convert.IsDBNull(dt.Rows[i]["IsDefault"])) item.Checked = false;
                    else item.Checked = Convert.ToBoolean(dt.Rows[i]["IsDefault"]);
                    item.ItemClick += pmTemplate_ItemClick;
                    pmTemplate.AddItem(item);
                }
            }
        }
        /// <summary>
        /// Picking a template makes it the only default and then saves and outputs. This handler
        /// never sets IsPreview. It uses the value set by the ShowDropDownControl handler of the
        /// button that opened the menu: true for 开单并预览 and false for 开单并打印.
        /// </summary>
        private void pmTemplate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unchecks every item held by the menu's manager before checking the clicked one. The
            // cast relies on that manager holding only the BarCheckItems that InitPopupTemplate
            // added.
            for (int i = 0; i < pmTemplate.Manager.Items.Count; i++)
            {
                (pmTemplate.Manager.Items[i] as BarCheckItem).Checked = false;
            }
            (e.Item as BarCheckItem).Checked = true;

            // Runs two statements in one batch: the first clears IsDefault on every row, and the
            // second sets it on the row whose Id matches the clicked item's Tag. A null Tag gives
            // an empty Id.
            var sql = new StringBuilder();
            sql.Append(" update tb_Template     ");
            sql.Append(" set IsDefault ='False';");
            sql.Append(" update tb_Template     ");
            sql.Append(" set IsDefault ='True'  ");
            sql.Append(" where Id      ='" + e.Item.Tag?.ToString() + "'");
            DBHelper.Update(sql);

            // Runs the same save as the plain button. Because this sender is not btnAdd,
            // btnAdd_Click shows no success message.
            btnAdd_Click(sender, e);

            // The flag is reset after a successful save so a later check does not pick up this
            // save's result.
            if (!ALLHelper.IsSaveSuccess) return;
            ALLHelper.IsSaveSuccess = false;
            ReportHelper.PrintReport();
        }

        /// <summary>
        /// Fills the fee-plan combo from the Content values of tb_ItemMain, with a blank first
        /// entry.
        /// </summary>
        public void InitItemMain()
        {
            CBoxEditHelper.InitComboBoxEdit(cbbItemMain, table: "tb_ItemMain", valueName: "Content", firstItemIsBlank: true);
        }

        /// <summary>
        /// All four popup loaders follow one pattern: make the grid read-only with whole-row
        /// selection, build a LIKE pattern, then bind the query result. The student popup alone
        /// allows several selected rows and sets its width to its displayed columns plus 100
        /// pixels.
        /// </summary>
        private void InitPopupStudent(string keyword = null)
        {
            dgvStudent.ReadOnly = true;
            dgvStudent.MultiSelect = true;
            dgvStudent.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvStudent.Width = dgvStudent.Columns.GetColumnsWidth(DataGridViewElementStates.Displayed) + 100;

            // With no keyword, the text of the current dgvMain cell is used, so
            // dgvMain.CurrentCell must be set. Quotes are doubled and the text is wrapped in %, so
            // typing a'b gives '%a''b%'.
            if (null == keyword) keyword = "'%" + Convert.ToString(dgvMain.CurrentCell.Value).Replace("'", "''") + "%'";
            else keyword = "'%" + keyword.Replace("'", "''") + "%'";

            var sql = new StringBuilder();
            sql.Append(" select *         ");
            sql.Append(" from  tb_Student ");
            // Empty text gives '%%', and then no where clause is added, so every row of the table
            // is listed.
            if (keyword.Trim() != "'%%'")
            {
                // One pattern is matched against four columns joined by or, so a hit in any one of
                // them lists the row.
                sql.Append(" where Grade          like " + keyword);
                sql.Append(" or    StudentName    like " + keyword);
                sql.Append(" or    StudentPhone like " + keyword);
                sql.Append(" or    StudentAddress like " + keyword);
            }
            DgvHelper.Bind(dgvStudent, sql);
        }
        /// <summary>
        /// Unlike the student popup, this one allows a single selection and takes dgvMain's height
        /// instead of a computed width.
        /// </summary>
        private void InitPopupTerm(string keyword = null)
        {
            dgvTerm.ReadOnly = true;
            dgvTerm.MultiSelect = false;
            dgvTerm.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvTerm.Height = dgvMain.Height;

            if (null == keyword) keyword = "'%" + Convert.ToString(dgvMain.CurrentCell.Value).Replace("'", "''") + "%'";
            else keyword = "'%" + keyword.Replace("'", "''") + "%'";

            var sql = new StringBuilder();
            // Content is renamed Term because dgvTerm_CellClick reads a column named Term.
            sql.Append(" select Content as Term ");
            sql.Append(" from  tb_Term ");
            if (keyword.Trim() != "'%%'")
            {
                sql.Append(" where Content like " + keyword);
            }
            DgvHelper.Bind(dgvTerm, sql);
        }
        /// <summary>
        /// Same pattern as the term loader, filtering tb_Paytype on Content.
        /// </summary>
        private void InitPopupPaytype(string keyword = null)
        {
            dgvPaytype.ReadOnly = true;
            dgvPaytype.MultiSelect = false;
            dgvPaytype.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvPaytype.Height = dgvMain.Height;

            if (null == keyword) keyword = "'%" + Convert.ToString(dgvMain.CurrentCell.Value).Replace("'", "''") + "%'";
            else keyword = "'%" + keyword.Replace("'", "''") + "%'";

            var sql = new StringBuilder();
            // Content feeds the designer column named Paytype (DataPropertyName Content), and
            // Paytype is the column name dgvPaytype_CellClick reads.
            sql.Append(" select Content   ");
            sql.Append(" from  tb_Paytype ");
            if (keyword.Trim() != "'%%'")
            {
                sql.Append(" where Content like " + keyword);
            }
            DgvHelper.Bind(dgvPaytype, sql);
        }
        /// <summary>
        /// Same pattern again, filtering tb_User on Username.
        /// </summary>
        private void InitPopupUser(string keyword = null)
        {
            dgvUser.ReadOnly = true;
            dgvUser.MultiSelect = false;
            dgvUser.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvUser.Height = dgvMain.Height;

            if (null == keyword) keyword = "'%" + Convert.ToString(dgvMain.CurrentCell.Value).Replace("'", "''") + "%'";
            else keyword = "'%" + keyword.Replace("'", "''") + "%'";

            var sql = new StringBuilder();
            // Fills the designer column Username, which is the column dgvUser_CellClick reads.
            sql.Append(" select Username ");
            sql.Append(" from  tb_User ");
            if (keyword.Trim() != "'%%'")
            {
                sql.Append(" where Username like " + keyword);
            }
            DgvHelper.Bind(dgvUser, sql);
        }

        #endregion


        #region 共用业务，计算并更新合计金额、实收金额

        /// <summary>
        /// Sums Price × Num over all detail rows into the shared Total. For example, 300 × 2 plus
        /// 150 × 1 gives 750. A subtotal cell is written when the product or the cell's earlier
        /// amount is not 0, so a blank row stays blank.
        /// </summary>
        private void CalcTotalMoney()
        {
            ReceiptMain.Total = 0;
            // Each detail row's Price and Num pass through the shared ItemDetail and ReceiptDetail
            // fields, so those fields hold the last row's values once the loop ends.
            for (var i = 0; i < dgvDetail.RowCount; i++)
            {
                ItemDetail.Price = DgvHelper.GetDecimal(dgvDetail, i, "Price");
                ReceiptDetail.Num = DgvHelper.GetDecimal(dgvDetail, i, "Num");
                ReceiptDetail.SubTotal = ItemDetail.Price * ReceiptDetail.Num;
                ReceiptMain.Total += ReceiptDetail.SubTotal;
                if (ReceiptDetail.SubTotal != 0 || DgvHelper.GetDecimal(dgvDetail, i, "SubTotal") != 0)
                    dgvDetail.Rows[i].Cells["SubTotal"].Value = ReceiptDetail.SubTotal;
            }
            // Only rows with a StudentName receive totals. Writing Total here also raises
            // dgvMain_CellValueChanged for that row.
            for (var j = 0; j < dgvMain.RowCount; j++)
            {
                Student.StudentName = DgvHelper.GetString(dgvMain, j, "StudentName");
                if (!string.IsNullOrEmpty(Student.StudentName))
                {
                    // Every row with a student name gets the same Total. ActualTotal here is
                    // whatever the shared value last held; CalcActualTotalMoney, which runs right
                    // after, sets each row's own value.
                    dgvMain.Rows[j].Cells["Total"].Value = ReceiptMain.Total;
                    dgvMain.Rows[j].Cells["ActualTotal"].Value = ReceiptMain.ActualTotal;
                }
            }
        }
        /// <summary>
        /// Needs ReceiptMain.Total as CalcTotalMoney leaves it, so both callers run CalcTotalMoney
        /// first. For each named row, ActualTotal is Total minus that row's Prepay and Refund; for
        /// example, 750 − 100 − 50 = 600. Rows with no name are skipped.
        /// </summary>
        private void CalcActualTotalMoney()
        {
            for (int i = 0; i < dgvMain.RowCount; i++)
            {
                Student.StudentName = DgvHelper.GetString(dgvMain, i, "StudentName");
                if (string.IsNullOrEmpty(Student.StudentName)) continue;

                ReceiptMain.Prepay = DgvHelper.GetDecimal(dgvMain, i, "Prepay");
                ReceiptMain.Refund = DgvHelper.GetDecimal(dgvMain, i, "Refund");
                ReceiptMain.ActualTotal = ReceiptMain.Total - ReceiptMain.Prepay - ReceiptMain.Refund;
                // A zero or negative result is written too, as dgvMain_CellValueChanged does.
                dgvMain.Rows[i].Cells["ActualTotal"].Value = ReceiptMain.ActualTotal.ToString();
            }
        }
        #endregion


        #region 保存信息

        /// <summary>
        /// Opens FrmStudent as an MDI child of FrmMain.Instance without waiting for it; nothing in
        /// this method reads back what that form does.
        /// </summary>
        private void btnBatchSelectStudent_Click(object sender, EventArgs e)
        {
            var frmStudent = new FrmStudent();
            frmStudent.MdiParent = FrmMain.Instance;
            frmStudent.Show();
        }
        /// <summary>
        /// Builds one SQL batch for all named dgvMain rows, runs it with a single DBHelper.Insert,
        /// and sets ALLHelper.IsSaveSuccess from the result. Every receipt gets the same dgvDetail
        /// items. Values pass row by row through shared static fields, so each row's values must be
        /// read and used before the next row overwrites them.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            var sql = new StringBuilder();
            var ids = "";
            for (var i = 0; i < dgvMain.RowCount; i++)
            {
                // Rows with no StudentName get no receipt and use no receipt number.
                Student.StudentName = DgvHelper.GetString(dgvMain, i, "StudentName");
                if (string.IsNullOrEmpty(Student.StudentName)) continue;

                Student.Grade = DgvHelper.GetString(dgvMain, i, "Grade");
                Student.StudentPhone = DgvHelper.GetString(dgvMain, i, "StudentPhone");
                Student.StudentAddress = DgvHelper.GetString(dgvMain, i, "StudentAddress");
                ReceiptMain.Term = DgvHelper.GetString(dgvMain, i, "Term");
                ReceiptMain.ChargeBegin = DgvHelper.GetString(dgvMain, i, "ChargeBegin");
                ReceiptMain.ChargeEnd = DgvHelper.GetString(dgvMain, i, "ChargeEnd");

                // The branch depends on grid index 0, not on the first saved row. Row 0 takes a
                // number from ReceiptNoHelper.GetReceiptNo, and every later named row moves the
                // ReceiptNo counter on and builds the next number. A batch whose row 0 has no
                // StudentName therefore starts in the else branch.
                if (i == 0)
                {
                    ReceiptMain.ReceiptNo = ReceiptNoHelper.GetReceiptNo();      // 生成一个新的单据号码
                }
                else
                {
                    // 每保存一次后单据加一
                    if (ReceiptNo.CurrNum.ToString().Length > ReceiptNo.NumLong) ReceiptNo.NumLong++;   // 重置流水号长度
                    // Days are compared as yyyyMMdd integers, which sort in the same order as the
                    // dates. With OverAgain on, the first row saved on a day later than CurrDay
                    // restarts the count at 1; otherwise the count goes up by one. The length
                    // check just above runs before this change, so NumLong grows one row after
                    // CurrNum gains a digit: CurrNum 1000 with NumLong 3 raises NumLong to 4.
                    if (ReceiptNo.OverAgain && ReceiptNo.CurrDay < Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd"))) ReceiptNo.CurrNum = 1;
                    else ReceiptNo.CurrNum++;
                    // CurrDay is updated only after the comparison, so the next row compares
                    // against today.
                    ReceiptNo.CurrDay = Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd"));  // 保存时再更新最近开单日期
                    // Must run after the counter and day are updated and before NewReceiptNo is
                    // read on the next line.
                    ReceiptNoHelper.CreateNewReceiptNo();
                    ReceiptMain.ReceiptNo = ReceiptNo.NewReceiptNo;   // 保存时再生成新单据号码
                }

                // 单据信息
                ReceiptMain.Id = GuidHelper.NewGuid(true);
                // Each receipt's Id is added with a trailing comma. After the loop the last comma
                // is cut and the list is stored in ReceiptMain.Id, so "a,b," becomes "a,b".
                ids = ids + ReceiptMain.Id + ",";
                // ReceiptDate and CreateDate each read DateTime.Now separately, as yyyy-MM-dd
                // HH:mm:ss text.
                ReceiptMain.ReceiptDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                ReceiptMain.Creator = CurrentUser.Username;
                ReceiptMain.CreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                ReceiptMain.Paytype = DgvHelper.GetString(dgvMain, i, "Paytype");
                ReceiptMain.Payee = DgvHelper.GetString(dgvMain, i, "Payee");
                // Total is read from the row's cell, not recomputed from dgvDetail, so a Total
                // typed by hand is saved as typed.
                ReceiptMain.Total = DgvHelper.GetDecimal(dgvMain, i, "Total");
                if (ReceiptMain.Total <= 0)
                {
                    MT.Error("合计金额不能小于或等于 0 ，\n\n 填写下面的单据明细会自动计算出合计金额！");
                    // A named row whose total is zero or negative stops the whole batch: no row of
                    // it is saved, and no print follows.
                    ALLHelper.IsSaveSuccess = false;
                    return;
                }
                // Each amount is stored three ways: the value itself, its MoneyToCHS text, and
                // fifteen fields from GetDigitOfNumber, with position 15 for the field ending in
                // 12 down to position 1 for the field ending in _3. Prepay, Refund, ActualTotal
                // and the detail SubTotal follow the same pattern.
                ReceiptMain.TotalBig = RMBHelper.MoneyToCHS(ReceiptMain.Total);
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
                ReceiptMain.Prepay = DgvHelper.GetDecimal(dgvMain, i, "Prepay");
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
                ReceiptMain.Refund = DgvHelper.GetDecimal(dgvMain, i, "Refund");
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
                // ActualTotal comes from the cell as the grid handlers last wrote it; it is not
                // recalculated here.
                ReceiptMain.ActualTotal = DgvHelper.GetDecimal(dgvMain, i, "ActualTotal");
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
                // Every receipt saved from this form gets the fixed status text 批量开单.
                ReceiptMain.Status = "批量开单";
                ReceiptMain.DataLastEditor = CurrentUser.Username;
                ReceiptMain.DataLastEditTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                // Called after all shared fields for this row are set and before the next row
                // overwrites them. Its text goes into the same batch, ahead of this receipt's
                // detail inserts.
                sql.Append(FrmEdit.Instance.AddReceiptMain());


                // 单据详情
                ReceiptDetail.Index = 0;
                // Index was reset to 0 just above, so each receipt numbers its items from 1. Rows
                // with no Item are skipped and leave no gap: items in rows 0 and 2 get Index 1 and
                // 2.
                for (var j = 0; j < dgvDetail.RowCount; j++)
                {
                    ItemDetail.Item = DgvHelper.GetString(dgvDetail, j, "Item");
                    if (string.IsNullOrEmpty(ItemDetail.Item)) continue;

                    ReceiptDetail.Index = ReceiptDetail.Index + 1;
                    ItemDetail.Unit = DgvHelper.GetString(dgvDetail, j, "Unit");
                    ItemDetail.Price = DgvHelper.GetDecimal(dgvDetail, j, "Price");
                    ReceiptDetail.Num = DgvHelper.GetDecimal(dgvDetail, j, "Num");
                    // SubTotal is read from the cell, as filled by the plan query or by
                    // CalcTotalMoney, not recomputed from Price and Num.
                    ReceiptDetail.SubTotal = DgvHelper.GetDecimal(dgvDetail, j, "SubTotal");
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
                    // The column list must match, one for one and in the same order, the values
                    // appended after "values" below.
                    sql.Append(" insert into tb_ReceiptDetail ( ");
                    sql.Append(" Id,         ");
                    sql.Append(" [Index],    ");
                    sql.Append(" Item,       ");
                    sql.Append(" Unit,       ");
                    sql.Append(" Price,      ");
                    sql.Append(" Num,        ");
                    sql.Append(" SubTotal,   ");
                    sql.Append(" SubTotal12, ");
                    sql.Append(" SubTotal11, ");
                    sql.Append(" SubTotal10, ");
                    sql.Append(" SubTotal9,  ");
                    sql.Append(" SubTotal8,  ");
                    sql.Append(" SubTotal7,  ");
                    sql.Append(" SubTotal6,  ");
                    sql.Append(" SubTotal5,  ");
                    sql.Append(" SubTotal4,  ");
                    sql.Append(" SubTotal3,  ");
                    sql.Append(" SubTotal2,  ");
                    sql.Append(" SubTotal1,  ");
                    sql.Append(" SubTotal_1, ");
                    sql.Append(" SubTotal_2, ");
                    sql.Append(" SubTotal_3  ");
                    sql.Append(" ) values (  ");
                    // Each append ends with a quote, comma and quote, which close one value and
                    // open the next. The Id is the one value not wrapped in quotes, and the last
                    // value closes with a quote and ");".
                    sql.Append(ReceiptMain.Id + ",'");
                    sql.Append(ReceiptDetail.Index + "','");
                    // Item and Unit have their quotes doubled, and a null Unit becomes empty text.
                    // Numbers are turned into text by plain string concatenation.
                    sql.Append(ItemDetail.Item.Replace("'", "''") + "','");
                    sql.Append((ItemDetail.Unit ?? "").Replace("'", "''") + "','");
                    sql.Append(ItemDetail.Price + "','");
                    sql.Append(ReceiptDetail.Num + "','");
                    sql.Append(ReceiptDetail.SubTotal + "','");
                    sql.Append(ReceiptDetail.SubTotal12 + "','");
                    sql.Append(ReceiptDetail.SubTotal11 + "','");
                    sql.Append(ReceiptDetail.SubTotal10 + "','");
                    sql.Append(ReceiptDetail.SubTotal9 + "','");
                    sql.Append(ReceiptDetail.SubTotal8 + "','");
                    sql.Append(ReceiptDetail.SubTotal7 + "','");
                    sql.Append(ReceiptDetail.SubTotal6 + "','");
                    sql.Append(ReceiptDetail.SubTotal5 + "','");
                    sql.Append(ReceiptDetail.SubTotal4 + "','");
                    sql.Append(ReceiptDetail.SubTotal3 + "','");
                    sql.Append(ReceiptDetail.SubTotal2 + "','");
                    sql.Append(ReceiptDetail.SubTotal1 + "','");
                    sql.Append(ReceiptDetail.SubTotal_1 + "','");
                    sql.Append(ReceiptDetail.SubTotal_2 + "','");
                    sql.Append(ReceiptDetail.SubTotal_3 + "');");
                }
            }


            // The batch is empty only when no row had a StudentName; then nothing runs and
            // IsSaveSuccess keeps its earlier value.
            if (sql.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
                // From here on, ReceiptMain.Id holds every new Id of the batch rather than a
                // single Id.
                ReceiptMain.Id = ids;
                ALLHelper.IsSaveSuccess = DBHelper.Insert(sql);

                // The message appears only for the plain 开单 button, matched by name. The preview,
                // print and template paths pass other senders and show nothing.
                if ((sender is SimpleButton) && (sender as SimpleButton).Name == btnAdd.Name
                    && ALLHelper.IsSaveSuccess) MT.Ok("保存成功，可在【开单记录】界面继续打印");
                // The list form is rebound whether or not the insert succeeded.
                FrmList.Instance.BindReceiptMain();
            }
        }

        /// <summary>
        /// Saves, and on success clears the flag and outputs the report in preview mode.
        /// </summary>
        private void btnAdd_Preview_Click(object sender, EventArgs e)
        {
            btnAdd_Click(sender, e);
            if (!ALLHelper.IsSaveSuccess) return;
            ALLHelper.IsSaveSuccess = false;
            ALLHelper.IsPreview = true;
            ReportHelper.PrintReport();
        }
        /// <summary>
        /// Runs when the arrow opens pmTemplate, so a template picked next is previewed rather than
        /// printed.
        /// </summary>
        private void btnAdd_Preview_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e)
        {
            ALLHelper.IsPreview = true;
        }

        /// <summary>
        /// Same as the preview path but with IsPreview false, so the report prints.
        /// </summary>
        private void btnAdd_Print_Click(object sender, EventArgs e)
        {
            btnAdd_Click(sender, e);
            if (!ALLHelper.IsSaveSuccess) return;
            ALLHelper.IsSaveSuccess = false;
            ALLHelper.IsPreview = false;
            ReportHelper.PrintReport();
        }
        /// <summary>
        /// Runs when the arrow opens pmTemplate, so a template picked next is printed.
        /// </summary>
        private void btnAdd_Print_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e)
        {
            ALLHelper.IsPreview = false;
        }

        /// <summary>
        /// Clicking the main part of the button opens the same menu as the arrow.
        /// </summary>
        private void btnOperation_Click(object sender, EventArgs e)
        {
            btnOperation.ShowDropDown();
        }
        /// <summary>
        /// Tag is the form's own Tag, set by the last grid click or right-click. If it holds
        /// neither grid name, the caption is left as it was.
        /// </summary>
        private void btnOperation_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e)
        {
            if (Convert.ToString(Tag) == "dgvMain") barHeaderItem.Caption = "单据信息";
            else if (Convert.ToString(Tag) == "dgvDetail") barHeaderItem.Caption = "单据明细";
        }
        #endregion


        #region 编辑表格时执行的业务

        /// <summary>
        /// Marks dgvMain as the active grid, then, by the current cell's column, places the
        /// matching lookup grid next to the cell, shows it and fills it, hiding the others. A
        /// column name matches at most one branch, so at most one popup stays visible. With no
        /// keyword passed, each popup filters on the cell's current text.
        /// </summary>
        private void dgvMain_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Tag = "dgvMain";
            var cName = dgvMain.Columns[dgvMain.CurrentCell.ColumnIndex].Name;

            if (cName == "Grade")
            {
                DgvHelper.SetPopupDgvPosition(dgvMain, dgvStudent, e);
                dgvStudent.Visible = true;
                InitPopupStudent();
            }
            else dgvStudent.Visible = false;

            if (cName == "Term")
            {
                DgvHelper.SetPopupDgvPosition(dgvMain, dgvTerm, e);
                dgvTerm.Visible = true;
                InitPopupTerm();
            }
            else dgvTerm.Visible = false;

            if (cName == "Paytype")
            {
                DgvHelper.SetPopupDgvPosition(dgvMain, dgvPaytype, e);
                dgvPaytype.Visible = true;
                InitPopupPaytype();
            }
            else dgvPaytype.Visible = false;

            // Three columns share dgvUser. Its click handler writes into the current cell,
            // whichever of the three that is.
            if (cName == "Payee" || cName == "Accountant" || cName == "Cashier")
            {
                DgvHelper.SetPopupDgvPosition(dgvMain, dgvUser, e);
                dgvUser.Visible = true;
                InitPopupUser();
            }
            else dgvUser.Visible = false;
        }

        /// <summary>
        /// Row index -1 is the header row. A right-click there opens pmHead; a right-click on a
        /// body row sets Tag and opens pmColumn at the pointer.
        /// </summary>
        private void dgvMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)
            {
                if (e.RowIndex == -1)
                {
                    DgvHelper.ShowHeaderMenu(sender, pmHead, MousePosition);
                }
                if (e.RowIndex != -1)
                {
                    Tag = "dgvMain";
                    barHeaderItem.Caption = "单据信息";
                    pmColumn.ShowPopup(MousePosition);
                }
            }
        }

        /// <summary>
        /// Recomputes only the edited row's ActualTotal. Writing ActualTotal raises this event
        /// again, but for a column not in the list, so it goes no further. The event also fires for
        /// each named row when CalcTotalMoney writes its Total.
        /// </summary>
        private void dgvMain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvMain.Columns[e.ColumnIndex].Name == "Total" ||
                dgvMain.Columns[e.ColumnIndex].Name == "Prepay" ||
                dgvMain.Columns[e.ColumnIndex].Name == "Refund")
            {
                // Events with a negative row index, such as header changes, are ignored.
                if (e.RowIndex < 0) return;

                // These lines overwrite the shared ReceiptMain values, so any later code that
                // reads them sees this row's numbers.
                ReceiptMain.Total = DgvHelper.GetDecimal(dgvMain, e.RowIndex, "Total");
                ReceiptMain.Prepay = DgvHelper.GetDecimal(dgvMain, e.RowIndex, "Prepay");
                ReceiptMain.Refund = DgvHelper.GetDecimal(dgvMain, e.RowIndex, "Refund");
                // Like CalcActualTotalMoney, this writes the result even when it is zero or
                // negative.
                ReceiptMain.ActualTotal = ReceiptMain.Total - ReceiptMain.Prepay - ReceiptMain.Refund;
                dgvMain.Rows[e.RowIndex].Cells["ActualTotal"].Value = ReceiptMain.ActualTotal;
            }
        }
        /// <summary>
        /// On every grid, column order and width changes are saved through DgvHelper.SaveStyle.
        /// </summary>
        private void dgvMain_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);
        }
        private void dgvMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);
        }
        /// <summary>The popup filter that dgvMain_EditingControlShowing last added to the editing TextBox.</summary>
        private EventHandler popupFilter;
        /// <summary>
        /// Live filtering while typing is set up only for Grade, Paytype and Payee. The Term,
        /// Accountant and Cashier popups are filled once, on cell click. Each text change reruns
        /// the popup query with the typed text.
        /// </summary>
        private void dgvMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is TextBox)
            {
                var cName = dgvMain.CurrentCell.OwningColumn.Name;
                // The grid reuses one editing TextBox, so the filter added for the last cell edited
                // is taken off first.
                (e.Control as TextBox).TextChanged -= popupFilter;
                popupFilter = null;
                if (cName == "Grade")
                {
                    (e.Control as TextBox).TextChanged += popupFilter = new EventHandler((sender1, ee1) =>
                    {
                        InitPopupStudent((sender1 as TextBox).Text);
                    });
                }
                if (cName == "Paytype")
                {
                    (e.Control as TextBox).TextChanged += popupFilter = new EventHandler((sender1, ee1) =>
                    {
                        InitPopupPaytype((sender1 as TextBox).Text);
                    });
                }
                if (cName == "Payee")
                {
                    (e.Control as TextBox).TextChanged += popupFilter = new EventHandler((sender1, ee1) =>
                    {
                        InitPopupUser((sender1 as TextBox).Text);
                    });
                }
            }
        }
        /// <summary>
        /// On every grid, row painting is passed to DgvHelper.RowPostPaint.
        /// </summary>
        private void dgvMain_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DgvHelper.RowPostPaint(sender, e);
        }

        /// <summary>
        /// On dgvDetail this handler opens only the header menu; the row menu comes from
        /// dgvDetail_MouseUp.
        /// </summary>
        private void dgvDetail_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)
            {
                if (e.RowIndex == -1)
                {
                    DgvHelper.ShowHeaderMenu(sender, pmHead, MousePosition);
                }
            }
        }
        /// <summary>
        /// Only Num and Price edits trigger the recalculation. When CalcTotalMoney writes SubTotal,
        /// this event fires again but does not match either name.
        /// </summary>
        private void dgvDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            var cName = dgvDetail.Columns[e.ColumnIndex].Name;
            if (cName == "Num" || cName == "Price")
            {
                CalcTotalMoney();
                CalcActualTotalMoney();
            }
        }
        private void dgvDetail_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);
        }
        private void dgvDetail_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);
        }
        /// <summary>
        /// Fires for a right-click anywhere on the grid and sets Tag, so the 50-row and 100-row
        /// items act on dgvDetail.
        /// </summary>
        private void dgvDetail_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Tag = "dgvDetail";
                barHeaderItem.Caption = "单据明细";
                pmColumn.ShowPopup(MousePosition);
            }
        }
        private void dgvDetail_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DgvHelper.RowPostPaint(sender, e);
        }

        /// <summary>
        /// Copies four student fields from the clicked dgvStudent row into the current dgvMain row,
        /// which makes that row count for totals and save. Its Total is filled only the next time
        /// CalcTotalMoney runs, for example when Num, Price or the plan changes, unless it is typed
        /// by hand.
        /// </summary>
        private void dgvStudent_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvMain.CurrentRow.Cells["Grade"].Value = DgvHelper.GetString(dgvStudent, "Grade");
            dgvMain.CurrentRow.Cells["StudentName"].Value = DgvHelper.GetString(dgvStudent, "StudentName");
            dgvMain.CurrentRow.Cells["StudentPhone"].Value = DgvHelper.GetString(dgvStudent, "StudentPhone");
            dgvMain.CurrentRow.Cells["StudentAddress"].Value = DgvHelper.GetString(dgvStudent, "StudentAddress");
            dgvStudent.Hide();
        }
        private void dgvStudent_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)
            {
                if (e.RowIndex == -1)
                {
                    DgvHelper.ShowHeaderMenu(sender, pmHead, MousePosition);
                }
            }
        }
        private void dgvStudent_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);
        }
        private void dgvStudent_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);
        }
        private void dgvStudent_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DgvHelper.RowPostPaint(sender, e);
        }

        /// <summary>
        /// Writes the Term column, as renamed in InitPopupTerm, into the current dgvMain row, then
        /// hides the popup.
        /// </summary>
        private void dgvTerm_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvMain.CurrentRow.Cells["Term"].Value = DgvHelper.GetString(dgvTerm, "Term");
            dgvTerm.Hide();
        }
        private void dgvTerm_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);
        }
        private void dgvTerm_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);
        }
        private void dgvTerm_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DgvHelper.RowPostPaint(sender, e);
        }
        /// <summary>
        /// Reads the designer column Paytype from the clicked row into the current dgvMain row,
        /// then hides the popup.
        /// </summary>
        private void dgvPaytype_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvMain.CurrentRow.Cells["Paytype"].Value = DgvHelper.GetString(dgvPaytype, "Paytype");
            dgvPaytype.Hide();
        }
        private void dgvPaytype_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);
        }
        private void dgvPaytype_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);
        }
        private void dgvPaytype_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DgvHelper.RowPostPaint(sender, e);
        }
        /// <summary>
        /// Writes into the current cell rather than a named column, so one popup serves Payee,
        /// Accountant and Cashier.
        /// </summary>
        private void dgvUser_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvMain.CurrentCell.Value = DgvHelper.GetString(dgvUser, "Username");
            dgvUser.Hide();
        }
        private void dgvUser_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);
        }
        private void dgvUser_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);
        }
        private void dgvUser_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DgvHelper.RowPostPaint(sender, e);
        }
        /// <summary>
        /// Chooses the action by caption text. The clear, copy and 10-row items act on dgvMain
        /// whatever Tag holds. Only the 50-row and 100-row items read Tag, and they use dgvDetail
        /// for any value other than dgvMain.
        /// </summary>
        private void popupMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var caption = e.Item.Caption;
            if (caption == "清空选中行内容")
            {
                DgvHelper.CleanCurrRow(dgvMain);
            }
            if (caption == "清空全部行内容")
            {
                DgvHelper.CleanAllRow(dgvMain);
            }
            if (caption == "复制到下方单元格")
            {
                DgvHelper.CopyCurrCellToBelow(dgvMain);
            }
            if (caption == "增加10行空行")
            {
                DgvHelper.AddRows(dgvMain, 10);
            }
            if (caption == "增加50行空行")
            {
                if (Convert.ToString(Tag) == "dgvMain") DgvHelper.AddRows(dgvMain, 50);
                else DgvHelper.AddRows(dgvDetail, 50);
            }
            if (caption == "增加100行空行")
            {
                if (Convert.ToString(Tag) == "dgvMain") DgvHelper.AddRows(dgvMain, 100);
                else DgvHelper.AddRows(dgvDetail, 100);
            }
        }
        #endregion


        #region 选择收费方案项目后填充

        /// <summary>
        /// Loads the chosen plan's item rows into dgvDetail, each with Num 1 and SubTotal equal to
        /// Price, in Index order, then recalculates. For example, items priced 300 and 150 give a
        /// Total of 450 on every named row.
        /// </summary>
        private void cbbItemMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            var sql = new StringBuilder();
            sql.Append(" select *,          ");
            sql.Append(" 1     as Num,      ");
            sql.Append(" Price as  SubTotal ");
            sql.Append(" from tb_ItemDetail ");
            sql.Append(" where Id = (       ");
            sql.Append("      select Id     ");
            sql.Append("      from   tb_ItemMain ");
            // The plan is found by the combo's text, with quotes doubled.
            sql.Append("      where  Content ='" + (cbbItemMain.Text ?? "").Replace("'", "''") + "')");
            sql.Append(" order by [Index] asc");
            DgvHelper.Bind(dgvDetail, sql);

            CalcTotalMoney();
            CalcActualTotalMoney();
        }
        #endregion
    }
}
