/*
 * xUnit tests that drive the receipt forms through the Ui helpers, then check the saved rows, the
 * numbers shown and the titles of the dialogs raised. Rule holds the shared steps: overwriting
 * tb_ReceiptNo, filling the edit form with a known student and fee plan, and sending a mouse event
 * to a layout item's caption. Each test first calls Ui.Reset, sometimes with a user name, and then
 * opens the main form. It does the form work inside Ui.Run and closes the main form before or
 * after it queries the database. The number tests pin the serial rules with concrete prefixes,
 * lengths and counters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Xunit;

namespace Avatar.Tests
{
    /// <summary>What the tests of the receipt rules share: the database, FrmEdit's fields and its layout captions.</summary>
    static class Rule
    {
        /// <summary>
        /// Local date as yyyyMMdd, the middle part of every expected number: prefix, date and
        /// zero-padded serial join with no separator, e.g. "SF" + Today + "0001".
        /// </summary>
        public static string Today => DateTime.Now.ToString("yyyyMMdd");

        /// <summary>Writes the one row of tb_ReceiptNo.</summary>
        public static void SetNo(string prefix, int numLong, bool overAgain, int currNum, string currDay)
        {
            // The update has no where clause, so it overwrites every row of the table. OverAgain
            // is stored as the bool's text ("True"/"False") and CurrDay as the yyyyMMdd string
            // parsed to an int.
            Assert.True(DBHelper.Update(new StringBuilder("update tb_ReceiptNo set Prefix=@P, NumLong=@L, OverAgain=@O, CurrNum=@N, CurrDay=@D"),
                new Dictionary<string, object> { { "@P", prefix }, { "@L", numLong }, { "@O", overAgain.ToString() }, { "@N", currNum }, { "@D", int.Parse(currDay) } }));
        }

        /// <summary>Fills FrmEdit with 一年级一班's 张小明 on the 老生收费方案 plan (1420).</summary>
        public static void FillReceipt()
        {
            Ui.FillReceipt("张小明", "老生收费方案");
            // The 1420 total confirms the plan was applied before any save, so later checks on
            // saved rows start from a known receipt.
            Assert.Equal("1420", Ui.Field<TextEdit>(FrmEdit.Instance, "txtTotal").Text);
        }

        /// <summary>The mouse on a layout item's caption (drawn left of its control), as the user clicks it.</summary>
        public static void MouseOnCaption(Form frm, string item, string handler, int clicks)
        {
            var layout = Ui.Field<LayoutControl>(frm, "layoutControl1");
            var control = Ui.Field<LayoutControlItem>(frm, item).Control;
            // Refresh forces a paint, and painting is what fills the layout's caption rectangles
            // that mouse hits are tested against; without it the event may hit no caption.
            layout.Refresh();
            // The stub draws a caption of width w from Left - 5 - w to Left - 5, so a point 8
            // pixels left of the control, at its vertical middle, falls inside any caption at
            // least 3 pixels wide.
            var at = new Point(control.Left - 8, control.Top + control.Height / 2);
            // The protected handler declared on Control is found by reflection, and Invoke
            // dispatches it virtually to LayoutControl's override, as a real click would.
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(layout, new object[] { new MouseEventArgs(MouseButtons.Left, clicks, at.X, at.Y, 0) });
            // Pumps pending messages so that forms or dialogs opened by the handler are processed
            // before the test asserts.
            Application.DoEvents();
        }
    }

    /// <summary>开单并打印 / 开单并预览 in 新增单据: the receipt is saved, printed, and its print recorded.</summary>
    public class PrintTests
    {
        /// <summary>
        /// Saves the filled receipt with the given button and reads PrintCount from the list grid's
        /// first row. It then closes the main form, requires exactly one saved row and returns it.
        /// </summary>
        static DataRow SaveWith(string button, out string listedPrintCount)
        {
            var main = Ui.OpenMain();
            Ui.Run(() =>
            {
                Rule.FillReceipt();
                Ui.Field<SimpleButton>(FrmEdit.Instance, button).PerformClick();
            });
            listedPrintCount = Ui.Run(() => DgvHelper.GetString(Ui.Field<DataGridView>(FrmList.Instance, "dgvList"), 0, "PrintCount"));
            Ui.Run(() => main.Close());
            DataTable saved = Ui.Query("select * from tb_ReceiptMain");
            Assert.Equal(1, saved.Rows.Count);
            return saved.Rows[0];
        }

        [Fact]
        public void SaveAndPrintWritesAPdfAndCountsThePrint()
        {
            Ui.Reset("cashier");
            // The PDF is looked for in the PDF folder under the user profile; start is set one
            // second early so a file written in the same second still counts.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            DateTime start = DateTime.UtcNow.AddSeconds(-1);
            DataRow r = SaveWith("btnAdd_Print", out string listed);

            // Printing straight to PDF raises no dialog at all.
            Assert.Empty(Ui.Dialogs);
            Assert.Equal(1, Convert.ToInt32(r["PrintCount"]));
            Assert.Equal("cashier", r["PrintLastMan"].ToString());
            Assert.Equal("1", listed);   // 开单记录's 打印次数
            bool written = false;
            // Polls up to 240 times with 250 ms sleeps, about 60 seconds, for a non-empty PDF
            // written since start, since the file may be finished after the click returns.
            for (int i = 0; i < 240 && !written; i++)
            {
                written = Directory.Exists(folder) && new DirectoryInfo(folder).GetFiles("*.pdf").Any(f => f.LastWriteTimeUtc >= start && f.Length > 0);
                if (!written) Thread.Sleep(250);
            }
            Assert.True(written, "no new PDF in " + folder);
        }

        [Fact]
        public void SaveAndPreviewShowsThePreviewAndCountsThePrint()
        {
            Ui.Reset();
            DataRow r = SaveWith("btnAdd_Preview", out _);

            // Preview raises exactly one dialog, and it is not the error one.
            Assert.Single(Ui.Dialogs);
            Assert.DoesNotContain("错误", Ui.Dialogs);
            Assert.Equal(1, Convert.ToInt32(r["PrintCount"]));
            // Ui.Reset with no user logs in as admin, which is why PrintLastMan is admin here and
            // cashier in the test above.
            Assert.Equal("admin", r["PrintLastMan"].ToString());
        }
    }

    /// <summary>The receipt number rules of ReceiptNoHelper.GetReceiptNo, as FrmEdit and FrmBatchCreate draw numbers.</summary>
    public class ReceiptNoRuleTests
    {
        [Theory]
        [InlineData(true, "0001")]
        [InlineData(false, "0008")]
        public void ANewDayRestartsTheSerialOnlyWhenOverAgain(bool overAgain, string serial)
        {
            Ui.Reset();
            // CurrNum 7 dated yesterday: with OverAgain the serial restarts at 1 and pads to 0001;
            // without it, it continues to 8 and pads to 0008.
            Rule.SetNo("SF", 4, overAgain, 7, DateTime.Now.AddDays(-1).ToString("yyyyMMdd"));
            Assert.Equal("SF" + Rule.Today + serial, ReceiptNoHelper.GetReceiptNo());
        }

        [Fact]
        public void TheSerialGrowsLongerThanItsLength()
        {
            Ui.Reset();
            // 9999 + 1 = 10000 needs five digits; NumLong 4 pads shorter serials but does not cut
            // this one.
            Rule.SetNo("SF", 4, true, 9999, Rule.Today);
            Assert.Equal("SF" + Rule.Today + "10000", ReceiptNoHelper.GetReceiptNo());
        }

        [Fact]
        public void ANumberAlreadySavedIsSkipped()
        {
            Ui.Reset();
            Rule.SetNo("SF", 4, true, 4, Rule.Today);
            // The counter at 4 would give 0005, but a receipt already saved with that number makes
            // 0006 the expected next number.
            Assert.True(DBHelper.Insert(new StringBuilder("insert into tb_ReceiptMain (Id, ReceiptNo) values ('x', @No)"),
                new Dictionary<string, object> { { "@No", "SF" + Rule.Today + "0005" } }));
            Assert.Equal("SF" + Rule.Today + "0006", ReceiptNoHelper.GetReceiptNo());
        }

        [Fact]
        public void ANumberShownAndNotSavedIsShownAgain()
        {
            Ui.Reset();
            Rule.SetNo("SF", 4, true, 4, Rule.Today);
            var main = Ui.OpenMain();
            // The same 0005 shows after closing and reopening, so drawing a number for display
            // does not advance CurrNum.
            Assert.Equal("SF" + Rule.Today + "0005", Ui.Run(() => FrmEdit.Instance.lblReceiptNo.Text));
            Ui.Run(() => main.Close());
            main = Ui.OpenMain();
            Assert.Equal("SF" + Rule.Today + "0005", Ui.Run(() => FrmEdit.Instance.lblReceiptNo.Text));
            Ui.Run(() => main.Close());
        }

        [Fact]
        public void ABatchGetsConsecutiveNumbers()
        {
            Ui.Reset();
            // With the counter at 41, the three rows of one batch get 0042 to 0044, and the next
            // number drawn is 0045.
            Rule.SetNo("SF", 4, true, 41, Rule.Today);
            var main = Ui.OpenMain();
            Ui.Run(() =>
            {
                var batch = main.ShowChild<FrmBatchCreate>();
                string[] names = { "张小明", "李小红", "王小刚" };
                for (int i = 0; i < names.Length; i++)
                {
                    batch.dgvMain.Rows[i].Cells["Grade"].Value = "一年级一班";
                    batch.dgvMain.Rows[i].Cells["StudentName"].Value = names[i];
                }
                Ui.Select(Ui.Field<ComboBoxEdit>(batch, "cbbItemMain"), "新生收费方案");
                Ui.Field<SimpleButton>(batch, "btnAdd").PerformClick();
                main.Close();
            });
            // Sorting by the text of ReceiptNo gives numeric order here, because all three share
            // prefix, date and length.
            var numbers = Ui.Query("select ReceiptNo from tb_ReceiptMain order by ReceiptNo").Rows.Cast<DataRow>().Select(r => r[0].ToString());
            Assert.Equal(new[] { "0042", "0043", "0044" }.Select(s => "SF" + Rule.Today + s), numbers);
            Assert.Equal("SF" + Rule.Today + "0045", ReceiptNoHelper.GetReceiptNo());
        }
    }

    /// <summary>单据编号设置 (FrmReceiptNo), opened by a double-click on 单据编号 in 新增单据.</summary>
    public class ReceiptNoSettingsTests
    {
        [Fact]
        public void AnAdministratorsSettingsMakeTheNextNumber()
        {
            Ui.Reset();
            var main = Ui.OpenMain();
            // For the admin, a double-click on the receipt-number caption opens the settings form.
            // Prefix XY, length 6 and counter 41 must make the edit form show XY + today + 000042,
            // with a single 提示 dialog.
            Ui.Run(() => Rule.MouseOnCaption(FrmEdit.Instance, "itemReceiptNo", "OnMouseDoubleClick", 2));
            Ui.Run(() =>
            {
                var frm = main.MdiChildren.OfType<FrmReceiptNo>().Single();
                Ui.Field<TextEdit>(frm, "txtPrefix").Text = "XY";
                Ui.Field<SpinEdit>(frm, "seNumLong").Value = 6;
                Ui.Field<SpinEdit>(frm, "seCurrNum").Value = 41;
                Ui.Field<SimpleButton>(frm, "btnSave").PerformClick();
            });
            Assert.Equal("XY" + Rule.Today + "000042", Ui.Run(() => FrmEdit.Instance.lblReceiptNo.Text));
            Assert.Equal(new[] { "提示" }, Ui.Dialogs);
            Ui.Run(() => main.Close());
        }

        [Fact]
        public void OthersAreRefused()
        {
            Ui.Reset("cashier");
            var main = Ui.OpenMain();
            // A cashier's double-click raises only the error dialog, and no settings form is
            // opened.
            Ui.Run(() => Rule.MouseOnCaption(FrmEdit.Instance, "itemReceiptNo", "OnMouseDoubleClick", 2));
            Assert.Equal(new[] { "错误" }, Ui.Dialogs);
            Assert.Empty(Ui.Run(() => main.MdiChildren.OfType<FrmReceiptNo>().ToList()));
            Ui.Run(() => main.Close());
        }
    }

    /// <summary>Who may add a receipt.</summary>
    public class PermissionTests
    {
        [Fact]
        public void AViewersAddSavesNothingAndSaysNothing()
        {
            // A viewer's add leaves tb_ReceiptMain empty and raises no dialog at all.
            Ui.Reset("viewer");
            var main = Ui.OpenMain();
            Ui.Run(() =>
            {
                Rule.FillReceipt();
                Ui.Field<SimpleButton>(FrmEdit.Instance, "btnAdd").PerformClick();
                main.Close();
            });
            Assert.Equal(0, Ui.Query("select * from tb_ReceiptMain").Rows.Count);
            Assert.Empty(Ui.Dialogs);
        }
    }

    /// <summary>The double-clicks on FrmEdit's captions: the date's timer and the fee plans.</summary>
    public class CaptionDoubleClickTests
    {
        [Fact]
        public void ADoubleClickOnTheDateTogglesItsTimerOnce()
        {
            Ui.Reset();
            var main = Ui.OpenMain();
            var date = Ui.Run(() => Ui.Field<DateEdit>(FrmEdit.Instance, "deReceiptDate"));
            Assert.False(Ui.Run(() => date.ReadOnly));
            // A double-click is a click, then the double-click.
            Ui.Run(() => Rule.MouseOnCaption(FrmEdit.Instance, "itemReceiptDate", "OnMouseClick", 1));
            // The single click alone must not change ReadOnly; only the double-click that follows
            // it does.
            Assert.False(Ui.Run(() => date.ReadOnly));
            Ui.Run(() => Rule.MouseOnCaption(FrmEdit.Instance, "itemReceiptDate", "OnMouseDoubleClick", 2));
            Assert.True(Ui.Run(() => date.ReadOnly));
            // After the double-click the date editor is read-only and the ini key Main/CanEditDate
            // reads true.
            Assert.True(IniHelper.GetBoolean("Main", "CanEditDate", false));
            Ui.Run(() => main.Close());
        }

        [Fact]
        public void ADoubleClickOnTheFeePlanOpensTheFeePlans()
        {
            Ui.Reset();
            var main = Ui.OpenMain();
            // layoutControlItem23 is the fee-plan item; a double-click on its caption must open
            // exactly one FrmItem child.
            Ui.Run(() => Rule.MouseOnCaption(FrmEdit.Instance, "layoutControlItem23", "OnMouseDoubleClick", 2));
            Assert.Single(Ui.Run(() => main.MdiChildren.OfType<FrmItem>().ToList()));
            Ui.Run(() => main.Close());
        }
    }
}
