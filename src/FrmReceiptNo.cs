/*
 * Edits the receipt numbering settings: the prefix, the serial length, the daily restart and the
 * current serial, with a live preview of the next number. Load reads the saved settings into the
 * shared ReceiptNo fields, copies them to the editors and keeps the loaded serial and day. Each
 * change writes the editors' values back into ReceiptNo and asks ReceiptNoHelper for the next
 * number, so the preview changes that shared state even when nothing is saved. Save stores the
 * values and pushes a fresh number to the receipt editor when it is open.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Avatar
{
    /// <summary>
    /// 单据编号设置
    /// </summary>
    public class FrmReceiptNo : DevExpress.XtraEditors.XtraForm
    {
        #region 变量

        /// <summary>
        /// 读取时的流水号 (an edited serial counts from today)
        /// </summary>
        private int loadedCurrNum;
        /// <summary>
        /// 读取时的开单日期 (yyyyMMdd)
        /// </summary>
        private int loadedCurrDay;

        private IContainer components = null;
        private LabelControl lblPrefix;
        private TextEdit txtPrefix;
        private LabelControl lblNumLong;
        private SpinEdit seNumLong;
        private CheckEdit chkOverAgain;
        private LabelControl lblCurrNum;
        private SpinEdit seCurrNum;
        private LabelControl lblNext;
        private LabelControl lblNewReceiptNo;
        private SimpleButton btnSave;

        #endregion

        /// <summary>
        /// 构造
        /// </summary>
        public FrmReceiptNo()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 窗体载入
        /// </summary>
        private void FrmReceiptNo_Load(object sender, EventArgs e)
        {
            ReceiptNoHelper.LoadSetting();
            // Read before ShowNewReceiptNo, which overwrites these fields with the editors'
            // values.
            this.loadedCurrNum = ReceiptNo.CurrNum;
            this.loadedCurrDay = ReceiptNo.CurrDay;
            this.txtPrefix.Text = ReceiptNo.Prefix;
            this.seNumLong.Value = ReceiptNo.NumLong;
            this.chkOverAgain.Checked = ReceiptNo.OverAgain;
            this.seCurrNum.Value = ReceiptNo.CurrNum;
            this.ShowNewReceiptNo();

            // The preview follows every change.
            this.txtPrefix.TextChanged += new EventHandler(this.Setting_Changed);
            // Attached only after the editors are filled, so loading does not run the preview once
            // per editor.
            this.seNumLong.TextChanged += new EventHandler(this.Setting_Changed);
            this.seCurrNum.TextChanged += new EventHandler(this.Setting_Changed);
            this.chkOverAgain.CheckedChanged += new EventHandler(this.Setting_Changed);

            ReceiptHelper.InitTranslate(this);
        }

        /// <summary>
        /// 流水号长度 (at least 1)
        /// </summary>
        private int NumLong
        {
            // A spin value of 0 or below becomes 1, so the serial always has at least one digit.
            get { return Math.Max(1, (int)this.seNumLong.Value); }
        }

        /// <summary>
        /// 当前流水号 (at least 0)
        /// </summary>
        private int CurrNum
        {
            // A negative spin value is read as 0.
            get { return Math.Max(0, (int)this.seCurrNum.Value); }
        }

        /// <summary>
        /// 流水号的日期 (today when the serial was edited, so a new-day restart does not undo it)
        /// </summary>
        private int CurrDay
        {
            // Example: loaded serial 57 on some earlier day; typing 60 dates the serial today, and
            // typing 57 back returns to the loaded day.
            get { return this.CurrNum != this.loadedCurrNum ? Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd")) : this.loadedCurrDay; }
        }

        /// <summary>
        /// 显示下一个编号
        /// </summary>
        private void ShowNewReceiptNo()
        {
            ReceiptNo.Prefix = this.txtPrefix.Text;
            ReceiptNo.NumLong = this.NumLong;
            ReceiptNo.OverAgain = this.chkOverAgain.Checked;
            ReceiptNo.CurrNum = this.CurrNum;
            ReceiptNo.CurrDay = this.CurrDay;
            // The preview takes its number from the ReceiptNo fields set just above, so they must
            // be assigned first.
            ReceiptNoHelper.TakeNextReceiptNo();
            this.lblNewReceiptNo.Text = ReceiptNo.NewReceiptNo;
        }

        private void Setting_Changed(object sender, EventArgs e)
        {
            this.ShowNewReceiptNo();
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // When saving fails the window stays open with the values as typed.
            if (!ReceiptNoHelper.SaveSetting(this.txtPrefix.Text, this.NumLong, this.chkOverAgain.Checked, this.CurrNum, this.CurrDay)) return;
            // The receipt screen shows a number made with the new settings at once.
            string newReceiptNo = ReceiptNoHelper.GetReceiptNo();
            // Checked for null and disposal because the receipt editor may never have been opened
            // or may already be closed.
            if (FrmEdit.Instance != null && !FrmEdit.Instance.IsDisposed) FrmEdit.Instance.lblReceiptNo.Text = newReceiptNo;
            MT.Ok("保存成功");
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPrefix = new LabelControl();
            this.txtPrefix = new TextEdit();
            this.lblNumLong = new LabelControl();
            this.seNumLong = new SpinEdit();
            this.chkOverAgain = new CheckEdit();
            this.lblCurrNum = new LabelControl();
            this.seCurrNum = new SpinEdit();
            this.lblNext = new LabelControl();
            this.lblNewReceiptNo = new LabelControl();
            this.btnSave = new SimpleButton();
            this.SuspendLayout();
            this.lblPrefix.Location = new Point(24, 27);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.Size = new Size(90, 20);
            this.lblPrefix.Text = "编号前缀";
            this.txtPrefix.Location = new Point(130, 24);
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Size = new Size(200, 24);
            this.txtPrefix.TabIndex = 0;
            this.lblNumLong.Location = new Point(24, 63);
            this.lblNumLong.Name = "lblNumLong";
            this.lblNumLong.Size = new Size(90, 20);
            this.lblNumLong.Text = "流水号长度";
            this.seNumLong.Location = new Point(130, 60);
            this.seNumLong.Name = "seNumLong";
            this.seNumLong.Properties.IsFloatValue = false;
            this.seNumLong.Size = new Size(200, 24);
            this.seNumLong.TabIndex = 1;
            this.chkOverAgain.Location = new Point(130, 96);
            this.chkOverAgain.Name = "chkOverAgain";
            this.chkOverAgain.Properties.Caption = "每天重新开始编号";
            this.chkOverAgain.Size = new Size(200, 24);
            this.chkOverAgain.TabIndex = 2;
            this.lblCurrNum.Location = new Point(24, 135);
            this.lblCurrNum.Name = "lblCurrNum";
            this.lblCurrNum.Size = new Size(90, 20);
            this.lblCurrNum.Text = "当前流水号";
            this.seCurrNum.Location = new Point(130, 132);
            this.seCurrNum.Name = "seCurrNum";
            this.seCurrNum.Properties.IsFloatValue = false;
            this.seCurrNum.Size = new Size(200, 24);
            this.seCurrNum.TabIndex = 3;
            this.lblNext.Location = new Point(24, 171);
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new Size(90, 20);
            this.lblNext.Text = "下一个编号";
            this.lblNewReceiptNo.Font = new Font(this.Font.FontFamily, 11F, FontStyle.Bold);
            this.lblNewReceiptNo.ForeColor = Color.Red;
            this.lblNewReceiptNo.Location = new Point(130, 170);
            this.lblNewReceiptNo.Name = "lblNewReceiptNo";
            this.lblNewReceiptNo.Size = new Size(200, 22);
            this.btnSave.Location = new Point(230, 210);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 28);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 260);
            this.Controls.Add(this.lblPrefix);
            this.Controls.Add(this.txtPrefix);
            this.Controls.Add(this.lblNumLong);
            this.Controls.Add(this.seNumLong);
            this.Controls.Add(this.chkOverAgain);
            this.Controls.Add(this.lblCurrNum);
            this.Controls.Add(this.seCurrNum);
            this.Controls.Add(this.lblNext);
            this.Controls.Add(this.lblNewReceiptNo);
            this.Controls.Add(this.btnSave);
            this.Name = "FrmReceiptNo";
            this.Text = "单据编号设置";
            this.Load += new EventHandler(this.FrmReceiptNo_Load);
            this.ResumeLayout(false);
        }
    }
}
