namespace Avatar
{
    partial class FrmEdit
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEdit));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.timerReceiptDate = new System.Windows.Forms.Timer(this.components);
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.chkDiffNewOldStudent = new DevExpress.XtraEditors.CheckEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barBtnCleanSelected = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCleanAll = new DevExpress.XtraBars.BarButtonItem();
            this.cbbStudentName = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cbbItemMain = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtStudentAddress = new DevExpress.XtraEditors.TextEdit();
            this.txtStudentPhone = new DevExpress.XtraEditors.TextEdit();
            this.cbbGrade = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtAbsencePrice = new DevExpress.XtraEditors.TextEdit();
            this.txtAbsenceDays = new DevExpress.XtraEditors.TextEdit();
            this.cbbTerm = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbbPayee = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnEdit = new DevExpress.XtraEditors.DropDownButton();
            this.btnAdd_Print = new DevExpress.XtraEditors.DropDownButton();
            this.pmTemplate = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnAdd_Preview = new DevExpress.XtraEditors.DropDownButton();
            this.btnClean = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.lblReceiptNo = new System.Windows.Forms.Label();
            this.deChargeBegin = new DevExpress.XtraEditors.DateEdit();
            this.deChargeEnd = new DevExpress.XtraEditors.DateEdit();
            this.cbbStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbbPaytype = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.deReceiptDate = new DevExpress.XtraEditors.DateEdit();
            this.txtTotal = new DevExpress.XtraEditors.TextEdit();
            this.txtRefund = new DevExpress.XtraEditors.TextEdit();
            this.txtPrepay = new DevExpress.XtraEditors.TextEdit();
            this.txtActualTotal = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemIsDiffNewOldStudent = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemReceiptNo = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemReceiptDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemPaytype = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.pmHead = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDiffNewOldStudent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbStudentName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbItemMain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStudentAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStudentPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbGrade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbsencePrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbsenceDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbTerm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPayee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deChargeBegin.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deChargeBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deChargeEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deChargeEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPaytype.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deReceiptDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deReceiptDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefund.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrepay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActualTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemIsDiffNewOldStudent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemReceiptNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemReceiptDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemPaytype)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmHead)).BeginInit();
            this.SuspendLayout();
            // 
            // timerReceiptDate
            // 
            this.timerReceiptDate.Tick += new System.EventHandler(this.timerReceiptDate_Tick);
            // 
            // dgvDetail
            // 
            this.dgvDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetail.Location = new System.Drawing.Point(2, 346);
            this.dgvDetail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.RowHeadersWidth = 60;
            this.dgvDetail.RowTemplate.Height = 40;
            this.dgvDetail.Size = new System.Drawing.Size(1360, 585);
            this.dgvDetail.TabIndex = 5;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AutoScroll = false;
            this.layoutControl1.Controls.Add(this.chkDiffNewOldStudent);
            this.layoutControl1.Controls.Add(this.cbbStudentName);
            this.layoutControl1.Controls.Add(this.cbbItemMain);
            this.layoutControl1.Controls.Add(this.txtStudentAddress);
            this.layoutControl1.Controls.Add(this.txtStudentPhone);
            this.layoutControl1.Controls.Add(this.dgvDetail);
            this.layoutControl1.Controls.Add(this.cbbGrade);
            this.layoutControl1.Controls.Add(this.txtAbsencePrice);
            this.layoutControl1.Controls.Add(this.txtAbsenceDays);
            this.layoutControl1.Controls.Add(this.cbbTerm);
            this.layoutControl1.Controls.Add(this.cbbPayee);
            this.layoutControl1.Controls.Add(this.btnEdit);
            this.layoutControl1.Controls.Add(this.btnAdd_Print);
            this.layoutControl1.Controls.Add(this.btnAdd_Preview);
            this.layoutControl1.Controls.Add(this.btnClean);
            this.layoutControl1.Controls.Add(this.btnAdd);
            this.layoutControl1.Controls.Add(this.lblReceiptNo);
            this.layoutControl1.Controls.Add(this.deChargeBegin);
            this.layoutControl1.Controls.Add(this.deChargeEnd);
            this.layoutControl1.Controls.Add(this.cbbStatus);
            this.layoutControl1.Controls.Add(this.cbbPaytype);
            this.layoutControl1.Controls.Add(this.deReceiptDate);
            this.layoutControl1.Controls.Add(this.txtTotal);
            this.layoutControl1.Controls.Add(this.txtRefund);
            this.layoutControl1.Controls.Add(this.txtPrepay);
            this.layoutControl1.Controls.Add(this.txtActualTotal);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(10, 11);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(272, 268, 919, 537);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1364, 933);
            this.layoutControl1.TabIndex = 4;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // chkDiffNewOldStudent
            // 
            this.chkDiffNewOldStudent.Location = new System.Drawing.Point(317, 284);
            this.chkDiffNewOldStudent.MaximumSize = new System.Drawing.Size(210, 0);
            this.chkDiffNewOldStudent.MenuManager = this.barManager1;
            this.chkDiffNewOldStudent.MinimumSize = new System.Drawing.Size(210, 0);
            this.chkDiffNewOldStudent.Name = "chkDiffNewOldStudent";
            this.chkDiffNewOldStudent.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.chkDiffNewOldStudent.Properties.Appearance.Options.UseForeColor = true;
            this.chkDiffNewOldStudent.Properties.Caption = "新生老生不同收费方案";
            this.chkDiffNewOldStudent.Size = new System.Drawing.Size(210, 22);
            this.chkDiffNewOldStudent.StyleController = this.layoutControl1;
            this.chkDiffNewOldStudent.TabIndex = 68;
            this.chkDiffNewOldStudent.CheckedChanged += new System.EventHandler(this.chkDiffNewOldStudent_CheckedChanged);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnCleanSelected,
            this.barBtnCleanAll});
            this.barManager1.MaxItemId = 7;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(10, 11);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1364, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(10, 944);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1364, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(10, 11);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 933);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1374, 11);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 933);
            // 
            // barBtnCleanSelected
            // 
            this.barBtnCleanSelected.Caption = "清空选中明细";
            this.barBtnCleanSelected.Id = 5;
            this.barBtnCleanSelected.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnCleanSelected.ImageOptions.Image")));
            this.barBtnCleanSelected.Name = "barBtnCleanSelected";
            // 
            // barBtnCleanAll
            // 
            this.barBtnCleanAll.Caption = "清空全部明细";
            this.barBtnCleanAll.Id = 6;
            this.barBtnCleanAll.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnCleanAll.ImageOptions.Image")));
            this.barBtnCleanAll.Name = "barBtnCleanAll";
            // 
            // cbbStudentName
            // 
            this.cbbStudentName.Location = new System.Drawing.Point(86, 176);
            this.cbbStudentName.MenuManager = this.barManager1;
            this.cbbStudentName.Name = "cbbStudentName";
            this.cbbStudentName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbStudentName.Properties.NullText = "";
            this.cbbStudentName.Properties.PopupView = this.gridLookUpEdit1View;
            this.cbbStudentName.Size = new System.Drawing.Size(437, 24);
            this.cbbStudentName.StyleController = this.layoutControl1;
            superToolTip1.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem1.Text = "根据<color=red><b>班级信息</b></color>筛选出来";
            superToolTip1.Items.Add(toolTipItem1);
            this.cbbStudentName.SuperTip = superToolTip1;
            this.cbbStudentName.TabIndex = 67;
            this.cbbStudentName.TextChanged += new System.EventHandler(this.cbbStudentName_TextChanged);
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // cbbItemMain
            // 
            this.cbbItemMain.Location = new System.Drawing.Point(86, 284);
            this.cbbItemMain.Name = "cbbItemMain";
            this.cbbItemMain.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbbItemMain.Properties.Appearance.Options.UseBackColor = true;
            this.cbbItemMain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbItemMain.Size = new System.Drawing.Size(219, 24);
            this.cbbItemMain.StyleController = this.layoutControl1;
            this.cbbItemMain.TabIndex = 66;
            this.cbbItemMain.SelectedIndexChanged += new System.EventHandler(this.cbbItemMain_SelectedIndexChanged);
            // 
            // txtStudentAddress
            // 
            this.txtStudentAddress.Location = new System.Drawing.Point(86, 248);
            this.txtStudentAddress.Name = "txtStudentAddress";
            this.txtStudentAddress.Size = new System.Drawing.Size(437, 24);
            this.txtStudentAddress.StyleController = this.layoutControl1;
            this.txtStudentAddress.TabIndex = 65;
            // 
            // txtStudentPhone
            // 
            this.txtStudentPhone.Location = new System.Drawing.Point(86, 212);
            this.txtStudentPhone.Name = "txtStudentPhone";
            this.txtStudentPhone.Size = new System.Drawing.Size(437, 24);
            this.txtStudentPhone.StyleController = this.layoutControl1;
            this.txtStudentPhone.TabIndex = 64;
            // 
            // cbbGrade
            // 
            this.cbbGrade.Location = new System.Drawing.Point(86, 140);
            this.cbbGrade.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbbGrade.Name = "cbbGrade";
            this.cbbGrade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbGrade.Size = new System.Drawing.Size(437, 24);
            this.cbbGrade.StyleController = this.layoutControl1;
            this.cbbGrade.TabIndex = 63;
            this.cbbGrade.SelectedIndexChanged += new System.EventHandler(this.cbbGrade_SelectedIndexChanged);
            // 
            // txtAbsencePrice
            // 
            this.txtAbsencePrice.EditValue = "0";
            this.txtAbsencePrice.Location = new System.Drawing.Point(636, 248);
            this.txtAbsencePrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAbsencePrice.Name = "txtAbsencePrice";
            this.txtAbsencePrice.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtAbsencePrice.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.txtAbsencePrice.Properties.Appearance.Options.UseBackColor = true;
            this.txtAbsencePrice.Properties.Appearance.Options.UseFont = true;
            this.txtAbsencePrice.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAbsencePrice.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtAbsencePrice.Size = new System.Drawing.Size(159, 28);
            this.txtAbsencePrice.StyleController = this.layoutControl1;
            this.txtAbsencePrice.TabIndex = 60;
            this.txtAbsencePrice.TextChanged += new System.EventHandler(this.txtAbsencePrice_TextChanged);
            this.txtAbsencePrice.Click += new System.EventHandler(this.txtTotal_Click);
            this.txtAbsencePrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotal_KeyPress);
            // 
            // txtAbsenceDays
            // 
            this.txtAbsenceDays.EditValue = "0";
            this.txtAbsenceDays.Location = new System.Drawing.Point(636, 288);
            this.txtAbsenceDays.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAbsenceDays.Name = "txtAbsenceDays";
            this.txtAbsenceDays.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtAbsenceDays.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.txtAbsenceDays.Properties.Appearance.Options.UseBackColor = true;
            this.txtAbsenceDays.Properties.Appearance.Options.UseFont = true;
            this.txtAbsenceDays.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAbsenceDays.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtAbsenceDays.Size = new System.Drawing.Size(159, 28);
            this.txtAbsenceDays.StyleController = this.layoutControl1;
            this.txtAbsenceDays.TabIndex = 59;
            this.txtAbsenceDays.TextChanged += new System.EventHandler(this.txtAbsenceDays_TextChanged);
            this.txtAbsenceDays.Click += new System.EventHandler(this.txtTotal_Click);
            this.txtAbsenceDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotal_KeyPress);
            // 
            // cbbTerm
            // 
            this.cbbTerm.Location = new System.Drawing.Point(636, 140);
            this.cbbTerm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbbTerm.Name = "cbbTerm";
            this.cbbTerm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbTerm.Size = new System.Drawing.Size(159, 24);
            this.cbbTerm.StyleController = this.layoutControl1;
            this.cbbTerm.TabIndex = 58;
            // 
            // cbbPayee
            // 
            this.cbbPayee.Location = new System.Drawing.Point(908, 289);
            this.cbbPayee.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbbPayee.Name = "cbbPayee";
            this.cbbPayee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbPayee.Size = new System.Drawing.Size(159, 24);
            this.cbbPayee.StyleController = this.layoutControl1;
            this.cbbPayee.TabIndex = 57;
            // 
            // btnEdit
            // 
            this.btnEdit.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnEdit.Appearance.Options.UseFont = true;
            this.btnEdit.Enabled = false;
            this.btnEdit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.ImageOptions.Image")));
            this.btnEdit.Location = new System.Drawing.Point(278, 7);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEdit.MaximumSize = new System.Drawing.Size(0, 60);
            this.btnEdit.MinimumSize = new System.Drawing.Size(0, 60);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(263, 60);
            this.btnEdit.StyleController = this.layoutControl1;
            this.btnEdit.TabIndex = 12;
            this.btnEdit.Tag = "";
            this.btnEdit.Text = "修改";
            this.btnEdit.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this.btnEdit_ShowDropDownControl);
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAdd_Print
            // 
            this.btnAdd_Print.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnAdd_Print.Appearance.Options.UseFont = true;
            this.btnAdd_Print.DropDownControl = this.pmTemplate;
            this.btnAdd_Print.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Print.ImageOptions.Image")));
            this.btnAdd_Print.Location = new System.Drawing.Point(1092, 7);
            this.btnAdd_Print.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAdd_Print.MaximumSize = new System.Drawing.Size(0, 60);
            this.btnAdd_Print.MinimumSize = new System.Drawing.Size(0, 60);
            this.btnAdd_Print.Name = "btnAdd_Print";
            this.btnAdd_Print.Size = new System.Drawing.Size(265, 60);
            this.btnAdd_Print.StyleController = this.layoutControl1;
            this.btnAdd_Print.TabIndex = 11;
            this.btnAdd_Print.Text = "开单并打印";
            this.btnAdd_Print.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this.btnAdd_Print_ShowDropDownControl);
            this.btnAdd_Print.Click += new System.EventHandler(this.btnAdd_Print_Click);
            // 
            // pmTemplate
            // 
            this.pmTemplate.Manager = this.barManager1;
            this.pmTemplate.MenuCaption = "选择模板";
            this.pmTemplate.Name = "pmTemplate";
            this.pmTemplate.ShowCaption = true;
            // 
            // btnAdd_Preview
            // 
            this.btnAdd_Preview.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnAdd_Preview.Appearance.Options.UseFont = true;
            this.btnAdd_Preview.DropDownControl = this.pmTemplate;
            this.btnAdd_Preview.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Preview.ImageOptions.Image")));
            this.btnAdd_Preview.Location = new System.Drawing.Point(821, 7);
            this.btnAdd_Preview.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAdd_Preview.MaximumSize = new System.Drawing.Size(0, 60);
            this.btnAdd_Preview.MinimumSize = new System.Drawing.Size(0, 60);
            this.btnAdd_Preview.Name = "btnAdd_Preview";
            this.btnAdd_Preview.Size = new System.Drawing.Size(263, 60);
            this.btnAdd_Preview.StyleController = this.layoutControl1;
            this.btnAdd_Preview.TabIndex = 10;
            this.btnAdd_Preview.Text = "开单并预览";
            this.btnAdd_Preview.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this.btnAdd_Preview_ShowDropDownControl);
            this.btnAdd_Preview.Click += new System.EventHandler(this.btnAdd_Preview_Click);
            // 
            // btnClean
            // 
            this.btnClean.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnClean.Appearance.Options.UseFont = true;
            this.btnClean.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClean.ImageOptions.Image")));
            this.btnClean.Location = new System.Drawing.Point(7, 7);
            this.btnClean.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClean.MaximumSize = new System.Drawing.Size(0, 60);
            this.btnClean.MinimumSize = new System.Drawing.Size(0, 60);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(263, 60);
            this.btnClean.StyleController = this.layoutControl1;
            this.btnClean.TabIndex = 7;
            this.btnClean.Text = "清空";
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnAdd.Appearance.Options.UseFont = true;
            this.btnAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.ImageOptions.Image")));
            this.btnAdd.Location = new System.Drawing.Point(549, 7);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAdd.MaximumSize = new System.Drawing.Size(0, 60);
            this.btnAdd.MinimumSize = new System.Drawing.Size(0, 60);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(264, 60);
            this.btnAdd.StyleController = this.layoutControl1;
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "开单";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblReceiptNo
            // 
            this.lblReceiptNo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblReceiptNo.Font = new System.Drawing.Font("SimSun", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblReceiptNo.ForeColor = System.Drawing.Color.Red;
            this.lblReceiptNo.Location = new System.Drawing.Point(908, 140);
            this.lblReceiptNo.MaximumSize = new System.Drawing.Size(0, 29);
            this.lblReceiptNo.MinimumSize = new System.Drawing.Size(0, 29);
            this.lblReceiptNo.Name = "lblReceiptNo";
            this.lblReceiptNo.Size = new System.Drawing.Size(159, 29);
            this.lblReceiptNo.TabIndex = 40;
            this.lblReceiptNo.Text = "000001";
            this.lblReceiptNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // deChargeBegin
            // 
            this.deChargeBegin.EditValue = null;
            this.deChargeBegin.Location = new System.Drawing.Point(636, 176);
            this.deChargeBegin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.deChargeBegin.Name = "deChargeBegin";
            this.deChargeBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deChargeBegin.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deChargeBegin.Size = new System.Drawing.Size(159, 24);
            this.deChargeBegin.StyleController = this.layoutControl1;
            this.deChargeBegin.TabIndex = 8;
            // 
            // deChargeEnd
            // 
            this.deChargeEnd.EditValue = null;
            this.deChargeEnd.Location = new System.Drawing.Point(636, 212);
            this.deChargeEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.deChargeEnd.Name = "deChargeEnd";
            this.deChargeEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deChargeEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deChargeEnd.Size = new System.Drawing.Size(159, 24);
            this.deChargeEnd.StyleController = this.layoutControl1;
            this.deChargeEnd.TabIndex = 9;
            // 
            // cbbStatus
            // 
            this.cbbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cbbStatus.Location = new System.Drawing.Point(908, 217);
            this.cbbStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbbStatus.Name = "cbbStatus";
            this.cbbStatus.Properties.Appearance.Font = new System.Drawing.Font("SimSun", 10F);
            this.cbbStatus.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbStatus.Properties.Appearance.Options.UseFont = true;
            this.cbbStatus.Properties.Appearance.Options.UseForeColor = true;
            this.cbbStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbStatus.Size = new System.Drawing.Size(159, 24);
            this.cbbStatus.StyleController = this.layoutControl1;
            this.cbbStatus.TabIndex = 20;
            this.cbbStatus.SelectedIndexChanged += new System.EventHandler(this.cbbStatus_SelectedIndexChanged);
            // 
            // cbbPaytype
            // 
            this.cbbPaytype.EditValue = "";
            this.cbbPaytype.Location = new System.Drawing.Point(908, 253);
            this.cbbPaytype.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbbPaytype.Name = "cbbPaytype";
            this.cbbPaytype.Properties.Appearance.Font = new System.Drawing.Font("SimSun", 10F);
            this.cbbPaytype.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbPaytype.Properties.Appearance.Options.UseFont = true;
            this.cbbPaytype.Properties.Appearance.Options.UseForeColor = true;
            this.cbbPaytype.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbPaytype.Size = new System.Drawing.Size(159, 24);
            this.cbbPaytype.StyleController = this.layoutControl1;
            this.cbbPaytype.TabIndex = 39;
            // 
            // deReceiptDate
            // 
            this.deReceiptDate.EditValue = null;
            this.deReceiptDate.Location = new System.Drawing.Point(908, 181);
            this.deReceiptDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.deReceiptDate.Name = "deReceiptDate";
            this.deReceiptDate.Properties.Appearance.Font = new System.Drawing.Font("SimSun", 10F);
            this.deReceiptDate.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.deReceiptDate.Properties.Appearance.Options.UseFont = true;
            this.deReceiptDate.Properties.Appearance.Options.UseForeColor = true;
            this.deReceiptDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deReceiptDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deReceiptDate.Size = new System.Drawing.Size(159, 24);
            this.deReceiptDate.StyleController = this.layoutControl1;
            this.deReceiptDate.TabIndex = 30;
            // 
            // txtTotal
            // 
            this.txtTotal.EditValue = "0";
            this.txtTotal.Location = new System.Drawing.Point(1180, 140);
            this.txtTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtTotal.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtTotal.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.txtTotal.Properties.Appearance.Options.UseBackColor = true;
            this.txtTotal.Properties.Appearance.Options.UseFont = true;
            this.txtTotal.Properties.Appearance.Options.UseForeColor = true;
            this.txtTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtTotal.Size = new System.Drawing.Size(165, 30);
            this.txtTotal.StyleController = this.layoutControl1;
            this.txtTotal.TabIndex = 52;
            this.txtTotal.TextChanged += new System.EventHandler(this.txtTotal_TextChanged);
            this.txtTotal.Click += new System.EventHandler(this.txtTotal_Click);
            this.txtTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotal_KeyPress);
            // 
            // txtRefund
            // 
            this.txtRefund.EditValue = "0";
            this.txtRefund.Location = new System.Drawing.Point(1180, 224);
            this.txtRefund.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRefund.Name = "txtRefund";
            this.txtRefund.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtRefund.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtRefund.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.txtRefund.Properties.Appearance.Options.UseBackColor = true;
            this.txtRefund.Properties.Appearance.Options.UseFont = true;
            this.txtRefund.Properties.Appearance.Options.UseForeColor = true;
            this.txtRefund.Properties.Appearance.Options.UseTextOptions = true;
            this.txtRefund.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtRefund.Size = new System.Drawing.Size(165, 30);
            this.txtRefund.StyleController = this.layoutControl1;
            this.txtRefund.TabIndex = 52;
            this.txtRefund.TextChanged += new System.EventHandler(this.txtTotal_TextChanged);
            this.txtRefund.Click += new System.EventHandler(this.txtTotal_Click);
            this.txtRefund.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotal_KeyPress);
            // 
            // txtPrepay
            // 
            this.txtPrepay.EditValue = "0";
            this.txtPrepay.Location = new System.Drawing.Point(1180, 182);
            this.txtPrepay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPrepay.Name = "txtPrepay";
            this.txtPrepay.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtPrepay.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtPrepay.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.txtPrepay.Properties.Appearance.Options.UseBackColor = true;
            this.txtPrepay.Properties.Appearance.Options.UseFont = true;
            this.txtPrepay.Properties.Appearance.Options.UseForeColor = true;
            this.txtPrepay.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPrepay.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtPrepay.Size = new System.Drawing.Size(165, 30);
            this.txtPrepay.StyleController = this.layoutControl1;
            this.txtPrepay.TabIndex = 52;
            this.txtPrepay.TextChanged += new System.EventHandler(this.txtTotal_TextChanged);
            this.txtPrepay.Click += new System.EventHandler(this.txtTotal_Click);
            this.txtPrepay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotal_KeyPress);
            // 
            // txtActualTotal
            // 
            this.txtActualTotal.EditValue = "0";
            this.txtActualTotal.Location = new System.Drawing.Point(1180, 266);
            this.txtActualTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtActualTotal.Name = "txtActualTotal";
            this.txtActualTotal.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtActualTotal.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.txtActualTotal.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.txtActualTotal.Properties.Appearance.Options.UseBackColor = true;
            this.txtActualTotal.Properties.Appearance.Options.UseFont = true;
            this.txtActualTotal.Properties.Appearance.Options.UseForeColor = true;
            this.txtActualTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.txtActualTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtActualTotal.Size = new System.Drawing.Size(165, 34);
            this.txtActualTotal.StyleController = this.layoutControl1;
            this.txtActualTotal.TabIndex = 52;
            this.txtActualTotal.Click += new System.EventHandler(this.txtTotal_Click);
            this.txtActualTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotal_KeyPress);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.layoutControlGroup4,
            this.layoutControlGroup5,
            this.layoutControlGroup6});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1364, 933);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.dgvDetail;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 344);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1364, 589);
            this.layoutControlItem2.Text = "收费项目";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("layoutControlGroup2.CaptionImageOptions.Image")));
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem20,
            this.layoutControlItem23,
            this.layoutControlItem12,
            this.itemIsDiffNewOldStudent});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 74);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(546, 270);
            this.layoutControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 6, 12, 12);
            this.layoutControlGroup2.Text = "学生信息";
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem16.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem16.Control = this.cbbGrade;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(516, 36);
            this.layoutControlItem16.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem16.Text = "班级信息";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(64, 18);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.txtStudentPhone;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(516, 36);
            this.layoutControlItem17.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem17.Text = "联系方式";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(64, 18);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.txtStudentAddress;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 108);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(516, 36);
            this.layoutControlItem20.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem20.Text = "通讯地址";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(64, 18);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem23.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem23.Control = this.cbbItemMain;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem23.MinSize = new System.Drawing.Size(145, 34);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(298, 44);
            this.layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem23.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem23.Text = "收费方案";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem23.DoubleClick += new System.EventHandler(this.itemItem_DoubleClick);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.cbbStudentName;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 36);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.OptionsToolTip.IconToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            this.layoutControlItem12.OptionsToolTip.ToolTip = "根据班级信息筛选出来";
            this.layoutControlItem12.OptionsToolTip.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            this.layoutControlItem12.Size = new System.Drawing.Size(516, 36);
            this.layoutControlItem12.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem12.Text = "学生姓名";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(64, 18);
            // 
            // itemIsDiffNewOldStudent
            // 
            this.itemIsDiffNewOldStudent.Control = this.chkDiffNewOldStudent;
            this.itemIsDiffNewOldStudent.Location = new System.Drawing.Point(298, 144);
            this.itemIsDiffNewOldStudent.Name = "itemIsDiffNewOldStudent";
            this.itemIsDiffNewOldStudent.Size = new System.Drawing.Size(218, 44);
            this.itemIsDiffNewOldStudent.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 0, 4, 4);
            this.itemIsDiffNewOldStudent.Text = "新生老生";
            this.itemIsDiffNewOldStudent.TextSize = new System.Drawing.Size(0, 0);
            this.itemIsDiffNewOldStudent.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("layoutControlGroup3.CaptionImageOptions.Image")));
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem21,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem22,
            this.layoutControlItem9});
            this.layoutControlGroup3.Location = new System.Drawing.Point(546, 74);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(272, 270);
            this.layoutControlGroup3.Spacing = new DevExpress.XtraLayout.Utils.Padding(6, 6, 12, 12);
            this.layoutControlGroup3.Text = "收费退费";
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.cbbTerm;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(238, 36);
            this.layoutControlItem21.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem21.Text = "收费学期";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(64, 18);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.deChargeBegin;
            this.layoutControlItem10.CustomizationFormText = "收费起";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 36);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(238, 36);
            this.layoutControlItem10.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem10.Text = "收费起始";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(64, 18);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.deChargeEnd;
            this.layoutControlItem11.CustomizationFormText = "收费止";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(238, 36);
            this.layoutControlItem11.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem11.Text = "收费结束";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(64, 18);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.txtAbsencePrice;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 108);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(238, 40);
            this.layoutControlItem22.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem22.Text = "缺勤退价";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(64, 18);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.txtAbsenceDays;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 148);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(238, 40);
            this.layoutControlItem9.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem9.Text = "缺勤天数";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(64, 18);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("layoutControlGroup4.CaptionImageOptions.Image")));
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemReceiptNo,
            this.itemReceiptDate,
            this.itemStatus,
            this.itemPaytype,
            this.layoutControlItem13});
            this.layoutControlGroup4.Location = new System.Drawing.Point(818, 74);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(272, 270);
            this.layoutControlGroup4.Spacing = new DevExpress.XtraLayout.Utils.Padding(6, 6, 12, 12);
            this.layoutControlGroup4.Text = "单据信息";
            // 
            // itemReceiptNo
            // 
            this.itemReceiptNo.Control = this.lblReceiptNo;
            this.itemReceiptNo.CustomizationFormText = "单据编号";
            this.itemReceiptNo.Location = new System.Drawing.Point(0, 0);
            this.itemReceiptNo.Name = "itemReceiptNo";
            this.itemReceiptNo.Size = new System.Drawing.Size(238, 41);
            this.itemReceiptNo.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.itemReceiptNo.Text = "单据编号";
            this.itemReceiptNo.TextSize = new System.Drawing.Size(64, 18);
            this.itemReceiptNo.DoubleClick += new System.EventHandler(this.itemReceiptNo_DoubleClick);
            // 
            // itemReceiptDate
            // 
            this.itemReceiptDate.Control = this.deReceiptDate;
            this.itemReceiptDate.CustomizationFormText = "开单日期";
            this.itemReceiptDate.Location = new System.Drawing.Point(0, 41);
            this.itemReceiptDate.Name = "itemReceiptDate";
            this.itemReceiptDate.Size = new System.Drawing.Size(238, 36);
            this.itemReceiptDate.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.itemReceiptDate.Text = "开单日期";
            this.itemReceiptDate.TextSize = new System.Drawing.Size(64, 18);
            this.itemReceiptDate.DoubleClick += new System.EventHandler(this.itemReceiptDate_DoubleClick);
            // 
            // itemStatus
            // 
            this.itemStatus.Control = this.cbbStatus;
            this.itemStatus.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.itemStatus.CustomizationFormText = "单据状态";
            this.itemStatus.Location = new System.Drawing.Point(0, 77);
            this.itemStatus.Name = "itemStatus";
            this.itemStatus.Size = new System.Drawing.Size(238, 36);
            this.itemStatus.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.itemStatus.Text = "单据状态";
            this.itemStatus.TextSize = new System.Drawing.Size(64, 18);
            // 
            // itemPaytype
            // 
            this.itemPaytype.Control = this.cbbPaytype;
            this.itemPaytype.CustomizationFormText = "收款方式";
            this.itemPaytype.Location = new System.Drawing.Point(0, 113);
            this.itemPaytype.Name = "itemPaytype";
            this.itemPaytype.Size = new System.Drawing.Size(238, 36);
            this.itemPaytype.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.itemPaytype.Text = "收款方式";
            this.itemPaytype.TextSize = new System.Drawing.Size(64, 18);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.cbbPayee;
            this.layoutControlItem13.CustomizationFormText = "收款人员";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 149);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(238, 39);
            this.layoutControlItem13.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem13.Text = "收款人员";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(64, 18);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("layoutControlGroup5.CaptionImageOptions.Image")));
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14,
            this.layoutControlItem18,
            this.layoutControlItem6,
            this.layoutControlItem19});
            this.layoutControlGroup5.Location = new System.Drawing.Point(1090, 74);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(274, 270);
            this.layoutControlGroup5.Spacing = new DevExpress.XtraLayout.Utils.Padding(6, 2, 12, 12);
            this.layoutControlGroup5.Text = "金额计算";
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem14.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem14.Control = this.txtTotal;
            this.layoutControlItem14.CustomizationFormText = "合计";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(244, 42);
            this.layoutControlItem14.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem14.Text = "合计金额";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(64, 18);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem18.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem18.Control = this.txtPrepay;
            this.layoutControlItem18.CustomizationFormText = "订金金额";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(244, 42);
            this.layoutControlItem18.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem18.Text = "订金金额";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(64, 18);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem6.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem6.Control = this.txtRefund;
            this.layoutControlItem6.CustomizationFormText = "退费";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(244, 42);
            this.layoutControlItem6.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem6.Text = "退费金额";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(64, 18);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem19.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem19.Control = this.txtActualTotal;
            this.layoutControlItem19.CustomizationFormText = "实收";
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 126);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(244, 62);
            this.layoutControlItem19.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem19.Text = "实收金额";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(64, 18);
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem7,
            this.layoutControlItem8});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup6.Size = new System.Drawing.Size(1364, 74);
            this.layoutControlGroup6.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.btnClean;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 46);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(100, 46);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(271, 68);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem4.Text = "清空";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(271, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(117, 50);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(271, 68);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem1.Text = "修改";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnAdd;
            this.layoutControlItem3.Location = new System.Drawing.Point(542, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(94, 50);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(272, 68);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem3.Text = "开单";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.btnAdd_Preview;
            this.layoutControlItem7.Location = new System.Drawing.Point(814, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(271, 68);
            this.layoutControlItem7.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem7.Text = "开单并预览";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.btnAdd_Print;
            this.layoutControlItem8.Location = new System.Drawing.Point(1085, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(273, 68);
            this.layoutControlItem8.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem8.Text = "开单并打印";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // pmHead
            // 
            this.pmHead.Manager = this.barManager1;
            this.pmHead.Name = "pmHead";
            // 
            // FrmEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1384, 955);
            this.ControlBox = false;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmEdit";
            this.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.Text = "新开单据";
            this.Load += new System.EventHandler(this.FrmEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkDiffNewOldStudent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbStudentName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbItemMain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStudentAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStudentPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbGrade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbsencePrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbsenceDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbTerm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPayee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deChargeBegin.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deChargeBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deChargeEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deChargeEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPaytype.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deReceiptDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deReceiptDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefund.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrepay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActualTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemIsDiffNewOldStudent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemReceiptNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemReceiptDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemPaytype)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmHead)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Timer timerReceiptDate;
        private DevExpress.XtraBars.PopupMenu pmTemplate;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.DropDownButton btnAdd_Print;
        private DevExpress.XtraEditors.DropDownButton btnAdd_Preview;
        private DevExpress.XtraEditors.SimpleButton btnClean;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem itemReceiptNo;
        private DevExpress.XtraEditors.DateEdit deChargeBegin;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.DateEdit deChargeEnd;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem itemStatus;

        private DevExpress.XtraEditors.CheckedComboBoxEdit cbbPaytype;
        private DevExpress.XtraEditors.DateEdit deReceiptDate;
        private DevExpress.XtraEditors.TextEdit txtTotal;

        private DevExpress.XtraLayout.LayoutControlItem itemPaytype;
        private DevExpress.XtraLayout.LayoutControlItem itemReceiptDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.TextEdit txtRefund;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.TextEdit txtPrepay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.TextEdit txtActualTotal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.ComboBoxEdit cbbPayee;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.ComboBoxEdit cbbTerm;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.TextEdit txtAbsencePrice;
        private DevExpress.XtraEditors.TextEdit txtAbsenceDays;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        public System.Windows.Forms.Label lblReceiptNo;
        private System.Windows.Forms.DataGridView dgvDetail;
        private DevExpress.XtraEditors.ComboBoxEdit cbbGrade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        public DevExpress.XtraEditors.DropDownButton btnEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraEditors.ComboBoxEdit cbbItemMain;
        private DevExpress.XtraEditors.TextEdit txtStudentAddress;
        private DevExpress.XtraEditors.TextEdit txtStudentPhone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        public DevExpress.XtraEditors.ComboBoxEdit cbbStatus;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barBtnCleanSelected;
        private DevExpress.XtraBars.BarButtonItem barBtnCleanAll;
        private DevExpress.XtraBars.PopupMenu pmHead;
        private DevExpress.XtraEditors.GridLookUpEdit cbbStudentName;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.CheckEdit chkDiffNewOldStudent;
        private DevExpress.XtraLayout.LayoutControlItem itemIsDiffNewOldStudent;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
    }
}
