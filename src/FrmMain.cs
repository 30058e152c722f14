/*
 * Hosts every screen as an MDI child of one main window and opens each screen from its menu item.
 * ShowChild brings forward a screen that is already open and creates it only when none is, so each
 * screen type normally has one window. On load the record list and the receipt editor are both
 * opened, and ChangeActiveTab later switches between those two through their Instance fields.
 */
using System;
using System.Windows.Forms;

namespace Avatar
{
    /// <summary>
    /// 主界面：MDI 父窗体
    /// </summary>
    public class FrmMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Points at the most recently constructed main window; the screens open themselves in it
        /// through MdiParent = FrmMain.Instance.
        /// </summary>
        public static FrmMain Instance;

        private MenuStrip menuMain;
        private ToolStripMenuItem mnuEdit;
        private ToolStripMenuItem mnuList;
        private ToolStripMenuItem mnuBatchCreate;
        private ToolStripMenuItem mnuItem;
        private ToolStripMenuItem mnuStat;

        /// <summary>
        /// 构造
        /// </summary>
        public FrmMain()
        {
            // Set before the controls are built, so a second FrmMain would replace the first as
            // the host of new screens.
            Instance = this;
            InitializeComponent();
        }

        /// <summary>
        /// 窗体载入：打开 新增单据 和 开单记录，其他界面通过 FrmEdit.Instance 和 FrmList.Instance 访问它们
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // The editor is opened second, so it ends up as the active window.
            ShowChild<FrmList>();
            ShowChild<FrmEdit>();
        }

        /// <summary>
        /// 打开界面；已打开时切换到前面
        /// </summary>
        public T ShowChild<T>() where T : Form, new()
        {
            foreach (Form child in MdiChildren)
            {
                // The is test also matches subclasses of T, and a disposed child is passed over so
                // a closed screen is created again.
                if (child is T && !child.IsDisposed)
                {
                    child.Activate();
                    return (T)child;
                }
            }
            // The new() constraint is what lets a screen be created here without arguments.
            T frm = new T();
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
            return frm;
        }

        /// <summary>
        /// 编辑单据时切换到 新增单据，结束编辑时回到 开单记录
        /// </summary>
        public void ChangeActiveTab(bool isEdit)
        {
            // Both screens are opened on load; if either has been closed, its Instance may no
            // longer point at a usable window.
            if (isEdit) FrmEdit.Instance.Activate(); else FrmList.Instance.Activate();
        }

        private void mnuEdit_Click(object sender, EventArgs e)
        {
            ShowChild<FrmEdit>();
        }
        private void mnuList_Click(object sender, EventArgs e)
        {
            ShowChild<FrmList>();
        }
        private void mnuBatchCreate_Click(object sender, EventArgs e)
        {
            ShowChild<FrmBatchCreate>();
        }
        private void mnuItem_Click(object sender, EventArgs e)
        {
            ShowChild<FrmItem>();
        }
        private void mnuStat_Click(object sender, EventArgs e)
        {
            ShowChild<FrmStat>();
        }

        private void InitializeComponent()
        {
            this.menuMain = new MenuStrip();
            this.mnuEdit = new ToolStripMenuItem();
            this.mnuList = new ToolStripMenuItem();
            this.mnuBatchCreate = new ToolStripMenuItem();
            this.mnuItem = new ToolStripMenuItem();
            this.mnuStat = new ToolStripMenuItem();
            this.menuMain.SuspendLayout();
            this.SuspendLayout();
            this.menuMain.Items.AddRange(new ToolStripItem[] { this.mnuEdit, this.mnuList, this.mnuBatchCreate, this.mnuItem, this.mnuStat });
            this.menuMain.Name = "menuMain";
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Text = "新增单据";
            this.mnuEdit.Click += new EventHandler(this.mnuEdit_Click);
            this.mnuList.Name = "mnuList";
            this.mnuList.Text = "开单记录";
            this.mnuList.Click += new EventHandler(this.mnuList_Click);
            this.mnuBatchCreate.Name = "mnuBatchCreate";
            this.mnuBatchCreate.Text = "批量开单";
            this.mnuBatchCreate.Click += new EventHandler(this.mnuBatchCreate_Click);
            this.mnuItem.Name = "mnuItem";
            this.mnuItem.Text = "收费方案";
            this.mnuItem.Click += new EventHandler(this.mnuItem_Click);
            this.mnuStat.Name = "mnuStat";
            this.mnuStat.Text = "统计查询";
            this.mnuStat.Click += new EventHandler(this.mnuStat_Click);
            this.ClientSize = new System.Drawing.Size(1400, 900);
            this.Controls.Add(this.menuMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuMain;
            this.Name = "FrmMain";
            this.Text = "收费开单";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.FrmMain_Load);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
