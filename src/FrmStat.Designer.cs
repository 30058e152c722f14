namespace Avatar
{
    partial class FrmStat
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStat));
            this.gvStat_ReceiptDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcStat_Receipt = new DevExpress.XtraGrid.GridControl();
            this.gvStat_ReceiptMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.chkPayee = new DevExpress.XtraEditors.CheckEdit();
            this.chkPaytype = new DevExpress.XtraEditors.CheckEdit();
            this.chkTerm = new DevExpress.XtraEditors.CheckEdit();
            this.chkStatus = new DevExpress.XtraEditors.CheckEdit();
            this.chkEndDate = new DevExpress.XtraEditors.CheckEdit();
            this.chkBeginDate = new DevExpress.XtraEditors.CheckEdit();
            this.cbbPaytype = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.btnExportSale = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportReceiptDetail = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportReceiptMain = new DevExpress.XtraEditors.SimpleButton();
            this.deEndDate = new DevExpress.XtraEditors.DateEdit();
            this.cbbPayee = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnStat = new DevExpress.XtraEditors.SimpleButton();
            this.cbbStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbbTerm = new DevExpress.XtraEditors.ComboBoxEdit();
            this.deBeginDate = new DevExpress.XtraEditors.DateEdit();
            this.gcStat_Detail = new DevExpress.XtraGrid.GridControl();
            this.gvStat_Detail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcStat_Sale = new DevExpress.XtraGrid.GridControl();
            this.gvStat_Sale = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpDetail = new DevExpress.XtraLayout.TabbedControlGroup();
            this.grpSale = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpReceipt = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barBtnExpand = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnRestoreLayout = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gvStat_ReceiptDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStat_Receipt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStat_ReceiptMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPayee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPaytype.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTerm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBeginDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPaytype.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPayee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbTerm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBeginDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBeginDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStat_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStat_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStat_Sale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStat_Sale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpReceipt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // gvStat_ReceiptDetail
            // 
            this.gvStat_ReceiptDetail.DetailHeight = 331;
            this.gvStat_ReceiptDetail.GridControl = this.gcStat_Receipt;
            this.gvStat_ReceiptDetail.Name = "gvStat_ReceiptDetail";
            this.gvStat_ReceiptDetail.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvStat_ReceiptDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gcStat_Receipt
            // 
            this.gcStat_Receipt.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridLevelNode1.LevelTemplate = this.gvStat_ReceiptDetail;
            gridLevelNode1.RelationName = "单据明细";
            this.gcStat_Receipt.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gcStat_Receipt.Location = new System.Drawing.Point(24, 151);
            this.gcStat_Receipt.MainView = this.gvStat_ReceiptMain;
            this.gcStat_Receipt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcStat_Receipt.Name = "gcStat_Receipt";
            this.gcStat_Receipt.Size = new System.Drawing.Size(1379, 278);
            this.gcStat_Receipt.TabIndex = 40;
            this.gcStat_Receipt.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStat_ReceiptMain,
            this.gvStat_ReceiptDetail});
            this.gcStat_Receipt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gcStat_Receipt_MouseUp);
            // 
            // gvStat_ReceiptMain
            // 
            this.gvStat_ReceiptMain.DetailHeight = 331;
            this.gvStat_ReceiptMain.GridControl = this.gcStat_Receipt;
            this.gvStat_ReceiptMain.Name = "gvStat_ReceiptMain";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.chkPayee);
            this.layoutControl1.Controls.Add(this.chkPaytype);
            this.layoutControl1.Controls.Add(this.chkTerm);
            this.layoutControl1.Controls.Add(this.chkStatus);
            this.layoutControl1.Controls.Add(this.chkEndDate);
            this.layoutControl1.Controls.Add(this.chkBeginDate);
            this.layoutControl1.Controls.Add(this.cbbPaytype);
            this.layoutControl1.Controls.Add(this.btnExportSale);
            this.layoutControl1.Controls.Add(this.btnExportReceiptDetail);
            this.layoutControl1.Controls.Add(this.btnExportReceiptMain);
            this.layoutControl1.Controls.Add(this.deEndDate);
            this.layoutControl1.Controls.Add(this.cbbPayee);
            this.layoutControl1.Controls.Add(this.btnStat);
            this.layoutControl1.Controls.Add(this.cbbStatus);
            this.layoutControl1.Controls.Add(this.cbbTerm);
            this.layoutControl1.Controls.Add(this.deBeginDate);
            this.layoutControl1.Controls.Add(this.gcStat_Receipt);
            this.layoutControl1.Controls.Add(this.gcStat_Detail);
            this.layoutControl1.Controls.Add(this.gcStat_Sale);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(419, 412, 813, 501);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1428, 454);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // chkPayee
            // 
            this.chkPayee.Location = new System.Drawing.Point(646, 60);
            this.chkPayee.Name = "chkPayee";
            this.chkPayee.Properties.Caption = "收款人员";
            this.chkPayee.Size = new System.Drawing.Size(107, 21);
            this.chkPayee.StyleController = this.layoutControl1;
            this.chkPayee.TabIndex = 66;
            this.chkPayee.CheckedChanged += new System.EventHandler(this.chkPayee_CheckedChanged);
            // 
            // chkPaytype
            // 
            this.chkPaytype.Location = new System.Drawing.Point(646, 26);
            this.chkPaytype.Name = "chkPaytype";
            this.chkPaytype.Properties.Caption = "收款方式";
            this.chkPaytype.Size = new System.Drawing.Size(107, 21);
            this.chkPaytype.StyleController = this.layoutControl1;
            this.chkPaytype.TabIndex = 65;
            this.chkPaytype.CheckedChanged += new System.EventHandler(this.chkPaytype_CheckedChanged);
            // 
            // chkTerm
            // 
            this.chkTerm.Location = new System.Drawing.Point(329, 60);
            this.chkTerm.Name = "chkTerm";
            this.chkTerm.Properties.Caption = "收费学期";
            this.chkTerm.Size = new System.Drawing.Size(107, 21);
            this.chkTerm.StyleController = this.layoutControl1;
            this.chkTerm.TabIndex = 64;
            this.chkTerm.CheckedChanged += new System.EventHandler(this.chkTerm_CheckedChanged);
            // 
            // chkStatus
            // 
            this.chkStatus.Location = new System.Drawing.Point(329, 26);
            this.chkStatus.Name = "chkStatus";
            this.chkStatus.Properties.Caption = "单据状态";
            this.chkStatus.Size = new System.Drawing.Size(107, 21);
            this.chkStatus.StyleController = this.layoutControl1;
            this.chkStatus.TabIndex = 63;
            this.chkStatus.CheckedChanged += new System.EventHandler(this.chkStatus_CheckedChanged);
            // 
            // chkEndDate
            // 
            this.chkEndDate.Location = new System.Drawing.Point(26, 60);
            this.chkEndDate.Name = "chkEndDate";
            this.chkEndDate.Properties.Caption = "结束日期";
            this.chkEndDate.Size = new System.Drawing.Size(104, 21);
            this.chkEndDate.StyleController = this.layoutControl1;
            this.chkEndDate.TabIndex = 62;
            this.chkEndDate.CheckedChanged += new System.EventHandler(this.chkEndDate_CheckedChanged);
            // 
            // chkBeginDate
            // 
            this.chkBeginDate.Location = new System.Drawing.Point(26, 26);
            this.chkBeginDate.Name = "chkBeginDate";
            this.chkBeginDate.Properties.Caption = "开单日期";
            this.chkBeginDate.Size = new System.Drawing.Size(104, 21);
            this.chkBeginDate.StyleController = this.layoutControl1;
            this.chkBeginDate.TabIndex = 61;
            this.chkBeginDate.CheckedChanged += new System.EventHandler(this.chkBeginDate_CheckedChanged);
            // 
            // cbbPaytype
            // 
            this.cbbPaytype.Location = new System.Drawing.Point(761, 26);
            this.cbbPaytype.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbbPaytype.Name = "cbbPaytype";
            this.cbbPaytype.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10F);
            this.cbbPaytype.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbPaytype.Properties.Appearance.Options.UseFont = true;
            this.cbbPaytype.Properties.Appearance.Options.UseForeColor = true;
            this.cbbPaytype.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbPaytype.Size = new System.Drawing.Size(363, 24);
            this.cbbPaytype.StyleController = this.layoutControl1;
            this.cbbPaytype.TabIndex = 60;
            // 
            // btnExportSale
            // 
            this.btnExportSale.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExportSale.ImageOptions.Image")));
            this.btnExportSale.Location = new System.Drawing.Point(1269, 58);
            this.btnExportSale.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnExportSale.MaximumSize = new System.Drawing.Size(135, 30);
            this.btnExportSale.MinimumSize = new System.Drawing.Size(135, 30);
            this.btnExportSale.Name = "btnExportSale";
            this.btnExportSale.Size = new System.Drawing.Size(135, 30);
            this.btnExportSale.StyleController = this.layoutControl1;
            this.btnExportSale.TabIndex = 43;
            this.btnExportSale.Text = "导出汇总";
            this.btnExportSale.Click += new System.EventHandler(this.btnExportSale_Click);
            // 
            // btnExportReceiptDetail
            // 
            this.btnExportReceiptDetail.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExportReceiptDetail.ImageOptions.Image")));
            this.btnExportReceiptDetail.Location = new System.Drawing.Point(1269, 24);
            this.btnExportReceiptDetail.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnExportReceiptDetail.MaximumSize = new System.Drawing.Size(135, 30);
            this.btnExportReceiptDetail.MinimumSize = new System.Drawing.Size(135, 30);
            this.btnExportReceiptDetail.Name = "btnExportReceiptDetail";
            this.btnExportReceiptDetail.Size = new System.Drawing.Size(135, 30);
            this.btnExportReceiptDetail.StyleController = this.layoutControl1;
            this.btnExportReceiptDetail.TabIndex = 42;
            this.btnExportReceiptDetail.Text = "导出明细";
            this.btnExportReceiptDetail.Click += new System.EventHandler(this.btnExportReceiptDetail_Click);
            // 
            // btnExportReceiptMain
            // 
            this.btnExportReceiptMain.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExportReceiptMain.ImageOptions.Image")));
            this.btnExportReceiptMain.Location = new System.Drawing.Point(1130, 58);
            this.btnExportReceiptMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnExportReceiptMain.MaximumSize = new System.Drawing.Size(135, 30);
            this.btnExportReceiptMain.MinimumSize = new System.Drawing.Size(135, 30);
            this.btnExportReceiptMain.Name = "btnExportReceiptMain";
            this.btnExportReceiptMain.Size = new System.Drawing.Size(135, 30);
            this.btnExportReceiptMain.StyleController = this.layoutControl1;
            this.btnExportReceiptMain.TabIndex = 41;
            this.btnExportReceiptMain.Text = "导出主记录";
            this.btnExportReceiptMain.Click += new System.EventHandler(this.btnExportReceiptMain_Click);
            // 
            // deEndDate
            // 
            this.deEndDate.EditValue = null;
            this.deEndDate.Enabled = false;
            this.deEndDate.Location = new System.Drawing.Point(138, 60);
            this.deEndDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.deEndDate.Name = "deEndDate";
            this.deEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deEndDate.Size = new System.Drawing.Size(174, 24);
            this.deEndDate.StyleController = this.layoutControl1;
            this.deEndDate.TabIndex = 34;
            // 
            // cbbPayee
            // 
            this.cbbPayee.Enabled = false;
            this.cbbPayee.Location = new System.Drawing.Point(761, 60);
            this.cbbPayee.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbbPayee.Name = "cbbPayee";
            this.cbbPayee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbPayee.Size = new System.Drawing.Size(363, 24);
            this.cbbPayee.StyleController = this.layoutControl1;
            this.cbbPayee.TabIndex = 29;
            // 
            // btnStat
            // 
            this.btnStat.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnStat.ImageOptions.Image")));
            this.btnStat.Location = new System.Drawing.Point(1130, 24);
            this.btnStat.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnStat.MaximumSize = new System.Drawing.Size(135, 30);
            this.btnStat.MinimumSize = new System.Drawing.Size(135, 30);
            this.btnStat.Name = "btnStat";
            this.btnStat.Size = new System.Drawing.Size(135, 30);
            this.btnStat.StyleController = this.layoutControl1;
            this.btnStat.TabIndex = 24;
            this.btnStat.Text = "统计";
            this.btnStat.Click += new System.EventHandler(this.btnStat_Click);
            // 
            // cbbStatus
            // 
            this.cbbStatus.Enabled = false;
            this.cbbStatus.Location = new System.Drawing.Point(444, 26);
            this.cbbStatus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbbStatus.Name = "cbbStatus";
            this.cbbStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbStatus.Size = new System.Drawing.Size(185, 24);
            this.cbbStatus.StyleController = this.layoutControl1;
            this.cbbStatus.TabIndex = 22;
            // 
            // cbbTerm
            // 
            this.cbbTerm.Enabled = false;
            this.cbbTerm.Location = new System.Drawing.Point(444, 60);
            this.cbbTerm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbbTerm.Name = "cbbTerm";
            this.cbbTerm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbTerm.Size = new System.Drawing.Size(185, 24);
            this.cbbTerm.StyleController = this.layoutControl1;
            this.cbbTerm.TabIndex = 15;
            // 
            // deBeginDate
            // 
            this.deBeginDate.EditValue = null;
            this.deBeginDate.Enabled = false;
            this.deBeginDate.Location = new System.Drawing.Point(138, 26);
            this.deBeginDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.deBeginDate.Name = "deBeginDate";
            this.deBeginDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deBeginDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deBeginDate.Size = new System.Drawing.Size(174, 24);
            this.deBeginDate.StyleController = this.layoutControl1;
            this.deBeginDate.TabIndex = 4;
            // 
            // gcStat_Detail
            // 
            this.gcStat_Detail.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcStat_Detail.Location = new System.Drawing.Point(24, 151);
            this.gcStat_Detail.MainView = this.gvStat_Detail;
            this.gcStat_Detail.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcStat_Detail.Name = "gcStat_Detail";
            this.gcStat_Detail.Size = new System.Drawing.Size(1379, 278);
            this.gcStat_Detail.TabIndex = 36;
            this.gcStat_Detail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStat_Detail});
            this.gcStat_Detail.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gcStat_Detail_MouseUp);
            // 
            // gvStat_Detail
            // 
            this.gvStat_Detail.DetailHeight = 331;
            this.gvStat_Detail.GridControl = this.gcStat_Detail;
            this.gvStat_Detail.Name = "gvStat_Detail";
            // 
            // gcStat_Sale
            // 
            this.gcStat_Sale.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcStat_Sale.Location = new System.Drawing.Point(24, 151);
            this.gcStat_Sale.MainView = this.gvStat_Sale;
            this.gcStat_Sale.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcStat_Sale.Name = "gcStat_Sale";
            this.gcStat_Sale.Size = new System.Drawing.Size(1379, 278);
            this.gcStat_Sale.TabIndex = 38;
            this.gcStat_Sale.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStat_Sale});
            this.gcStat_Sale.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gcStat_Sale_MouseUp);
            // 
            // gvStat_Sale
            // 
            this.gvStat_Sale.DetailHeight = 331;
            this.gvStat_Sale.GridControl = this.gcStat_Sale;
            this.gvStat_Sale.Name = "gvStat_Sale";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.grpDetail});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1428, 454);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem19,
            this.layoutControlItem12,
            this.layoutControlItem5,
            this.layoutControlItem15,
            this.layoutControlItem21,
            this.layoutControlItem14,
            this.layoutControlItem13,
            this.layoutControlItem10,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem20,
            this.layoutControlItem22,
            this.layoutControlItem23});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(1408, 99);
            this.layoutControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 9);
            this.layoutControlGroup2.Text = "筛选";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.deBeginDate;
            this.layoutControlItem1.Location = new System.Drawing.Point(112, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(182, 34);
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem1.Text = "开单日期2";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.deEndDate;
            this.layoutControlItem2.Location = new System.Drawing.Point(112, 34);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(182, 34);
            this.layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem2.Text = "结束日期2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.cbbStatus;
            this.layoutControlItem19.Location = new System.Drawing.Point(418, 0);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(193, 34);
            this.layoutControlItem19.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem19.Text = "单据状态2";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.cbbTerm;
            this.layoutControlItem12.Location = new System.Drawing.Point(418, 34);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(193, 34);
            this.layoutControlItem12.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem12.Text = "收费学期2";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cbbPaytype;
            this.layoutControlItem5.Location = new System.Drawing.Point(735, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(371, 34);
            this.layoutControlItem5.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem5.Text = "收款方式2";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.cbbPayee;
            this.layoutControlItem15.Location = new System.Drawing.Point(735, 34);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(371, 34);
            this.layoutControlItem15.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem15.Text = "收款人员2";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.btnStat;
            this.layoutControlItem21.Location = new System.Drawing.Point(1106, 0);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(139, 34);
            this.layoutControlItem21.Text = "统计";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.btnExportReceiptMain;
            this.layoutControlItem14.Location = new System.Drawing.Point(1106, 34);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(139, 34);
            this.layoutControlItem14.Text = "导出主记录";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.btnExportReceiptDetail;
            this.layoutControlItem13.Location = new System.Drawing.Point(1245, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(139, 34);
            this.layoutControlItem13.Text = "导出明细";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.btnExportSale;
            this.layoutControlItem10.Location = new System.Drawing.Point(1245, 34);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(139, 34);
            this.layoutControlItem10.Text = "导出汇总";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.chkBeginDate;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(112, 28);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(112, 28);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(112, 34);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem16.Text = "开单日期1";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.chkEndDate;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 34);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(112, 28);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(112, 28);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(112, 34);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem17.Text = "结束日期1";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.chkStatus;
            this.layoutControlItem18.Location = new System.Drawing.Point(294, 0);
            this.layoutControlItem18.MaxSize = new System.Drawing.Size(124, 28);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(124, 28);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(124, 34);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.Spacing = new DevExpress.XtraLayout.Utils.Padding(11, 2, 2, 2);
            this.layoutControlItem18.Text = "单据状态1";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.chkTerm;
            this.layoutControlItem20.Location = new System.Drawing.Point(294, 34);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(124, 28);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(124, 28);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(124, 34);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.Spacing = new DevExpress.XtraLayout.Utils.Padding(11, 2, 2, 2);
            this.layoutControlItem20.Text = "收费学期1";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.chkPaytype;
            this.layoutControlItem22.Location = new System.Drawing.Point(611, 0);
            this.layoutControlItem22.MaxSize = new System.Drawing.Size(124, 28);
            this.layoutControlItem22.MinSize = new System.Drawing.Size(124, 28);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(124, 34);
            this.layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem22.Spacing = new DevExpress.XtraLayout.Utils.Padding(11, 2, 2, 2);
            this.layoutControlItem22.Text = "收款方式1";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.chkPayee;
            this.layoutControlItem23.Location = new System.Drawing.Point(611, 34);
            this.layoutControlItem23.MaxSize = new System.Drawing.Size(124, 28);
            this.layoutControlItem23.MinSize = new System.Drawing.Size(124, 28);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(124, 34);
            this.layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem23.Spacing = new DevExpress.XtraLayout.Utils.Padding(11, 2, 2, 2);
            this.layoutControlItem23.Text = "收款人员1";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // grpDetail
            // 
            this.grpDetail.CustomizationFormText = "明细";
            this.grpDetail.Location = new System.Drawing.Point(0, 99);
            this.grpDetail.Name = "grpDetail";
            this.grpDetail.SelectedTabPage = this.grpSale;
            this.grpDetail.SelectedTabPageIndex = 2;
            this.grpDetail.Size = new System.Drawing.Size(1408, 335);
            this.grpDetail.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.grpReceipt,
            this.layoutControlGroup7,
            this.grpSale});
            this.grpDetail.Text = "明细";
            // 
            // grpSale
            // 
            this.grpSale.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("grpSale.CaptionImageOptions.Image")));
            this.grpSale.CustomizationFormText = "汇总";
            this.grpSale.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem27});
            this.grpSale.Location = new System.Drawing.Point(0, 0);
            this.grpSale.Name = "grpSale";
            this.grpSale.Size = new System.Drawing.Size(1383, 282);
            this.grpSale.Text = "汇总";
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.gcStat_Sale;
            this.layoutControlItem27.CustomizationFormText = "layoutControlItem27";
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(1383, 282);
            this.layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem27.TextVisible = false;
            // 
            // grpReceipt
            // 
            this.grpReceipt.AppearanceGroup.Image = ((System.Drawing.Image)(resources.GetObject("grpReceipt.AppearanceGroup.Image")));
            this.grpReceipt.AppearanceGroup.Options.UseImage = true;
            this.grpReceipt.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("grpReceipt.CaptionImageOptions.Image")));
            this.grpReceipt.CustomizationFormText = "主记录";
            this.grpReceipt.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8});
            this.grpReceipt.Location = new System.Drawing.Point(0, 0);
            this.grpReceipt.Name = "grpReceipt";
            this.grpReceipt.Size = new System.Drawing.Size(1383, 282);
            this.grpReceipt.Text = "主记录";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.gcStat_Receipt;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem25";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(1383, 282);
            this.layoutControlItem8.Text = "layoutControlItem25";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("layoutControlGroup7.CaptionImageOptions.Image")));
            this.layoutControlGroup7.CustomizationFormText = "明细";
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem26});
            this.layoutControlGroup7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.Size = new System.Drawing.Size(1383, 282);
            this.layoutControlGroup7.Text = "明细";
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.gcStat_Detail;
            this.layoutControlItem26.CustomizationFormText = "layoutControlItem26";
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(1383, 282);
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextVisible = false;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnExpand,
            this.barBtnRestoreLayout});
            this.barManager1.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1428, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 454);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1428, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 454);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1428, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 454);
            // 
            // barBtnExpand
            // 
            this.barBtnExpand.Caption = "展开全部节点";
            this.barBtnExpand.Id = 0;
            this.barBtnExpand.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnExpand.ImageOptions.Image")));
            this.barBtnExpand.Name = "barBtnExpand";
            // 
            // barBtnRestoreLayout
            // 
            this.barBtnRestoreLayout.Caption = "恢复默认显示格式";
            this.barBtnRestoreLayout.Id = 1;
            this.barBtnRestoreLayout.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnRestoreLayout.ImageOptions.Image")));
            this.barBtnRestoreLayout.Name = "barBtnRestoreLayout";
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnExpand),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRestoreLayout)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // FrmStat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1428, 454);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FrmStat";
            this.Text = "单据统计";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmStat_FormClosing);
            this.Load += new System.EventHandler(this.FrmStat_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvStat_ReceiptDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStat_Receipt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStat_ReceiptMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkPayee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPaytype.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTerm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBeginDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPaytype.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPayee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbTerm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBeginDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBeginDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStat_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStat_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStat_Sale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStat_Sale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpReceipt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.DateEdit deBeginDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.ComboBoxEdit cbbTerm;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.ComboBoxEdit cbbStatus;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.SimpleButton btnStat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.ComboBoxEdit cbbPayee;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.DateEdit deEndDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.GridControl gcStat_Receipt;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStat_ReceiptDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStat_ReceiptMain;
        private DevExpress.XtraGrid.GridControl gcStat_Detail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStat_Detail;
        private DevExpress.XtraGrid.GridControl gcStat_Sale;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStat_Sale;
        private DevExpress.XtraLayout.TabbedControlGroup grpDetail;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlGroup grpReceipt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlGroup grpSale;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraEditors.SimpleButton btnExportSale;
        private DevExpress.XtraEditors.SimpleButton btnExportReceiptDetail;
        private DevExpress.XtraEditors.SimpleButton btnExportReceiptMain;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbbPaytype;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.CheckEdit chkPayee;
        private DevExpress.XtraEditors.CheckEdit chkPaytype;
        private DevExpress.XtraEditors.CheckEdit chkTerm;
        private DevExpress.XtraEditors.CheckEdit chkStatus;
        private DevExpress.XtraEditors.CheckEdit chkEndDate;
        private DevExpress.XtraEditors.CheckEdit chkBeginDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barBtnExpand;
        private DevExpress.XtraBars.BarButtonItem barBtnRestoreLayout;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
    }
}
