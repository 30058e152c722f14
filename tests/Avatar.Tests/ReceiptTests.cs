/*
 * Drives the receipt screens end to end and checks the rows they leave in the database. Each test
 * first calls Ui.Reset, twice with a user name, then opens the main window with Ui.OpenMain and
 * closes it at the end. Form work runs through Ui.Run, and results are read back with Ui.Query.
 * FrmEdit.Instance and FrmList.Instance are reached as shared instances, so a receipt saved in one
 * is expected to show in the other. Fee plans are either inserted with DBHelper.Insert or picked
 * by name from the stock plans.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;

namespace Avatar.Tests
{
    /// <summary>Receipts entered in 新增单据, listed and edited in 开单记录, and made in 批量开单.</summary>
    public class ReceiptTests
    {
        /// <summary>A fee plan of two lines whose total has zeros inside and decimals: 1000.5 + 4.55 = 1005.05.</summary>
        static void AddTwoLinePlan()
        {
            // Both inserts go in one batch and Insert must report success. The detail rows carry
            // the plan's Id 'p2', which ties them to it. Index is bracketed because it is an SQL
            // keyword.
            Assert.True(DBHelper.Insert(new StringBuilder(
                " insert into tb_ItemMain (Id, Content) values ('p2', '两项方案');" +
                " insert into tb_ItemDetail (Id, [Index], Item, Unit, Price) values ('p2', 1, '学费', '学期', 1000.5), ('p2', 2, '餐费', '月', 4.55);")));
        }

        /// <summary>Fills FrmEdit for a new student of 一年级一班 on the two-line plan and clicks 开单.</summary>
        static void EnterReceipt(string studentName)
        {
            var frm = FrmEdit.Instance;
            Ui.FillReceipt(studentName, "两项方案");
            Ui.Field<TextEdit>(frm, "txtStudentPhone").Text = "13900000000";
            // Callers wrap this in Ui.Run, because it touches form controls.
            Ui.Field<SimpleButton>(frm, "btnAdd").PerformClick();
        }

        [Fact]
        public void NewReceiptIsSavedWithItsLinesAmountsAndNumber()
        {
            Ui.Reset();
            AddTwoLinePlan();
            var main = Ui.OpenMain();
            // The number is read before saving so that it can be compared with the stored row and
            // with the number shown afterwards.
            string shown = Ui.Run(() => FrmEdit.Instance.lblReceiptNo.Text);
            Ui.Run(() => EnterReceipt("周小新"));

            // Exactly one dialog, captioned 提示, means the save raised no error.
            Assert.Equal(new[] { "提示" }, Ui.Dialogs);
            DataTable receipt = Ui.Query("select * from tb_ReceiptMain");
            Assert.Equal(1, receipt.Rows.Count);
            DataRow r = receipt.Rows[0];
            Assert.Equal(shown, r["ReceiptNo"].ToString());
            // 1000.5 + 4.55 = 1005.05. No prepay was entered, so ActualTotal equals Total.
            Assert.Equal(1005.05m, Convert.ToDecimal(r["Total"]));
            Assert.Equal(1005.05m, Convert.ToDecimal(r["ActualTotal"]));
            // The empty hundreds and tens of 1005.05 collapse into a single 零, and the empty jiao
            // gives the second 零 before 伍分.
            Assert.Equal("壹仟零伍元零伍分", r["TotalBig"].ToString());
            // The places are read from thousands down to the third decimal, so 1005.05 gives 1, 0,
            // 0, 5, then 0, 5, 0.
            Assert.Equal("1|0|0|5|0|5|0", string.Join("|", new[] { "Total4", "Total3", "Total2", "Total1", "Total_1", "Total_2", "Total_3" }.Select(c => r[c].ToString())));
            // The place above the leading digit is left blank rather than set to zero.
            Assert.Equal("", r["Total5"].ToString());
            // A zero amount: its capitals and a units digit, no higher digits.
            Assert.Equal("零元整", r["PrepayBig"].ToString());
            Assert.Equal("0|", r["Prepay1"] + "|" + r["Prepay2"]);
            // Ui.Reset() without a name leaves admin signed in, as the creator column shows.
            Assert.Equal("admin", r["Creator"].ToString());

            // Ordering by Index returns the lines in plan order, which is the order the next
            // assertion checks.
            DataTable lines = Ui.Query("select * from tb_ReceiptDetail order by [Index]");
            Assert.Equal(new[] { "学费", "餐费" }, lines.Rows.Cast<DataRow>().Select(l => l["Item"].ToString()));
            // Every line carries the Id of its receipt's main row.
            Assert.All(lines.Rows.Cast<DataRow>(), l => Assert.Equal(r["Id"].ToString(), l["Id"].ToString()));
            // The second line, 餐费, keeps its price 4.55 as its subtotal.
            Assert.Equal(4.55m, Convert.ToDecimal(lines.Rows[1]["SubTotal"]));

            // The student is kept, and the next number shown is the following serial.
            Assert.Equal(1, Ui.Query("select * from tb_Student where StudentName = '周小新' and Grade = '一年级一班'").Rows.Count);
            string next = Ui.Run(() => FrmEdit.Instance.lblReceiptNo.Text);
            // The first two characters are skipped and the rest is parsed as a number, so a shown
            // number ending in 41 must be followed by one ending in 42.
            Assert.Equal(long.Parse(shown.Substring(2)) + 1, long.Parse(next.Substring(2)));
            Ui.Run(() => main.Close());
        }

        [Fact]
        public void ALineSetToZeroIsSavedAtZero()
        {
            Ui.Reset();
            AddTwoLinePlan();
            var main = Ui.OpenMain();
            Ui.Run(() =>
            {
                Ui.FillReceipt("周小零", "两项方案");
                // Row 1 is 餐费. Its quantity is set to 0 before 开单, so that line contributes
                // nothing.
                Ui.Field<DataGridView>(FrmEdit.Instance, "dgvDetail").Rows[1].Cells["Num"].Value = 0;
                Ui.Field<SimpleButton>(FrmEdit.Instance, "btnAdd").PerformClick();
            });
            // 1000.5 + 4.55 × 0 = 1000.5.
            Assert.Equal(1000.5m, Convert.ToDecimal(Ui.Query("select Total from tb_ReceiptMain").Rows[0][0]));
            Assert.Equal(0m, Convert.ToDecimal(Ui.Query("select SubTotal from tb_ReceiptDetail where Item = '餐费'").Rows[0][0]));
            Ui.Run(() => main.Close());
        }

        [Fact]
        public void SavedReceiptIsListedAndEditedThroughTheList()
        {
            // Signs in as cashier instead of the default user.
            Ui.Reset("cashier");
            AddTwoLinePlan();
            var main = Ui.OpenMain();
            Ui.Run(() => EnterReceipt("吴小改"));

            // The new receipt is row 0 of the list.
            var list = Ui.Run(() => Ui.Field<DataGridView>(FrmList.Instance, "dgvList"));
            Assert.Equal("吴小改", Ui.Run(() => DgvHelper.GetString(list, 0, "StudentName")));

            // Edit: the list opens the receipt in 新增单据, 修改 saves the change.
            Ui.Run(() =>
            {
                // The current cell picks the row that the edit handler opens. The handler is
                // called directly, with the list as sender.
                list.CurrentCell = list.Rows[0].Cells["StudentName"];
                Ui.Call(FrmList.Instance, "btnEdit_Click", list, EventArgs.Empty);
            });
            var frm = FrmEdit.Instance;
            Assert.Equal("吴小改", Ui.Run(() => Ui.Field<GridLookUpEdit>(frm, "cbbStudentName").Text));
            Assert.Equal(2, Ui.Run(() => Ui.Field<DataGridView>(frm, "dgvDetail").RowCount));
            // 修改 is enabled once a saved receipt is loaded.
            Assert.True(Ui.Run(() => frm.btnEdit.Enabled));
            Ui.Run(() =>
            {
                Ui.Field<TextEdit>(frm, "txtPrepay").Text = "200";
                frm.btnEdit.PerformClick();
            });

            DataRow r = Ui.Query("select * from tb_ReceiptMain").Rows[0];
            Assert.Equal(200m, Convert.ToDecimal(r["Prepay"]));
            // 1005.05 − 200 = 805.05, so ActualTotal is the total less the prepay.
            Assert.Equal(805.05m, Convert.ToDecimal(r["ActualTotal"]));
            // The count of edits goes from 0 to 1 after one save through 修改.
            Assert.Equal(1, Convert.ToInt32(r["DataEditCount"]));
            // Saving the edit leaves two lines, not four.
            Assert.Equal(2, Ui.Query("select * from tb_ReceiptDetail").Rows.Count);
            // The list row shows the new amount without being reopened.
            Assert.Equal("805.05", Ui.Run(() => DgvHelper.GetString(list, 0, "ActualTotal")));
            // 修改 is disabled again after the save.
            Assert.False(Ui.Run(() => frm.btnEdit.Enabled));
            Ui.Run(() => main.Close());
        }

        [Fact]
        public void ListPrintsTheChosenReceiptsAgainAndShowsOnlyOwnWhenSet()
        {
            Ui.Reset("cashier");
            AddTwoLinePlan();
            var main = Ui.OpenMain();
            Ui.Run(() => EnterReceipt("郑小一"));
            Ui.Run(() => EnterReceipt("郑小二"));
            var list = Ui.Run(() => Ui.Field<DataGridView>(FrmList.Instance, "dgvList"));
            Ui.Run(() =>
            {
                // Only row 1 is selected. The assertions below show that this is the first
                // receipt, so the list puts the later receipt on top.
                list.ClearSelection();
                list.Rows[1].Selected = true;
                Ui.Field<SimpleButton>(FrmList.Instance, "btnPrint").PerformClick();
            });
            DataTable printed = Ui.Query("select StudentName, PrintCount, PrintLastMan from tb_ReceiptMain order by StudentName");
            // PrintCount and PrintLastMan change only for the selected receipt. The other receipt
            // keeps 0 and an empty name.
            Assert.Equal("郑小一:1:cashier|郑小二:0:", string.Join("|", printed.Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1] + ":" + r[2])));
            Assert.Equal("1", Ui.Run(() => DgvHelper.GetString(list, 1, "PrintCount")));

            // Only the user's own receipts while IsOnlyShowOwn is on, except for administrators.
            Setting.IsOnlyShowOwn = true;
            // operator made neither receipt, so the filtered list is empty.
            Ui.Run(() => Program.SignIn("operator"));
            Assert.Equal(0, Ui.Run(() => { FrmList.Instance.BindReceiptMain(); return list.RowCount; }));
            // admin is exempt from the filter and sees both receipts.
            Ui.Run(() => Program.SignIn("admin"));
            Assert.Equal(2, Ui.Run(() => { FrmList.Instance.BindReceiptMain(); return list.RowCount; }));
            // Setting.IsOnlyShowOwn is static, so it is switched back before later tests run.
            Setting.IsOnlyShowOwn = false;
            Ui.Run(() => main.Close());
        }

        [Fact]
        public void StudentsChosenInBatchSelectFillRowsAndSaveAsReceipts()
        {
            Ui.Reset();
            var main = Ui.OpenMain();
            // The batch screen opens as a child of the main window.
            var batch = Ui.Run(() => main.ShowChild<FrmBatchCreate>());
            // The student button opens FrmStudent as another MDI child, found below with Single.
            Ui.Run(() => Ui.Field<SimpleButton>(batch, "btnBatchSelectStudent").PerformClick());
            var chooser = Ui.Run(() => main.MdiChildren.OfType<FrmStudent>().Single());
            Ui.Run(() =>
            {
                var students = Ui.Field<DataGridView>(chooser, "dgvStudent");
                students.ClearSelection();
                // The first three stock students are selected.
                for (int i = 0; i < 3; i++) students.Rows[i].Selected = true;
                Ui.Field<SimpleButton>(chooser, "btnSelect").PerformClick();
            });
            // Choosing the students closes the chooser.
            Assert.True(Ui.Run(() => chooser.IsDisposed));
            var names = Ui.Run(() => Enumerable.Range(0, 4).Select(i => DgvHelper.GetString(batch.dgvMain, i, "StudentName")).ToList());
            // The students fill rows in grid order, and the fourth row stays blank.
            Assert.Equal(new[] { "张小明", "李小红", "王小刚", "" }, names);

            Ui.Run(() =>
            {
                // The plan is chosen after the names, so each filled row receives its total.
                Ui.Select(Ui.Field<ComboBoxEdit>(batch, "cbbItemMain"), "新生收费方案");
                Ui.Field<SimpleButton>(batch, "btnAdd").PerformClick();
            });
            DataTable saved = Ui.Query("select * from tb_ReceiptMain order by ReceiptNo");
            Assert.Equal(new[] { "张小明", "李小红", "王小刚" }, saved.Rows.Cast<DataRow>().Select(r => r["StudentName"].ToString()));
            // The stock plan totals 1650 (1200 + 300 + 150).
            Assert.All(saved.Rows.Cast<DataRow>(), r => Assert.Equal(1650m, Convert.ToDecimal(r["Total"])));
            Assert.All(saved.Rows.Cast<DataRow>(), r => Assert.Equal("批量开单", r["Status"].ToString()));
            // Three receipts of three items each give 9 lines.
            Assert.Equal(9, Ui.Query("select * from tb_ReceiptDetail").Rows.Count);
            Ui.Run(() => main.Close());
        }

        [Fact]
        public void BatchRowsKeepTheirOwnAmountsAndARowWithoutTotalSavesNone()
        {
            Ui.Reset();
            // A one-item plan with the same 1650 total as 新生收费方案.
            Assert.True(DBHelper.Insert(new StringBuilder(
                " insert into tb_ItemMain (Id, Content) values ('p3', '同额方案');" +
                " insert into tb_ItemDetail (Id, [Index], Item, Unit, Price) values ('p3', 1, '学杂费', '学期', 1650);")));
            var main = Ui.OpenMain();
            var batch = Ui.Run(() => main.ShowChild<FrmBatchCreate>());
            DataGridView rows = batch.dgvMain;
            Ui.Run(() =>
            {
                var plans = Ui.Field<ComboBoxEdit>(batch, "cbbItemMain");
                rows.Rows[0].Cells["StudentName"].Value = "张小明";
                // A prepay equal to the total should leave an ActualTotal of 0.
                rows.Rows[0].Cells["Prepay"].Value = 1650;
                rows.Rows[1].Cells["StudentName"].Value = "李小红";
                Ui.Select(plans, "新生收费方案");
                // Switching to a plan with the same total has to leave each row's own prepay in
                // place.
                Ui.Select(plans, "同额方案");   // the same total, 1650
                // A name entered after the plan has no total: the batch is refused as a whole.
                rows.Rows[2].Cells["StudentName"].Value = "王小刚";
                Ui.Field<SimpleButton>(batch, "btnAdd").PerformClick();
            });
            // The error dialog appears and no receipt is saved, not even for the two complete
            // rows.
            Assert.Contains("错误", Ui.Dialogs);
            Assert.Empty(Ui.Query("select * from tb_ReceiptMain").Rows);

            Ui.Run(() =>
            {
                // A row with an empty name is skipped, so the batch can now be saved.
                rows.Rows[2].Cells["StudentName"].Value = "";
                Ui.Field<SimpleButton>(batch, "btnAdd").PerformClick();
            });
            DataTable saved = Ui.Query("select StudentName, Total, ActualTotal from tb_ReceiptMain order by ReceiptNo");
            // 1650 − 1650 = 0 for the prepaid row, and 1650 − 0 = 1650 for the other.
            Assert.Equal("张小明:1650:0|李小红:1650:1650", string.Join("|", saved.Rows.Cast<DataRow>().Select(r => r[0] + ":" + Convert.ToDecimal(r[1]) + ":" + Convert.ToDecimal(r[2]))));
            Ui.Run(() => main.Close());
        }

        [Fact]
        public void TypingInACellFiltersItsOwnPopupAlone()
        {
            Ui.Reset();
            var main = Ui.OpenMain();
            var batch = Ui.Run(() => main.ShowChild<FrmBatchCreate>());
            Ui.Run(() =>
            {
                // dgvStudent and dgvPaytype are the popup grids for the student and payment cells.
                DataGridView rows = batch.dgvMain, students = Ui.Field<DataGridView>(batch, "dgvStudent");
                foreach (var column in new[] { "Grade", "Paytype" })
                {
                    rows.CurrentCell = rows.Rows[0].Cells[column];
                    rows.BeginEdit(true);
                    // Text is typed into the editing control, as a user does, rather than set on
                    // the cell value.
                    rows.EditingControl.Text = column == "Grade" ? "一年级" : "现金";
                    rows.EndEdit();
                }
                // All three stock students match 一年级. The 现金 typed later must not narrow this
                // popup.
                Assert.Equal(3, students.RowCount);
                // The payment popup is narrowed to the single type matching 现金.
                Assert.Single(Ui.Field<DataGridView>(batch, "dgvPaytype").Rows);
            });
            Ui.Run(() => main.Close());
        }

        [Fact]
        public void ReceiptWithoutAmountIsRefusedAndNothingIsSaved()
        {
            Ui.Reset();
            // A plan without items, so the receipt has no amount.
            Assert.True(DBHelper.Insert(new StringBuilder(" insert into tb_ItemMain (Id, Content) values ('p0', '空方案');")));
            var main = Ui.OpenMain();
            Ui.Run(() =>
            {
                Ui.FillReceipt("周小空", "空方案");
                // The save-and-print button takes the same check as 开单.
                Ui.Field<SimpleButton>(FrmEdit.Instance, "btnAdd_Print").PerformClick();
            });
            Assert.Equal(new[] { "错误" }, Ui.Dialogs);
            Assert.Empty(Ui.Query("select * from tb_ReceiptMain").Rows);
            // When the receipt is refused, the new student is not kept either, unlike a saved
            // receipt.
            Assert.Empty(Ui.Query("select * from tb_Student where StudentName = '周小空'").Rows);
            Ui.Run(() => main.Close());
        }

        [Fact]
        public void QuickMenuActsOnTheGridItWasOpenedFor()
        {
            Ui.Reset();
            var main = Ui.OpenMain();
            var batch = Ui.Run(() => main.ShowChild<FrmBatchCreate>());
            Ui.Run(() =>
            {
                DataGridView rows = batch.dgvMain, detail = Ui.Field<DataGridView>(batch, "dgvDetail");
                // The row counts are taken before the menu actions, so growth can be measured.
                int count = rows.RowCount, details = detail.RowCount;
                rows.Rows[0].Cells["Grade"].Value = "一年级一班";
                rows.CurrentCell = rows.Rows[0].Cells["Grade"];
                // Copy writes the current cell's value into that column of every row.
                Ui.Field<BarButtonItem>(batch, "barBtnCopy").PerformClick();
                Assert.All(Enumerable.Range(0, count), i => Assert.Equal("一年级一班", DgvHelper.GetString(rows, i, "Grade")));
                // Clean all empties the same column in every row.
                Ui.Field<BarButtonItem>(batch, "barBtnCleanAll").PerformClick();
                Assert.All(Enumerable.Range(0, count), i => Assert.Equal("", DgvHelper.GetString(rows, i, "Grade")));

                // After a click in the receipt grid, a right-click on the detail grid aims
                // 增加50行空行 at the detail grid.
                rows.CurrentCell = rows.Rows[0].Cells["StudentName"];
                // OnCellClick and OnMouseUp are protected, so reflection raises the click on the
                // receipt grid and then the right-click on the detail grid.
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(rows, new object[] { new DataGridViewCellEventArgs(rows.CurrentCell.ColumnIndex, 0) });
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(detail, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
                Ui.Field<BarButtonItem>(batch, "barBtnAddRow50").PerformClick();
                // The 50 rows go to the detail grid, the grid right-clicked last, and the receipt
                // grid keeps its count.
                Assert.Equal(details + 50, detail.RowCount);
                Assert.Equal(count, rows.RowCount);
            });
            Ui.Run(() => main.Close());
        }
    }
}
