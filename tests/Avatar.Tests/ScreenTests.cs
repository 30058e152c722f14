/*
 * Tests the statistics, layout, fee-plan and settings screens on a shared base class. ScreenTest's
 * constructor resets the data and opens the main window, and xUnit calls Dispose after each test
 * to close it. Menu<T> clicks a main-menu entry and returns the single open child of that type,
 * and SaveReceipt fills and saves FrmEdit.Instance the way a user would. Several tests change a
 * screen, close it so that it writes its state, reopen it through Menu<T> and check what was kept.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Avatar.Tests
{
    /// <summary>
    /// A fresh database with the main window open (it opens FrmEdit and FrmList), closed again at
    /// the end so that no screen saves into the next test's data folder.
    /// </summary>
    public abstract class ScreenTest : IDisposable
    {
        /// <summary>
        /// The main window opened for each test. Menu&lt;T&gt; and Dispose go through it.
        /// </summary>
        protected readonly FrmMain main;

        protected ScreenTest()
        {
            Ui.Reset();
            main = Ui.OpenMain();
        }

        /// <summary>
        /// xUnit creates a new instance for each test and disposes it afterwards, so every test
        /// gets a freshly opened and closed window.
        /// </summary>
        public void Dispose() => Ui.Run(() => main.Close());

        /// <summary>
        /// A shorthand for Ui.Field, used by every test below.
        /// </summary>
        protected static T F<T>(object form, string name) => Ui.Field<T>(form, name);

        /// <summary>
        /// The click runs through Ui.Run, as form controls require.
        /// </summary>
        protected static void Click(object form, string button) => Ui.Run(() => F<SimpleButton>(form, button).PerformClick());

        /// <summary>Opens a screen through the main window's menu entry.</summary>
        protected T Menu<T>(string entry) where T : Form
        {
            return Ui.Run(() =>
            {
                F<ToolStripMenuItem>(main, entry).PerformClick();
                // Processing queued messages lets the click finish opening the form before the MDI
                // children are searched.
                Application.DoEvents();
                // Single fails the test if no open form of type T, or more than one, exists.
                return main.MdiChildren.OfType<T>().Single(f => !f.IsDisposed);
            });
        }

        /// <summary>Enters and saves a receipt in 新增单据: class, student, fee plan, 开单.</summary>
        protected static void SaveReceipt(string student, string plan)
        {
            Ui.Run(() =>
            {
                Ui.FillReceipt(student, plan);
                F<SimpleButton>(FrmEdit.Instance, "btnAdd").PerformClick();
            });
        }
    }

    /// <summary>统计查询 over two receipts saved through 新增单据, and its export.</summary>
    public class StatTests : ScreenTest
    {
        FrmStat StatOverTwoReceipts()
        {
            SaveReceipt("张小明", "新生收费方案");   // 1200 + 300 + 150 = 1650
            SaveReceipt("李小红", "老生收费方案");   // 1000 + 300 + 120 = 1420
            var stat = Menu<FrmStat>("mnuStat");
            // btnStat runs the query that fills both grids.
            Click(stat, "btnStat");
            return stat;
        }

        [Fact]
        public void StatisticsSumTheReceiptsAndTheDateFilterNarrowsThem()
        {
            var stat = StatOverTwoReceipts();
            var receipts = F<GridView>(stat, "gvStat_ReceiptMain");
            var sale = F<GridView>(stat, "gvStat_Sale");
            Ui.Run(() =>
            {
                Assert.Equal(2, receipts.RowCount);
                // 1650 + 1420 = 3070, read from the column's summary.
                Assert.Equal(3070m, Convert.ToDecimal(receipts.Columns["Total"].SummaryItem.SummaryValue));
                // Per item: the meals of both plans (300 each) make one row, tuition two (two prices).
                var rows = Enumerable.Range(0, sale.RowCount).Select(sale.GetDataRow).ToList();
                var meals = rows.Single(r => (string)r["Item"] == "餐费");
                Assert.Equal(2m, Convert.ToDecimal(meals["SumNum"]));
                Assert.Equal(600m, Convert.ToDecimal(meals["SumSubTotal"]));
                // Tuition costs 1200 in one plan and 1000 in the other, so it forms two rows.
                Assert.Equal(2, rows.Count(r => (string)r["Item"] == "学费"));
                // The per-item sums add up to the same 3070 as the receipts.
                Assert.Equal(3070m, Convert.ToDecimal(sale.Columns["SumSubTotal"].SummaryItem.SummaryValue));

                F<CheckEdit>(stat, "chkBeginDate").Checked = true;
                // Both receipts were saved today, so a begin date of tomorrow leaves both grids
                // empty.
                F<DateEdit>(stat, "deBeginDate").DateTime = DateTime.Now.Date.AddDays(1);
                F<SimpleButton>(stat, "btnStat").PerformClick();
                Assert.Equal(0, receipts.RowCount);
                Assert.Equal(0, sale.RowCount);
            });
        }

        [Fact]
        public void ExportWritesTheRowsShown()
        {
            var stat = StatOverTwoReceipts();
            // The file dialog is answered with this path, inside the test's data folder.
            Ui.SaveAs = Path.Combine(DBHelper.DataFolder, "receipts.xlsx");
            Click(stat, "btnExportReceiptMain");
            Assert.Contains("导出", Ui.Dialogs);   // the file dialog, answered with SaveAs
            Assert.Contains("提示", Ui.Dialogs);   // tells where the file went

            using (var book = new XLWorkbook(Ui.SaveAs))
            {
                var sheet = book.Worksheet(1);
                // Columns are found by header caption, so the checks do not depend on column
                // order.
                var header = sheet.Row(1).CellsUsed().ToDictionary(c => c.GetString(), c => c.Address.ColumnNumber);
                Assert.DoesNotContain("Id", header.Keys);   // a hidden column is not written
                // Rows 2 and 3 hold the two receipts, and row 4 must be empty.
                var numbers = Enumerable.Range(2, 2).Select(r => sheet.Cell(r, header["单据编号"]).GetString());
                var totals = Enumerable.Range(2, 2).Sum(r => sheet.Cell(r, header["合计金额"]).GetDouble());
                Assert.True(sheet.Row(4).IsEmpty());
                var saved = Ui.Query("select ReceiptNo from tb_ReceiptMain").Rows.Cast<DataRow>().Select(r => (string)r[0]);
                // Both sides are sorted, so the order of the grid does not matter.
                Assert.Equal(saved.OrderBy(s => s), numbers.OrderBy(s => s));
                // The two totals in the sheet sum to 3070.
                Assert.Equal(3070, totals);
            }
        }
    }

    /// <summary>Grid layouts kept between openings of a screen.</summary>
    public class LayoutTests : ScreenTest
    {
        [Fact]
        public void ColumnHiddenFromHeaderMenuStaysHiddenInNextEdit()
        {
            Ui.Run(() =>
            {
                var edit = FrmEdit.Instance;
                var dgv = F<DataGridView>(edit, "dgvDetail");
                var right = new MouseEventArgs(MouseButtons.Right, 1, 10, 5, 0);
                // A right-click on a header, raised the way Mono's grid raises it.
                Ui.Call(dgv, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(0, -1, 10, 5, right));
                var menu = F<PopupMenu>(edit, "pmHead");
                // Clicking 单位 in the header menu hides the Unit column.
                menu.ItemLinks.Select(l => l.Item).Single(i => i.Caption == "单位").PerformClick();
                menu.HidePopup();
                // Closing the form stores its column settings for the next opening.
                edit.Close();
            });
            var next = Menu<FrmEdit>("mnuEdit");
            Ui.Run(() =>
            {
                var columns = F<DataGridView>(next, "dgvDetail").Columns;
                Assert.False(columns["Unit"].Visible);
                Assert.True(columns["Item"].Visible);
            });
        }

        [Fact]
        public void StatLayoutIsRestoredOnReopenAndResetToDefault()
        {
            var stat = Menu<FrmStat>("mnuStat");
            int count = Ui.Run(() =>
            {
                var columns = F<GridView>(stat, "gvStat_ReceiptMain").Columns;
                columns["StudentPhone"].Visible = false;
                // One column is hidden and one is resized, so that the restored layout can be
                // recognised.
                columns["Grade"].Width = 222;
                stat.Close();   // saves the layout
                // The column count is kept to check that restoring the layout neither adds nor
                // drops columns.
                return columns.Count;
            });
            // The file name joins the form name and the grid control name.
            string file = Path.Combine(DBHelper.DataFolder, "Layout", "FrmStat.gcStat_Receipt.xml");
            Assert.True(File.Exists(file));

            stat = Menu<FrmStat>("mnuStat");
            Ui.Run(() =>
            {
                var view = F<GridView>(stat, "gvStat_ReceiptMain");
                Assert.False(view.Columns["StudentPhone"].Visible);
                Assert.Equal(222, view.Columns["Grade"].Width);

                F<BarButtonItem>(stat, "barBtnRestoreLayout").PerformClick();
                Assert.Equal(count, view.Columns.Count);
                // Distinct field names show that no column was added twice during the reset.
                Assert.Equal(count, view.Columns.Select(c => c.FieldName).Distinct().Count());
                Assert.True(view.Columns["StudentPhone"].Visible);
                Assert.NotEqual(222, view.Columns["Grade"].Width);
            });
            // Resetting to the default removes the saved layout file.
            Assert.False(File.Exists(file));
        }
    }

    /// <summary>收费方案: fee plans and their items.</summary>
    public class ItemTests : ScreenTest
    {
        [Fact]
        public void PlanWithItemIsSavedAndOfferedInEdit()
        {
            var item = Menu<FrmItem>("mnuItem");
            Ui.Run(() =>
            {
                F<TextEdit>(item, "txtItemMain").Text = "校车方案";
                F<SimpleButton>(item, "btnAddMain").PerformClick();
                // The plan list in the open FrmEdit.Instance already includes the new plan.
                var plans = F<ComboBoxEdit>(FrmEdit.Instance, "cbbItemMain").Properties.Items;
                Assert.Contains("校车方案", Enumerable.Range(0, plans.Count).Select(i => Convert.ToString(plans[i])));
                Ui.Select(F<ComboBoxEdit>(item, "cbbItemMain"), "校车方案");
                F<SimpleButton>(item, "btnMoveUp").PerformClick();   // an empty plan: nothing to move
                F<TextEdit>(item, "txtItem").Text = "校车费";
                F<TextEdit>(item, "txtUnit").Text = "月";
                F<SpinEdit>(item, "sePrice").Value = 80;
                F<SimpleButton>(item, "btnAddDetail").PerformClick();
            });
            var plan = Ui.Query("select Id from tb_ItemMain where Content = '校车方案'");
            Assert.Single(plan.Rows);
            var details = Ui.Query("select * from tb_ItemDetail where Item = '校车费'");
            Assert.Single(details.Rows);
            // The item is stored under the new plan's Id.
            Assert.Equal(plan.Rows[0]["Id"], details.Rows[0]["Id"]);
            Assert.Equal("月", details.Rows[0]["Unit"]);
            Assert.Equal(80m, Convert.ToDecimal(details.Rows[0]["Price"]));
        }

        [Fact]
        public void SamePlanNameAgainSavesNothing()
        {
            var item = Menu<FrmItem>("mnuItem");
            string message = Ui.Run(() =>
            {
                F<TextEdit>(item, "txtItemMain").Text = "新生收费方案";
                F<SimpleButton>(item, "btnAddMain").PerformClick();
                return F<LabelControl>(item, "lblMsg1").Text;
            });
            // Both the message and the unchanged row count show that the second add was refused.
            Assert.StartsWith("增加失败或记录已存在", message);
            Assert.Single(Ui.Query("select 1 from tb_ItemMain where Content = '新生收费方案'").Rows);
        }

        /// <summary>The items of a plan as "Index:Item:Price", in stored order.</summary>
        static string Items(string plan) => string.Join("|", Ui.Query("select d.* from tb_ItemDetail d, tb_ItemMain m where d.Id = m.Id and m.Content = '" + plan + "' order by d.[Index]")
            .Rows.Cast<DataRow>().Select(r => r["Index"] + ":" + r["Item"] + ":" + Convert.ToDecimal(r["Price"])));

        /// <summary>Clicks a cell of the plan's item grid, as the user does.</summary>
        static void ClickItem(FrmItem item, int row)
        {
            var grid = F<DataGridView>(item, "dgvItemDetail");
            grid.CurrentCell = grid.Rows[row].Cells["Item"];
            // Setting CurrentCell does not raise CellClick, so the protected OnCellClick is
            // invoked to run the form's click handler.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, row) });
        }

        [Fact]
        public void MovingAnItemSavesTheOrderOfItsPlanAloneAndAnEditFollowsIt()
        {
            var item = Menu<FrmItem>("mnuItem");
            string other = Items("老生收费方案");
            int current = Ui.Run(() =>
            {
                ClickItem(item, 1);
                F<SimpleButton>(item, "btnMoveUp").PerformClick();
                F<SpinEdit>(item, "sePrice").Value = 320;
                // The price edit applies to the item that was just moved, which is now the current
                // row 0.
                F<SimpleButton>(item, "btnEditDetail").PerformClick();
                return F<DataGridView>(item, "dgvItemDetail").CurrentRow.Index;
            });
            Assert.Equal(0, current);
            // 餐费 moves above 学费, the indexes are written afresh from 0, and 餐费's price becomes
            // 320.
            Assert.Equal("0:餐费:320|1:学费:1200|2:书本费:150", Items("新生收费方案"));
            Assert.Equal(other, Items("老生收费方案"));
        }

        [Fact]
        public void AnItemAddedAfterADeleteTakesTheNextIndex()
        {
            var item = Menu<FrmItem>("mnuItem");
            Ui.Run(() =>
            {
                ClickItem(item, 1);
                F<SimpleButton>(item, "btnDeleteDetail").PerformClick();
                F<TextEdit>(item, "txtItem").Text = "校服费";
                F<SimpleButton>(item, "btnAddDetail").PerformClick();
            });
            // 餐费 is deleted, leaving indexes 1 and 3. The new item takes the highest index plus
            // one, 3 + 1 = 4, and a price of 0 because sePrice was not set.
            Assert.Equal("1:学费:1200|3:书本费:150|4:校服费:0", Items("新生收费方案"));
        }

        [Fact]
        public void CopiedPlanKeepsItsItemsAndIsDeletedOnlyWhenConfirmed()
        {
            var item = Menu<FrmItem>("mnuItem");
            Click(item, "btnCopyMain");
            // The copy is named after the source plan, followed by a full-width parenthesis.
            var copy = Ui.Query("select Id, Content from tb_ItemMain where Content like '新生收费方案（%'");
            Assert.Single(copy.Rows);
            string id = copy.Rows[0]["Id"].ToString(), content = copy.Rows[0]["Content"].ToString();
            // All three items of the source plan are copied under the new Id.
            Assert.Equal(3, Ui.Query("select * from tb_ItemDetail where Id = '" + id + "'").Rows.Count);

            Ui.Run(() => Ui.Select(F<ComboBoxEdit>(item, "cbbItemMain"), content));
            // The confirmation is answered No, so the plan stays.
            Ui.AnswerYes = false;
            Click(item, "btnDeleteMain");
            Assert.Single(Ui.Query("select * from tb_ItemMain where Id = '" + id + "'").Rows);
            Ui.AnswerYes = true;
            Click(item, "btnDeleteMain");
            Assert.Empty(Ui.Query("select * from tb_ItemMain where Id = '" + id + "'").Rows);
            // Deleting the plan also deletes its items.
            Assert.Empty(Ui.Query("select * from tb_ItemDetail where Id = '" + id + "'").Rows);
        }
    }

    /// <summary>Settings that a screen writes to the ini file and reads back when it opens again.</summary>
    public class SettingTests : ScreenTest
    {
        [Fact]
        public void NewOldStudentSwitchIsRememberedByNextEdit()
        {
            Ui.Run(() =>
            {
                F<CheckEdit>(FrmEdit.Instance, "chkDiffNewOldStudent").Checked = true;
                // Closing the form writes the switch to the ini file.
                FrmEdit.Instance.Close();
            });
            var next = Menu<FrmEdit>("mnuEdit");
            Ui.Run(() =>
            {
                Assert.True(F<CheckEdit>(next, "chkDiffNewOldStudent").Checked);
                // The layout item shown for the switch follows its saved state.
                Assert.True(F<DevExpress.XtraLayout.LayoutControlItem>(next, "itemIsDiffNewOldStudent").Visible);
            });
        }

        [Fact]
        public void StatFilterSwitchIsRememberedByNextStat()
        {
            var stat = Menu<FrmStat>("mnuStat");
            Ui.Run(() =>
            {
                F<CheckEdit>(stat, "chkTerm").Checked = true;
                stat.Close();
            });
            stat = Menu<FrmStat>("mnuStat");
            Ui.Run(() =>
            {
                Assert.True(F<CheckEdit>(stat, "chkTerm").Checked);
                // The term box is enabled whenever chkTerm is checked.
                Assert.True(F<ComboBoxEdit>(stat, "cbbTerm").Enabled);
                // A switch that was left off stays off when the screen is reopened.
                Assert.False(F<CheckEdit>(stat, "chkPayee").Checked);
            });
        }
    }
}
