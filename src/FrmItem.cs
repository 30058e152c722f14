/*
 * Maintains charge schemes in tb_ItemMain and their line items in tb_ItemDetail. The combo box
 * picks a scheme, and BindDetail loads that scheme's items into the grid in [Index] order.
 * Clicking a grid row copies its values into the editors and caches its [Index]. Each button
 * builds SQL text, runs it through DBHelper, then rebinds its own controls and refreshes
 * FrmEdit.Instance's scheme list. The handlers pass data through the static members of ItemMain
 * and ItemDetail; ItemMain.Id usually holds the selected scheme's Id already wrapped in quotes, so
 * each handler sets it before its SQL uses it.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

namespace Avatar
{
    public class FrmItem : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// One stopwatch is shared by every handler, which restarts it before its database call and
        /// stops it before writing the elapsed time to a message label.
        /// </summary>
        private Stopwatch stopwatch = new Stopwatch();
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private LabelControl lblMsg2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private SimpleButton btnAddDetail;
        private SimpleButton btnEditDetail;
        private SimpleButton btnCleanDetail;
        private SimpleButton btnDeleteDetail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private SimpleButton btnRefreshDetail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private SimpleButton btnSelectDetail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private SimpleButton btnEditMain;
        private SimpleButton btnAddMain;
        private SimpleButton btnDeleteMain;
        private SimpleButton btnCopyMain;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private SimpleButton btnMoveDown;
        private SimpleButton btnMoveUp;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DataGridView dgvItemDetail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private ComboBoxEdit cbbItemMain;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private TextEdit txtItemMain;
        private DevExpress.XtraLayout.LayoutControlItem itemItemMain;
        private TextEdit txtUnit;
        private TextEdit txtItem;
        private DevExpress.XtraLayout.LayoutControlItem itemItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barBtnCleanSelected;
        private BarButtonItem barBtnCleanAll;
        private BarButtonItem barBtnCopy;
        private BarButtonItem barBtnAddRow;
        private BarHeaderItem barHeaderItem;
        private PopupMenu pmHead;
        private LabelControl lblMsg1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private SpinEdit sePrice;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        /// <summary>
        /// Holds the components created with a container (the bar manager and popup menu), so
        /// Dispose can release them together.
        /// </summary>
        private IContainer components = null;
        public FrmItem()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// The order matters: the combo is filled before BindDetail reads its selection, and the
        /// grid events are attached only after InitColumn and Bind. Column setup during load
        /// therefore does not call SaveStyle.
        /// </summary>
        private void FrmItem_Load(object sender, EventArgs e)
        {
            CtrlHelper.SetLayoutControl(this.layoutControl1);
            this.InitItemMain();
            DgvHelper.InitColumn(this.dgvItemDetail, true, true);
            this.BindDetail();
            this.dgvItemDetail.CellClick += new DataGridViewCellEventHandler(this.dgvItemDetail_CellClick);
            this.dgvItemDetail.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(this.dgvItemDetail_ColumnDisplayIndexChanged);
            this.dgvItemDetail.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.dgvItemDetail_ColumnWidthChanged);
            this.dgvItemDetail.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dgvItemDetail_RowPostPaint);
            ReceiptHelper.InitTranslate(this);
        }
        /// <summary>
        /// Fills cbbItemMain from the Content column of tb_ItemMain. It runs again after every
        /// scheme add, edit, delete or copy so the list matches the table.
        /// </summary>
        private void InitItemMain()
        {
            CBoxEditHelper.InitComboBoxEdit2(this.cbbItemMain, "tb_ItemMain", "Content");
        }
        /// <summary>
        /// With an empty combo the grid keeps whatever it showed before. Otherwise the grid is
        /// rebound to the selected scheme's rows, sorted by [Index], which is the order the move
        /// buttons persist.
        /// </summary>
        private void BindDetail()
        {
            if (this.cbbItemMain.Properties.Items.Count == 0)
                return;
            StringBuilder str = new StringBuilder();
            str.Append(" select *            ");
            str.Append(" from  tb_ItemDetail ");
            str.Append(" where Id ='" + EscapeSql(CBoxEditHelper.GetSelectedId(this.cbbItemMain)) + "'");
            str.Append(" order by [Index]    ");
            DgvHelper.Bind(this.dgvItemDetail, str);
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// it's becomes it''s. Null returns null, and concatenating null adds nothing, so the
        /// literal ends up as ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }
        /// <summary>
        /// Writes the whole grid order back in one batch, one UPDATE per row. Only the scheme Id is
        /// a parameter; the other values are inlined.
        /// </summary>
        private void SaveStatusSort()
        {
            StringBuilder updateBuilder = new StringBuilder();
            for (int index = 0; index < this.dgvItemDetail.RowCount; ++index)
            {
                updateBuilder.Append(" update tb_ItemDetail ");
                // [Index] takes the row's current zero-based grid position. The row is found by
                // the selected scheme's Id with Item, Unit and Price because its stored [Index] is
                // the value being rewritten.
                updateBuilder.Append(" set [Index] =" + this.dgvItemDetail.Rows[index].Index.ToString());
                updateBuilder.Append(" where Item   ='" + EscapeSql(this.dgvItemDetail.Rows[index].Cells["Item"].Value?.ToString()) + "'");
                updateBuilder.Append(" and   Unit   ='" + EscapeSql(this.dgvItemDetail.Rows[index].Cells["Unit"].Value?.ToString()) + "'");
                updateBuilder.Append(" and   Price  ='" + EscapeSql(this.dgvItemDetail.Rows[index].Cells["Price"].Value?.ToString()) + "'");
                updateBuilder.Append(" and   Id     =@Id;");
                // The grid's [Index] cell takes the stored value too, since a delete reads it.
                this.dgvItemDetail.Rows[index].Cells["Index"].Value = index;
            }
            // @Id receives the raw selected Id, not the quoted form kept in ItemMain.Id.
            DBHelper.Update(updateBuilder, new Dictionary<string, object> { { "@Id", CBoxEditHelper.GetSelectedId(this.cbbItemMain) } });
            // The clicked row moved with the grid, so the [Index] cached for an edit follows it.
            if (this.dgvItemDetail.CurrentRow != null)
                ItemDetail.Index = this.dgvItemDetail.CurrentRow.Index;
        }
        /// <summary>
        /// Called after a row click and after each move, so the buttons match the row that now has
        /// focus.
        /// </summary>
        private void SetMoveBtnStatus()
        {
            // Row 0 disables Up and row Count-1 disables Down. When the grid has one row, the
            // first branch wins and Down stays enabled. An empty grid has no current row and
            // leaves the buttons as they are.
            if (this.dgvItemDetail.CurrentRow == null)
                return;
            if (this.dgvItemDetail.CurrentRow.Index == 0)
            {
                this.btnMoveUp.Enabled = false;
                this.btnMoveDown.Enabled = true;
            }
            else if (this.dgvItemDetail.CurrentRow.Index == this.dgvItemDetail.Rows.Count - 1)
            {
                this.btnMoveUp.Enabled = true;
                this.btnMoveDown.Enabled = false;
            }
            else
            {
                this.btnMoveUp.Enabled = true;
                this.btnMoveDown.Enabled = true;
            }
        }
        /// <summary>
        /// The Edit button is enabled only after a row click has cached ItemDetail.Index.
        /// </summary>
        private void BeginEdit()
        {
            this.btnEditDetail.Enabled = true;
            this.SetMoveBtnStatus();
        }
        /// <summary>
        /// Disabling Edit after an edit or delete means the next edit needs a fresh row click and a
        /// freshly cached [Index].
        /// </summary>
        private void EndEdit()
        {
            this.btnEditDetail.Enabled = false;
        }
        /// <summary>
        /// Copies the scheme text into ItemMain.Content before checking it. Empty text puts a
        /// prompt with the field caption in lblMsg2, focuses the box and returns false. Text made
        /// only of spaces passes the check.
        /// </summary>
        private bool GetMainContent()
        {
            ItemMain.Content = this.txtItemMain.Text;
            if (ItemMain.Content.Length == 0)
            {
                this.lblMsg2.Text = "请填写" + this.itemItemMain.Text;
                this.txtItemMain.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// All three editor values reach ItemDetail before the check, so they change even when the
        /// method returns false. Only Item is required; Unit may be empty and Price may be 0.
        /// </summary>
        private bool GetDetailContent()
        {
            ItemDetail.Item = this.txtItem.Text;
            ItemDetail.Unit = this.txtUnit.Text;
            ItemDetail.Price = this.sePrice.Value;
            if (ItemDetail.Item.Length == 0)
            {
                this.lblMsg2.Text = "请填写" + this.itemItem.Text;
                this.txtItem.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Clears only the editors; the cached ItemDetail.Index is left as it is.
        /// </summary>
        private void CleanDetailContent()
        {
            this.txtItem.Text = "";
            this.sePrice.Value = 0M;
            this.txtUnit.Text = "";
        }
        private void CleanMainContent()
        {
            this.txtItemMain.Text = "";
        }
        /// <summary>
        /// Builds an INSERT ... SELECT guarded by NOT EXISTS. If the scheme already has an item
        /// with the same Item text, no row is inserted. The method only builds the text;
        /// btnAddDetail_Click runs it.
        /// </summary>
        private StringBuilder AddDetail()
        {
            // Also stores the quoted Id in ItemMain.Id, which later SQL in this form reads.
            ItemMain.Id = "'" + EscapeSql(CBoxEditHelper.GetSelectedId(this.cbbItemMain)) + "'";
            StringBuilder addBuilder = new StringBuilder();
            addBuilder.Append(" insert into tb_ItemDetail  (");
            addBuilder.Append(" Id,      ");
            addBuilder.Append(" [Index], ");
            addBuilder.Append(" Item,    ");
            addBuilder.Append(" Unit,    ");
            addBuilder.Append(" Price )  ");
            addBuilder.Append(" select   ");
            addBuilder.Append(ItemMain.Id + ",'");
            // The new item goes after the existing rows: it gets the highest [Index] in the grid
            // plus 1, e.g. '4' after 1, 2, 3 and also after 1, 3 once 2 was deleted.
            int lastIndex = 0;
            for (int index = 0; index < this.dgvItemDetail.RowCount; ++index)
                lastIndex = Math.Max(lastIndex, Convert.ToInt32(this.dgvItemDetail.Rows[index].Cells["Index"].Value));
            addBuilder.Append((lastIndex + 1).ToString() + "','");
            addBuilder.Append(EscapeSql(ItemDetail.Item) + "','");
            addBuilder.Append(EscapeSql(ItemDetail.Unit) + "','");
            addBuilder.Append(ItemDetail.Price.ToString() + "'");
            addBuilder.Append(" where  not exists  ( ");
            addBuilder.Append(" select 1             ");
            addBuilder.Append(" from   tb_ItemDetail ");
            addBuilder.Append(" where  Id   =" + ItemMain.Id);
            addBuilder.Append(" and    Item ='" + EscapeSql(ItemDetail.Item) + "');");
            return addBuilder;
        }
        /// <summary>
        /// Returns DBHelper.Update's result. ItemMain.Id must already hold the quoted scheme Id,
        /// which btnEditDetail_Click sets just before calling this.
        /// </summary>
        private bool EditDetail()
        {
            StringBuilder updateBuilder = new StringBuilder();
            updateBuilder.Append(" update tb_ItemDetail set  ");
            updateBuilder.Append(" Item        ='" + EscapeSql(ItemDetail.Item) + "',");
            updateBuilder.Append(" Unit        ='" + EscapeSql(ItemDetail.Unit) + "',");
            updateBuilder.Append(" Price       ='" + ItemDetail.Price.ToString() + "'");
            // Uses ItemMain.Id as set by the caller and the ItemDetail.Index cached when a grid
            // cell was clicked (and moved with that row). Editing therefore changes the row that
            // was last clicked, whatever the text boxes now hold.
            updateBuilder.Append(" where Id    =" + ItemMain.Id);
            updateBuilder.Append(" and [Index] ='" + ItemDetail.Index.ToString() + "'");
            return DBHelper.Update(updateBuilder);
        }
        /// <summary>
        /// Adds one DELETE per selected grid row, matched by scheme Id and the [Index] stored in
        /// that row. When the loop ends, ItemDetail.Index holds the last selected row's value. With
        /// no rows selected, an empty batch goes to DBHelper.Delete.
        /// </summary>
        private bool DeleteDetail()
        {
            StringBuilder delBuilder = new StringBuilder();
            ItemMain.Id = "'" + EscapeSql(CBoxEditHelper.GetSelectedId(this.cbbItemMain)) + "'";
            for (int index = 0; index < this.dgvItemDetail.SelectedRows.Count; ++index)
            {
                ItemDetail.Index = Convert.ToInt32(this.dgvItemDetail.SelectedRows[index].Cells["Index"].Value);
                delBuilder.Append(" delete from tb_ItemDetail ");
                delBuilder.Append(" where Id     =" + ItemMain.Id);
                delBuilder.Append(" and  [Index] =" + ItemDetail.Index.ToString() + ";");
            }
            return DBHelper.Delete(delBuilder);
        }
        /// <summary>
        /// The new Id from GuidHelper.NewGuid(true) is appended as-is, while other handlers wrap
        /// the selected Id in quotes. NOT EXISTS skips the insert when a scheme with the same
        /// Content already exists, and the else branch reports that case together with failure.
        /// </summary>
        private void btnAddMain_Click(object sender, EventArgs e)
        {
            if (!this.GetMainContent())
                return;
            ItemMain.Id = GuidHelper.NewGuid(true);
            StringBuilder BtnAddMainBuilder = new StringBuilder();
            BtnAddMainBuilder.Append(" insert into tb_ItemMain ( ");
            BtnAddMainBuilder.Append(" Id,       ");
            BtnAddMainBuilder.Append(" Content )");
            BtnAddMainBuilder.Append(" select   ");
            BtnAddMainBuilder.Append(ItemMain.Id + ",'");
            BtnAddMainBuilder.Append(EscapeSql(ItemMain.Content) + "'");
            BtnAddMainBuilder.Append(" where  not exists ( ");
            BtnAddMainBuilder.Append(" select 1            ");
            BtnAddMainBuilder.Append(" from tb_ItemMain    ");
            BtnAddMainBuilder.Append(" where  Content ='" + EscapeSql(ItemMain.Content) + "');");
            this.stopwatch.Restart();
            if (DBHelper.Insert(BtnAddMainBuilder))
            {
                this.CleanMainContent();
                this.InitItemMain();
                FrmEdit.Instance.InitItemMain();
                this.stopwatch.Stop();
                this.lblMsg1.Text = "增加成功，耗时 " + DateHelper.FormatTime(this.stopwatch);
            }
            else
            {
                this.stopwatch.Stop();
                this.lblMsg1.Text = "增加失败或记录已存在，耗时 " + DateHelper.FormatTime(this.stopwatch);
            }
        }
        /// <summary>
        /// Renames the selected scheme to the text in txtItemMain. If the update fails the handler
        /// returns early, so the stopwatch keeps running and neither label changes.
        /// </summary>
        private void btnEditMain_Click(object sender, EventArgs e)
        {
            if (!this.GetMainContent())
                return;
            ItemMain.Id = "'" + EscapeSql(CBoxEditHelper.GetSelectedId(this.cbbItemMain)) + "'";
            StringBuilder BtnEditMainBuilder = new StringBuilder();
            BtnEditMainBuilder.Append(" update tb_ItemMain ");
            BtnEditMainBuilder.Append(" set   Content ='" + EscapeSql(ItemMain.Content) + "'");
            BtnEditMainBuilder.Append(" where Id      =" + ItemMain.Id);
            this.stopwatch.Restart();
            if (!DBHelper.Update(BtnEditMainBuilder))
                return;
            this.CleanMainContent();
            this.InitItemMain();
            FrmEdit.Instance.InitItemMain();
            this.stopwatch.Stop();
            this.lblMsg1.Text = "修改成功，耗时 " + DateHelper.FormatTime(this.stopwatch);
        }
        /// <summary>
        /// The prompt shows ItemMain.Content, which was last set by a combo selection or a Content
        /// check. The scheme row and all of its detail rows are removed in one batch run through
        /// DBHelper.Update.
        /// </summary>
        private void btnDeleteMain_Click(object sender, EventArgs e)
        {
            if (!MB.Ask("即将删除该收费方案及明细：" + ItemMain.Content + "\n选【是】继续删除，选【否】取消操作"))
                return;
            ItemMain.Id = "'" + EscapeSql(CBoxEditHelper.GetSelectedId(this.cbbItemMain)) + "'";
            StringBuilder BtnDeleteMainBuilder = new StringBuilder();
            BtnDeleteMainBuilder.Append(" delete from tb_ItemMain ");
            BtnDeleteMainBuilder.Append(" where  Id =" + ItemMain.Id + ";");
            BtnDeleteMainBuilder.Append(" delete from tb_ItemDetail ");
            BtnDeleteMainBuilder.Append(" where  Id =" + ItemMain.Id + ";");
            this.stopwatch.Restart();
            if (!DBHelper.Update(BtnDeleteMainBuilder))
                return;
            this.CleanMainContent();
            this.InitItemMain();
            FrmEdit.Instance.InitItemMain();
            this.stopwatch.Stop();
            this.lblMsg1.Text = "删除成功，耗时 " + DateHelper.FormatTime(this.stopwatch);
        }
        /// <summary>
        /// Copies the selected scheme and every grid row in a single batch. The copy's name is the
        /// combo text followed by the current time, so copying twice within one second yields the
        /// same name. Detail rows are renumbered 1..n in grid order; rows stored with [Index] 2, 5
        /// and 7 become 1, 2 and 3. The scheme's own Content is not checked for being empty here.
        /// </summary>
        private void btnCopyMain_Click(object sender, EventArgs e)
        {
            ItemMain.Id = GuidHelper.NewGuid(true);
            ItemMain.Content = this.cbbItemMain.Text;
            ItemMain.NewContent = ItemMain.Content + DateTime.Now.ToString("（HH：mm：ss）");
            StringBuilder BtnCopyMainBuilder = new StringBuilder();
            BtnCopyMainBuilder.Append(" insert into tb_ItemMain (");
            BtnCopyMainBuilder.Append(" Id,       ");
            BtnCopyMainBuilder.Append(" Content   ");
            BtnCopyMainBuilder.Append(" ) values (");
            BtnCopyMainBuilder.Append(ItemMain.Id + ",'");
            BtnCopyMainBuilder.Append(EscapeSql(ItemMain.NewContent) + "');");
            for (int rowIndex = 0; rowIndex < this.dgvItemDetail.RowCount; ++rowIndex)
            {
                ItemDetail.Index = rowIndex + 1;
                ItemDetail.Item = DgvHelper.GetString(this.dgvItemDetail, rowIndex, "Item");
                ItemDetail.Unit = DgvHelper.GetString(this.dgvItemDetail, rowIndex, "Unit");
                ItemDetail.Price = DgvHelper.GetDecimal(this.dgvItemDetail, rowIndex, "Price");
                BtnCopyMainBuilder.Append(" insert into tb_ItemDetail ( ");
                BtnCopyMainBuilder.Append(" Id,         ");
                BtnCopyMainBuilder.Append(" [Index],    ");
                BtnCopyMainBuilder.Append(" Item,       ");
                BtnCopyMainBuilder.Append(" Unit,       ");
                BtnCopyMainBuilder.Append(" Price       ");
                BtnCopyMainBuilder.Append(" )  values  (");
                BtnCopyMainBuilder.Append(ItemMain.Id + ",'");
                BtnCopyMainBuilder.Append(ItemDetail.Index.ToString() + "','");
                BtnCopyMainBuilder.Append(EscapeSql(ItemDetail.Item) + "','");
                BtnCopyMainBuilder.Append(EscapeSql(ItemDetail.Unit) + "','");
                BtnCopyMainBuilder.Append(ItemDetail.Price.ToString() + "');");
            }
            this.stopwatch.Restart();
            if (!DBHelper.Update(BtnCopyMainBuilder))
                return;
            this.CleanMainContent();
            this.InitItemMain();
            FrmEdit.Instance.InitItemMain();
            this.stopwatch.Stop();
            this.lblMsg1.Text = "复制成功，耗时 " + DateHelper.FormatTime(this.stopwatch);
        }
        /// <summary>
        /// On success the grid is rebound first, then the editors are cleared. The new row
        /// therefore appears with the [Index] that AddDetail computed from the grid as it was
        /// before the insert.
        /// </summary>
        private void btnAddDetail_Click(object sender, EventArgs e)
        {
            if (!this.GetDetailContent())
                return;
            this.stopwatch.Restart();
            if (DBHelper.Insert(this.AddDetail()))
            {
                this.BindDetail();
                this.CleanDetailContent();
                FrmEdit.Instance.InitItemMain();
                this.stopwatch.Stop();
                this.lblMsg2.Text = "增加成功，耗时 " + DateHelper.FormatTime(this.stopwatch);
            }
            else
            {
                this.stopwatch.Stop();
                this.lblMsg2.Text = "增加失败或记录已存在，耗时 " + DateHelper.FormatTime(this.stopwatch);
            }
        }
        /// <summary>
        /// Sets ItemMain.Id first because EditDetail reads it. The row that gets updated is the one
        /// whose [Index] a cell click or a move last cached.
        /// </summary>
        private void btnEditDetail_Click(object sender, EventArgs e)
        {
            ItemMain.Id = "'" + EscapeSql(CBoxEditHelper.GetSelectedId(this.cbbItemMain)) + "'";
            // No selected scheme leaves only the quotes.
            if (ItemMain.Id == "''")
            {
                MT.Error("请先选择要修改的数据");
            }
            else
            {
                if (!this.GetDetailContent())
                    return;
                this.stopwatch.Restart();
                if (!this.EditDetail())
                    return;
                this.CleanDetailContent();
                this.BindDetail();
                FrmEdit.Instance.InitItemMain();
                this.EndEdit();
                this.stopwatch.Stop();
                this.lblMsg2.Text = "修改成功，耗时 " + DateHelper.FormatTime(this.stopwatch);
            }
        }
        /// <summary>
        /// The prompt counts the selected rows, while DeleteDetail removes the rows by their stored
        /// [Index]. After the delete the grid is rebound, and the remaining [Index] values may have
        /// gaps, which AddDetail handles by taking the highest one.
        /// </summary>
        private void btnDeleteDetail_Click(object sender, EventArgs e)
        {
            if (!MB.Ask(string.Format("即将删除 {0} 条数据！\n选【是】继续删除，选【否】取消操作", this.dgvItemDetail.SelectedRows.Count)))
                return;
            this.stopwatch.Restart();
            if (!this.DeleteDetail())
                return;
            this.CleanDetailContent();
            this.BindDetail();
            FrmEdit.Instance.InitItemMain();
            this.EndEdit();
            this.stopwatch.Stop();
            this.lblMsg2.Text = "删除成功，耗时 " + DateHelper.FormatTime(this.stopwatch);
        }
        private void btnCleanDetail_Click(object sender, EventArgs e)
        {
            this.CleanDetailContent();
        }
        /// <summary>
        /// Reloads the grid from the database, dropping any unsaved order or cell edits shown in
        /// the grid.
        /// </summary>
        private void btnRefreshDetail_Click(object sender, EventArgs e)
        {
            this.BindDetail();
        }
        /// <summary>
        /// Only forwards the button and grid to DgvHelper.InitSelectButton; all selection behaviour
        /// is there.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            DgvHelper.InitSelectButton(this.btnSelectDetail, this.dgvItemDetail);
        }
        /// <summary>
        /// Keeps txtItemMain and ItemMain.Content in step with the chosen scheme, so the scheme
        /// Edit and Delete handlers start from its current name.
        /// </summary>
        private void cbbItemMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            ItemMain.Content = this.cbbItemMain.Text;
            this.txtItemMain.Text = this.cbbItemMain.Text;
            this.BindDetail();
        }
        /// <summary>
        /// Fires for any cell, so selecting a row is enough to load it. The cached [Index] is the
        /// key EditDetail uses later, and it is not recalculated from the position of the row.
        /// </summary>
        private void dgvItemDetail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            this.BeginEdit();
            ItemDetail.Index = Convert.ToInt32(DgvHelper.GetString(this.dgvItemDetail, "Index"));
            this.txtItem.Text = DgvHelper.GetString(this.dgvItemDetail, "Item");
            this.txtUnit.Text = DgvHelper.GetString(this.dgvItemDetail, "Unit");
            this.sePrice.Value = DgvHelper.GetDecimal(this.dgvItemDetail, "Price");
        }
        /// <summary>
        /// Acts only on a right button release over the column header row (RowIndex -1); the pmHead
        /// menu opens at the cursor.
        /// </summary>
        private void dgvItemDetail_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || e.RowIndex != -1)
                return;
            DgvHelper.ShowHeaderMenu(sender, this.pmHead, Control.MousePosition);
        }
        /// <summary>
        /// Reordering or resizing a column stores the grid layout right away through
        /// DgvHelper.SaveStyle.
        /// </summary>
        private void dgvItemDetail_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);
        }
        private void dgvItemDetail_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);
        }
        /// <summary>
        /// Drawing after each row is handed to DgvHelper.RowPostPaint; the grid reserves a 60-pixel
        /// row header that it can draw into.
        /// </summary>
        private void dgvItemDetail_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DgvHelper.RowPostPaint(sender, e);
        }
        /// <summary>
        /// The move has to come before SaveStatusSort, because SaveStatusSort persists the grid's
        /// new positions as [Index] values. Button states are refreshed in between for the row that
        /// moved.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            DgvHelper.MoveUp(this.dgvItemDetail);
            this.SetMoveBtnStatus();
            this.SaveStatusSort();
        }
        /// <summary>
        /// The same order as a move up: move the row, refresh the buttons, then store the new
        /// order.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            DgvHelper.MoveDown(this.dgvItemDetail);
            this.SetMoveBtnStatus();
            this.SaveStatusSort();
        }
        /// <summary>
        /// Disposes the container's components before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds two layout groups, the scheme editor and the item editor, each with its own
        /// message label. It also wires the click and selection handlers and creates the header
        /// popup menu. The detail Edit button starts disabled and the price editor starts at 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmItem));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.txtUnit = new TextEdit();
            this.txtItem = new TextEdit();
            this.txtItemMain = new TextEdit();
            this.cbbItemMain = new ComboBoxEdit();
            this.dgvItemDetail = new DataGridView();
            this.btnMoveDown = new SimpleButton();
            this.btnMoveUp = new SimpleButton();
            this.btnCopyMain = new SimpleButton();
            this.btnEditMain = new SimpleButton();
            this.btnAddMain = new SimpleButton();
            this.btnDeleteMain = new SimpleButton();
            this.btnSelectDetail = new SimpleButton();
            this.btnRefreshDetail = new SimpleButton();
            this.btnAddDetail = new SimpleButton();
            this.btnEditDetail = new SimpleButton();
            this.btnCleanDetail = new SimpleButton();
            this.btnDeleteDetail = new SimpleButton();
            this.lblMsg2 = new LabelControl();
            this.lblMsg1 = new LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemItemMain = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();

            this.barManager1 = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.barBtnCleanSelected = new BarButtonItem();
            this.barBtnCleanAll = new BarButtonItem();
            this.barBtnCopy = new BarButtonItem();
            this.barBtnAddRow = new BarButtonItem();
            this.barHeaderItem = new BarHeaderItem();
            this.pmHead = new PopupMenu(this.components);
            this.sePrice = new SpinEdit();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl1.BeginInit();
            this.layoutControl1.SuspendLayout();
            this.txtUnit.Properties.BeginInit();
            this.txtItem.Properties.BeginInit();
            this.txtItemMain.Properties.BeginInit();
            this.cbbItemMain.Properties.BeginInit();
            ((ISupportInitialize)this.dgvItemDetail).BeginInit();
            this.layoutControlGroup1.BeginInit();
            this.layoutControlGroup3.BeginInit();
            this.layoutControlItem9.BeginInit();
            this.layoutControlItem10.BeginInit();
            this.layoutControlItem11.BeginInit();
            this.layoutControlItem13.BeginInit();
            this.itemItemMain.BeginInit();
            this.layoutControlItem12.BeginInit();
            this.layoutControlGroup5.BeginInit();
            this.layoutControlItem2.BeginInit();
            this.layoutControlItem1.BeginInit();
            this.layoutControlItem5.BeginInit();
            this.layoutControlItem27.BeginInit();
            this.layoutControlItem6.BeginInit();
            this.layoutControlItem4.BeginInit();
            this.layoutControlItem3.BeginInit();
            this.layoutControlItem7.BeginInit();
            this.layoutControlItem8.BeginInit();
            this.layoutControlItem14.BeginInit();
            this.layoutControlItem15.BeginInit();
            this.itemItem.BeginInit();
            this.layoutControlItem18.BeginInit();
            this.barManager1.BeginInit();
            this.pmHead.BeginInit();
            this.sePrice.Properties.BeginInit();
            this.layoutControlItem16.BeginInit();
            this.SuspendLayout();
            this.layoutControl1.Controls.Add(this.sePrice);
            this.layoutControl1.Controls.Add(this.txtUnit);
            this.layoutControl1.Controls.Add(this.txtItem);
            this.layoutControl1.Controls.Add(this.txtItemMain);
            this.layoutControl1.Controls.Add(this.cbbItemMain);
            this.layoutControl1.Controls.Add(this.dgvItemDetail);
            this.layoutControl1.Controls.Add(this.btnMoveDown);
            this.layoutControl1.Controls.Add(this.btnMoveUp);
            this.layoutControl1.Controls.Add(this.btnCopyMain);
            this.layoutControl1.Controls.Add(this.btnEditMain);
            this.layoutControl1.Controls.Add(this.btnAddMain);
            this.layoutControl1.Controls.Add(this.btnDeleteMain);
            this.layoutControl1.Controls.Add(this.btnSelectDetail);
            this.layoutControl1.Controls.Add(this.btnRefreshDetail);
            this.layoutControl1.Controls.Add(this.btnAddDetail);
            this.layoutControl1.Controls.Add(this.btnEditDetail);
            this.layoutControl1.Controls.Add(this.btnCleanDetail);
            this.layoutControl1.Controls.Add(this.btnDeleteDetail);
            this.layoutControl1.Controls.Add(this.lblMsg2);
            this.layoutControl1.Controls.Add(this.lblMsg1);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Margin = new Padding(3, 2, 3, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(732, 364, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(819, 474);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            this.txtUnit.Location = new Point(472, 200);
            this.txtUnit.Margin = new Padding(3, 2, 3, 2);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new Size(91, 20);
            this.txtUnit.StyleController = this.layoutControl1;
            this.txtUnit.TabIndex = 58;
            this.txtItem.Location = new Point(277, 200);
            this.txtItem.Margin = new Padding(3, 2, 3, 2);
            this.txtItem.Name = "txtItem";
            this.txtItem.Size = new Size(129, 20);
            this.txtItem.StyleController = this.layoutControl1;
            this.txtItem.TabIndex = 57;
            this.txtItemMain.Location = new Point(75, 56);
            this.txtItemMain.Margin = new Padding(3, 2, 3, 2);
            this.txtItemMain.MaximumSize = new Size(306, 0);
            this.txtItemMain.MinimumSize = new Size(306, 0);
            this.txtItemMain.Name = "txtItemMain";
            this.txtItemMain.Properties.Appearance.BackColor = Color.White;
            this.txtItemMain.Properties.Appearance.Options.UseBackColor = true;
            this.txtItemMain.Size = new Size(306, 20);
            this.txtItemMain.StyleController = this.layoutControl1;
            this.txtItemMain.TabIndex = 56;
            this.cbbItemMain.Location = new Point(75, 200);
            this.cbbItemMain.Margin = new Padding(3, 2, 3, 2);
            this.cbbItemMain.Name = "cbbItemMain";
            this.cbbItemMain.Properties.Appearance.BackColor = Color.White;
            this.cbbItemMain.Properties.Appearance.Options.UseBackColor = true;
            this.cbbItemMain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            this.cbbItemMain.Size = new Size(136, 20);
            this.cbbItemMain.StyleController = this.layoutControl1;
            this.cbbItemMain.TabIndex = 55;
            this.cbbItemMain.SelectedIndexChanged += new EventHandler(this.cbbItemMain_SelectedIndexChanged);
            this.dgvItemDetail.AllowDrop = true;
            this.dgvItemDetail.BorderStyle = BorderStyle.None;
            this.dgvItemDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItemDetail.Location = new Point(22, 282);
            this.dgvItemDetail.Margin = new Padding(3, 2, 3, 2);
            this.dgvItemDetail.Name = "dgvItemDetail";
            this.dgvItemDetail.RowHeadersWidth = 60;
            this.dgvItemDetail.RowTemplate.Height = 27;
            this.dgvItemDetail.Size = new Size(775, 172);
            this.dgvItemDetail.TabIndex = 54;
            this.dgvItemDetail.CellMouseUp += new DataGridViewCellMouseEventHandler(this.dgvItemDetail_CellMouseUp);
            this.btnMoveDown.ImageOptions.Image = (Image)componentResourceManager.GetObject("btnMoveDown.ImageOptions.Image");
            this.btnMoveDown.Location = new Point(212, 250);
            this.btnMoveDown.Margin = new Padding(3, 2, 3, 2);
            this.btnMoveDown.MaximumSize = new Size(86, 26);
            this.btnMoveDown.MinimumSize = new Size(86, 26);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new Size(86, 26);
            this.btnMoveDown.StyleController = this.layoutControl1;
            this.btnMoveDown.TabIndex = 53;
            this.btnMoveDown.Text = "下移";
            this.btnMoveDown.Click += new EventHandler(this.btnMoveDown_Click);
            this.btnMoveUp.ImageOptions.Image = (Image)componentResourceManager.GetObject("btnMoveUp.ImageOptions.Image");
            this.btnMoveUp.Location = new Point(118, 250);
            this.btnMoveUp.Margin = new Padding(3, 2, 3, 2);
            this.btnMoveUp.MaximumSize = new Size(86, 26);
            this.btnMoveUp.MinimumSize = new Size(86, 26);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new Size(86, 26);
            this.btnMoveUp.StyleController = this.layoutControl1;
            this.btnMoveUp.TabIndex = 52;
            this.btnMoveUp.Text = "上移";
            this.btnMoveUp.Click += new EventHandler(this.btnMoveUp_Click);
            this.btnCopyMain.Appearance.ForeColor = Color.Red;
            this.btnCopyMain.Appearance.Options.UseForeColor = true;
            this.btnCopyMain.ImageOptions.Image = (Image)componentResourceManager.GetObject("btnCopyMain.ImageOptions.Image");
            this.btnCopyMain.Location = new Point(24, 106);
            this.btnCopyMain.Margin = new Padding(3, 2, 3, 2);
            this.btnCopyMain.MaximumSize = new Size(86, 26);
            this.btnCopyMain.MinimumSize = new Size(86, 26);
            this.btnCopyMain.Name = "btnCopyMain";
            this.btnCopyMain.Size = new Size(86, 26);
            this.btnCopyMain.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "提示";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "复制收费方案，包括方案明细";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnCopyMain.SuperTip = superToolTip1;
            this.btnCopyMain.TabIndex = 46;
            this.btnCopyMain.Text = "复制方案";
            this.btnCopyMain.Click += new EventHandler(this.btnCopyMain_Click);
            this.btnEditMain.ImageOptions.Image = (Image)componentResourceManager.GetObject("btnEditMain.ImageOptions.Image");
            this.btnEditMain.Location = new Point(212, 106);
            this.btnEditMain.Margin = new Padding(3, 2, 3, 2);
            this.btnEditMain.MaximumSize = new Size(86, 26);
            this.btnEditMain.MinimumSize = new Size(86, 26);
            this.btnEditMain.Name = "btnEditMain";
            this.btnEditMain.Size = new Size(86, 26);
            this.btnEditMain.StyleController = this.layoutControl1;
            this.btnEditMain.TabIndex = 44;
            this.btnEditMain.Text = "修改";
            this.btnEditMain.Click += new EventHandler(this.btnEditMain_Click);
            this.btnAddMain.ImageOptions.Image = (Image)componentResourceManager.GetObject("btnAddMain.ImageOptions.Image");
            this.btnAddMain.Location = new Point(306, 106);
            this.btnAddMain.Margin = new Padding(3, 2, 3, 2);
            this.btnAddMain.MaximumSize = new Size(86, 26);
            this.btnAddMain.MinimumSize = new Size(86, 26);
            this.btnAddMain.Name = "btnAddMain";
            this.btnAddMain.Size = new Size(86, 26);
            this.btnAddMain.StyleController = this.layoutControl1;
            this.btnAddMain.TabIndex = 43;
            this.btnAddMain.Text = "增加";
            this.btnAddMain.Click += new EventHandler(this.btnAddMain_Click);
            this.btnDeleteMain.ImageOptions.Image = (Image)componentResourceManager.GetObject("btnDeleteMain.ImageOptions.Image");
            this.btnDeleteMain.Location = new Point(118, 106);
            this.btnDeleteMain.Margin = new Padding(3, 2, 3, 2);
            this.btnDeleteMain.MaximumSize = new Size(86, 26);
            this.btnDeleteMain.MinimumSize = new Size(86, 26);
            this.btnDeleteMain.Name = "btnDeleteMain";
            this.btnDeleteMain.Size = new Size(86, 26);
            this.btnDeleteMain.StyleController = this.layoutControl1;
            this.btnDeleteMain.TabIndex = 42;
            this.btnDeleteMain.Text = "删除";
            this.btnDeleteMain.Click += new EventHandler(this.btnDeleteMain_Click);
            this.btnSelectDetail.ImageOptions.Image = (Image)componentResourceManager.GetObject("btnSelectDetail.ImageOptions.Image");
            this.btnSelectDetail.Location = new Point(400, 250);
            this.btnSelectDetail.Margin = new Padding(3, 2, 3, 2);
            this.btnSelectDetail.MaximumSize = new Size(86, 26);
            this.btnSelectDetail.MinimumSize = new Size(86, 26);
            this.btnSelectDetail.Name = "btnSelectDetail";
            this.btnSelectDetail.Size = new Size(86, 26);
            this.btnSelectDetail.StyleController = this.layoutControl1;
            this.btnSelectDetail.TabIndex = 40;
            this.btnSelectDetail.Text = "全选";
            this.btnSelectDetail.Click += new EventHandler(this.btnSelect_Click);
            this.btnRefreshDetail.ImageOptions.Image = (Image)componentResourceManager.GetObject("btnRefreshDetail.ImageOptions.Image");
            this.btnRefreshDetail.Location = new Point(24, 250);
            this.btnRefreshDetail.Margin = new Padding(3, 2, 3, 2);
            this.btnRefreshDetail.MaximumSize = new Size(86, 26);
            this.btnRefreshDetail.MinimumSize = new Size(86, 26);
            this.btnRefreshDetail.Name = "btnRefreshDetail";
            this.btnRefreshDetail.Size = new Size(86, 26);
            this.btnRefreshDetail.StyleController = this.layoutControl1;
            this.btnRefreshDetail.TabIndex = 19;
            this.btnRefreshDetail.Text = "刷新";
            this.btnRefreshDetail.Click += new EventHandler(this.btnRefreshDetail_Click);
            this.btnAddDetail.ImageOptions.Image = (Image)componentResourceManager.GetObject("btnAddDetail.ImageOptions.Image");
            this.btnAddDetail.Location = new Point(682, 250);
            this.btnAddDetail.Margin = new Padding(3, 2, 3, 2);
            this.btnAddDetail.MaximumSize = new Size(86, 26);
            this.btnAddDetail.MinimumSize = new Size(86, 26);
            this.btnAddDetail.Name = "btnAddDetail";
            this.btnAddDetail.Size = new Size(86, 26);
            this.btnAddDetail.StyleController = this.layoutControl1;
            this.btnAddDetail.TabIndex = 17;
            this.btnAddDetail.Text = "增加";
            this.btnAddDetail.Click += new EventHandler(this.btnAddDetail_Click);
            this.btnEditDetail.Enabled = false;
            this.btnEditDetail.ImageOptions.Image = (Image)componentResourceManager.GetObject("btnEditDetail.ImageOptions.Image");
            this.btnEditDetail.Location = new Point(588, 250);
            this.btnEditDetail.Margin = new Padding(3, 2, 3, 2);
            this.btnEditDetail.MaximumSize = new Size(86, 26);
            this.btnEditDetail.MinimumSize = new Size(86, 26);
            this.btnEditDetail.Name = "btnEditDetail";
            this.btnEditDetail.Size = new Size(86, 26);
            this.btnEditDetail.StyleController = this.layoutControl1;
            this.btnEditDetail.TabIndex = 16;
            this.btnEditDetail.Text = "修改";
            this.btnEditDetail.Click += new EventHandler(this.btnEditDetail_Click);
            this.btnCleanDetail.ImageOptions.Image = (Image)componentResourceManager.GetObject("btnCleanDetail.ImageOptions.Image");
            this.btnCleanDetail.Location = new Point(306, 250);
            this.btnCleanDetail.Margin = new Padding(3, 2, 3, 2);
            this.btnCleanDetail.MaximumSize = new Size(86, 26);
            this.btnCleanDetail.MinimumSize = new Size(86, 26);
            this.btnCleanDetail.Name = "btnCleanDetail";
            this.btnCleanDetail.Size = new Size(86, 26);
            this.btnCleanDetail.StyleController = this.layoutControl1;
            this.btnCleanDetail.TabIndex = 15;
            this.btnCleanDetail.Text = "清空";
            this.btnCleanDetail.Click += new EventHandler(this.btnCleanDetail_Click);
            this.btnDeleteDetail.ImageOptions.Image = (Image)componentResourceManager.GetObject("btnDeleteDetail.ImageOptions.Image");
            this.btnDeleteDetail.Location = new Point(494, 250);
            this.btnDeleteDetail.Margin = new Padding(3, 2, 3, 2);
            this.btnDeleteDetail.MaximumSize = new Size(86, 26);
            this.btnDeleteDetail.MinimumSize = new Size(86, 26);
            this.btnDeleteDetail.Name = "btnDeleteDetail";
            this.btnDeleteDetail.Size = new Size(86, 26);
            this.btnDeleteDetail.StyleController = this.layoutControl1;
            this.btnDeleteDetail.TabIndex = 14;
            this.btnDeleteDetail.Text = "删除";
            this.btnDeleteDetail.Click += new EventHandler(this.btnDeleteDetail_Click);
            this.lblMsg2.Appearance.ForeColor = Color.Red;
            this.lblMsg2.Appearance.Options.UseForeColor = true;
            this.lblMsg2.Location = new Point(75, 228);
            this.lblMsg2.Margin = new Padding(3, 2, 3, 2);
            this.lblMsg2.Name = "lblMsg2";
            this.lblMsg2.Size = new Size(720, 14);
            this.lblMsg2.StyleController = this.layoutControl1;
            this.lblMsg2.TabIndex = 5;
            this.lblMsg1.Appearance.ForeColor = Color.Red;
            this.lblMsg1.Appearance.Options.UseForeColor = true;
            this.lblMsg1.Location = new Point(75, 84);
            this.lblMsg1.Margin = new Padding(3, 2, 3, 2);
            this.lblMsg1.Name = "lblMsg1";
            this.lblMsg1.Size = new Size(720, 14);
            this.lblMsg1.StyleController = this.layoutControl1;
            this.lblMsg1.TabIndex = 5;
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[2]
            {
                this.layoutControlGroup3,
                this.layoutControlGroup5
            });
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(819, 474);
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup3.CaptionImageOptions.Image = (Image)componentResourceManager.GetObject("layoutControlGroup3.CaptionImageOptions.Image");
            this.layoutControlGroup3.CustomizationFormText = "编辑收费方案";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[6]
            {
                this.layoutControlItem9,
                this.layoutControlItem10,
                this.layoutControlItem11,
                this.layoutControlItem13,
                this.itemItemMain,
                this.layoutControlItem12
            });
            this.layoutControlGroup3.Location = new Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new Size(801, 144);
            this.layoutControlGroup3.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 8);
            this.layoutControlGroup3.Text = "编辑收费方案";
            this.layoutControlItem9.Control = this.btnDeleteMain;
            this.layoutControlItem9.Location = new Point(94, 50);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new Size(94, 34);
            this.layoutControlItem9.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem9.Text = "删除";
            this.layoutControlItem9.TextSize = new Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlItem10.Control = this.btnEditMain;
            this.layoutControlItem10.Location = new Point(188, 50);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new Size(94, 34);
            this.layoutControlItem10.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem10.Text = "修改";
            this.layoutControlItem10.TextSize = new Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            this.layoutControlItem11.Control = this.btnAddMain;
            this.layoutControlItem11.Location = new Point(282, 50);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new Size(497, 34);
            this.layoutControlItem11.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem11.Text = "增加";
            this.layoutControlItem11.TextSize = new Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            this.layoutControlItem13.Control = this.btnCopyMain;
            this.layoutControlItem13.CustomizationFormText = "复制方案";
            this.layoutControlItem13.Location = new Point(0, 50);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new Size(94, 34);
            this.layoutControlItem13.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem13.Text = "复制";
            this.layoutControlItem13.TextSize = new Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            this.itemItemMain.Control = this.txtItemMain;
            this.itemItemMain.CustomizationFormText = "收费方案";
            this.itemItemMain.Location = new Point(0, 0);
            this.itemItemMain.Name = "itemItemMain";
            this.itemItemMain.Size = new Size(779, 28);
            this.itemItemMain.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.itemItemMain.Text = "收费方案";
            this.itemItemMain.TextSize = new Size(48, 14);
            this.layoutControlItem12.Control = this.lblMsg1;
            this.layoutControlItem12.CustomizationFormText = "提示";
            this.layoutControlItem12.Location = new Point(0, 28);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new Size(779, 22);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem12.Text = "提示";
            this.layoutControlItem12.TextSize = new Size(48, 14);
            this.layoutControlGroup5.CaptionImageOptions.Image = (Image)componentResourceManager.GetObject("layoutControlGroup5.CaptionImageOptions.Image");
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[14]
            {
                this.layoutControlItem2,
                this.layoutControlItem1,
                this.layoutControlItem5,
                this.layoutControlItem27,
                this.layoutControlItem6,
                this.layoutControlItem4,
                this.layoutControlItem3,
                this.layoutControlItem7,
                this.layoutControlItem8,
                this.layoutControlItem14,
                this.layoutControlItem15,
                this.itemItem,
                this.layoutControlItem18,
                this.layoutControlItem16
            });
            this.layoutControlGroup5.Location = new Point(0, 144);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new Size(801, 314);
            this.layoutControlGroup5.Text = "编辑收费项目";
            this.layoutControlItem2.Control = this.lblMsg2;
            this.layoutControlItem2.CustomizationFormText = "提示";
            this.layoutControlItem2.Location = new Point(0, 28);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(779, 22);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem2.Text = "提示";
            this.layoutControlItem2.TextSize = new Size(48, 14);
            this.layoutControlItem1.Control = this.btnRefreshDetail;
            this.layoutControlItem1.Location = new Point(0, 50);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(94, 34);
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem1.Text = "刷新";
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem5.Control = this.btnCleanDetail;
            this.layoutControlItem5.Location = new Point(282, 50);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(94, 34);
            this.layoutControlItem5.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem5.Text = "清空";
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem27.Control = this.btnSelectDetail;
            this.layoutControlItem27.Location = new Point(376, 50);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new Size(94, 34);
            this.layoutControlItem27.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem27.Text = "全选";
            this.layoutControlItem27.TextSize = new Size(0, 0);
            this.layoutControlItem27.TextVisible = false;
            this.layoutControlItem6.Control = this.btnDeleteDetail;
            this.layoutControlItem6.Location = new Point(470, 50);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(94, 34);
            this.layoutControlItem6.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem6.Text = "删除";
            this.layoutControlItem6.TextSize = new Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem4.Control = this.btnEditDetail;
            this.layoutControlItem4.Location = new Point(564, 50);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(94, 34);
            this.layoutControlItem4.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem4.Text = "修改";
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem3.Control = this.btnAddDetail;
            this.layoutControlItem3.Location = new Point(658, 50);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(121, 34);
            this.layoutControlItem3.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem3.Text = "增加";
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem7.Control = this.dgvItemDetail;
            this.layoutControlItem7.Location = new Point(0, 84);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new Size(779, 176);
            this.layoutControlItem7.Text = "记录";
            this.layoutControlItem7.TextSize = new Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            this.layoutControlItem8.Control = this.btnMoveUp;
            this.layoutControlItem8.Location = new Point(94, 50);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new Size(94, 34);
            this.layoutControlItem8.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem8.Text = "上移";
            this.layoutControlItem8.TextSize = new Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem14.Control = this.btnMoveDown;
            this.layoutControlItem14.Location = new Point(188, 50);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new Size(94, 34);
            this.layoutControlItem14.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem14.Text = "下移";
            this.layoutControlItem14.TextSize = new Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            this.layoutControlItem15.Control = this.cbbItemMain;
            this.layoutControlItem15.Location = new Point(0, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new Size(195, 28);
            this.layoutControlItem15.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem15.Text = "收费方案";
            this.layoutControlItem15.TextSize = new Size(48, 14);
            this.itemItem.Control = this.txtItem;
            this.itemItem.Location = new Point(195, 0);
            this.itemItem.Name = "itemItem";
            this.itemItem.Size = new Size(195, 28);
            this.itemItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(9, 2, 2, 2);
            this.itemItem.Text = "收费项目";
            this.itemItem.TextSize = new Size(48, 14);
            this.layoutControlItem18.Control = this.txtUnit;
            this.layoutControlItem18.Location = new Point(390, 0);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new Size(157, 28);
            this.layoutControlItem18.Spacing = new DevExpress.XtraLayout.Utils.Padding(9, 2, 2, 2);
            this.layoutControlItem18.Text = "单位";
            this.layoutControlItem18.TextSize = new Size(48, 14);

            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new BarItem[5]
            {
                this.barBtnCleanSelected,
                this.barBtnCleanAll,
                this.barBtnCopy,
                this.barBtnAddRow,
                this.barHeaderItem
            });
            this.barManager1.MaxItemId = 6;
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Margin = new Padding(3, 2, 3, 2);
            this.barDockControlTop.Size = new Size(819, 0);
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 474);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Margin = new Padding(3, 2, 3, 2);
            this.barDockControlBottom.Size = new Size(819, 0);
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Margin = new Padding(3, 2, 3, 2);
            this.barDockControlLeft.Size = new Size(0, 474);
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(819, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Margin = new Padding(3, 2, 3, 2);
            this.barDockControlRight.Size = new Size(0, 474);
            this.barBtnCleanSelected.Caption = "清空选中行内容";
            this.barBtnCleanSelected.Id = 0;
            this.barBtnCleanSelected.ImageOptions.Image = (Image)componentResourceManager.GetObject("barBtnCleanSelected.ImageOptions.Image");
            this.barBtnCleanSelected.Name = "barBtnCleanSelected";
            this.barBtnCleanAll.Caption = "清空全部行内容";
            this.barBtnCleanAll.Id = 1;
            this.barBtnCleanAll.ImageOptions.Image = (Image)componentResourceManager.GetObject("barBtnCleanAll.ImageOptions.Image");
            this.barBtnCleanAll.Name = "barBtnCleanAll";
            this.barBtnCopy.Caption = "复制到下方单元格";
            this.barBtnCopy.Id = 2;
            this.barBtnCopy.ImageOptions.Image = (Image)componentResourceManager.GetObject("barBtnCopy.ImageOptions.Image");
            this.barBtnCopy.Name = "barBtnCopy";
            this.barBtnAddRow.Caption = "增加10行空行";
            this.barBtnAddRow.Id = 3;
            this.barBtnAddRow.ImageOptions.Image = (Image)componentResourceManager.GetObject("barBtnAddRow.ImageOptions.Image");
            this.barBtnAddRow.Name = "barBtnAddRow";
            this.barHeaderItem.Caption = "快捷操作";
            this.barHeaderItem.Id = 5;
            this.barHeaderItem.Name = "barHeaderItem";
            this.pmHead.LinksPersistInfo.AddRange(new LinkPersistInfo[1]
            {
                new LinkPersistInfo(this.barHeaderItem)
            });
            this.pmHead.Manager = this.barManager1;
            this.pmHead.Name = "pmHead";
            this.sePrice.EditValue = new Decimal(new int[4]
            {
                0,
                0,
                0,
                0
            });
            this.sePrice.Location = new Point(629, 200);
            this.sePrice.MenuManager = this.barManager1;
            this.sePrice.Name = "sePrice";
            this.sePrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            this.sePrice.Size = new Size(166, 20);
            this.sePrice.StyleController = this.layoutControl1;
            this.sePrice.TabIndex = 60;
            this.layoutControlItem16.Control = this.sePrice;
            this.layoutControlItem16.Location = new Point(547, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new Size(232, 28);
            this.layoutControlItem16.Spacing = new DevExpress.XtraLayout.Utils.Padding(9, 2, 2, 2);
            this.layoutControlItem16.Text = "单价";
            this.layoutControlItem16.TextSize = new Size(48, 14);
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(819, 474);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new Padding(3, 2, 3, 2);
            this.Name = "FrmItem";
            this.Text = "收费方案";
            this.Load += new EventHandler(this.FrmItem_Load);
            this.layoutControl1.EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.txtUnit.Properties.EndInit();
            this.txtItem.Properties.EndInit();
            this.txtItemMain.Properties.EndInit();
            this.cbbItemMain.Properties.EndInit();
            ((ISupportInitialize)this.dgvItemDetail).EndInit();
            this.layoutControlGroup1.EndInit();
            this.layoutControlGroup3.EndInit();
            this.layoutControlItem9.EndInit();
            this.layoutControlItem10.EndInit();
            this.layoutControlItem11.EndInit();
            this.layoutControlItem13.EndInit();
            this.itemItemMain.EndInit();
            this.layoutControlItem12.EndInit();
            this.layoutControlGroup5.EndInit();
            this.layoutControlItem2.EndInit();
            this.layoutControlItem1.EndInit();
            this.layoutControlItem5.EndInit();
            this.layoutControlItem27.EndInit();
            this.layoutControlItem6.EndInit();
            this.layoutControlItem4.EndInit();
            this.layoutControlItem3.EndInit();
            this.layoutControlItem7.EndInit();
            this.layoutControlItem8.EndInit();
            this.layoutControlItem14.EndInit();
            this.layoutControlItem15.EndInit();
            this.itemItem.EndInit();
            this.layoutControlItem18.EndInit();
            this.barManager1.EndInit();
            this.pmHead.EndInit();
            this.sePrice.Properties.EndInit();
            this.layoutControlItem16.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
