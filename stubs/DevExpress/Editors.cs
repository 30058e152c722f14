// Stand-in for DevExpress WinForms (not the vendor's code): XtraEditors (form, text, combo, checked combo,
// grid look-up, date, spin, check, label, group, buttons) built on System.Windows.Forms controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A form.</summary>
    public class XtraForm : Form { }

    /// <summary>Something that gives editors a shared style (a LayoutControl).</summary>
    public interface IStyleController { }

    /// <summary>Arguments of DropDownButton.ShowDropDownControl.</summary>
    public class ShowDropDownControlEventArgs : EventArgs
    {
        public ShowDropDownControlEventArgs(object dropDownControl) { DropDownControl = dropDownControl; }
        /// <summary>The menu about to open.</summary>
        public object DropDownControl { get; set; }
    }

    /// <summary>Handler of DropDownButton.ShowDropDownControl.</summary>
    public delegate void ShowDropDownControlEventHandler(object sender, ShowDropDownControlEventArgs e);

    #region TextEdit
    /// <summary>A text box.</summary>
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
        }
        /// <summary>The editor's settings.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTextEdit Properties { get; }
        /// <summary>The text as an object.</summary>
        public object EditValue { get => Text; set => Text = Convert.ToString(value); }
        /// <summary>
        /// StyleController and MenuManager are only stored in this stub and change nothing. In
        /// DevExpress, a StyleController gives the editor its shared appearance and border
        /// settings.
        /// </summary>
        public IStyleController StyleController { get; set; }
        public IDXMenuManager MenuManager { get; set; }
        private SuperToolTip superTip;
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; SuperToolTip.Attach(this, value); } }
    }
    #endregion

    #region ComboBoxEdit
    /// <summary>A drop-down list whose text can also be set to any text.</summary>
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
            Properties = new RepositoryItemComboBox(this);
        }
        /// <summary>The editor's settings, with Items.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemComboBox Properties { get; }
        /// <summary>The text; setting the text of an item selects that item (raising SelectedIndexChanged).</summary>
        public override string Text
        {
            get => base.Text;
            set
            {
                int i = -1;
                for (int k = 0; k < Items.Count && !string.IsNullOrEmpty(value); k++) if (GetItemText(Items[k]) == value) { i = k; break; }
                if (i >= 0) { if (SelectedIndex != i) SelectedIndex = i; }
                else { if (SelectedIndex != -1) SelectedIndex = -1; base.Text = value ?? ""; }
            }
        }
        /// <summary>The selected item, or the text when none is selected; setting selects the item or sets the text.</summary>
        public object EditValue
        {
            get => SelectedIndex >= 0 ? SelectedItem : (string.IsNullOrEmpty(Text) ? null : Text);
            set
            {
                if (value == null || value is DBNull) { SelectedIndex = -1; Text = ""; return; }
                int i = Items.IndexOf(value);
                if (i < 0) for (int k = 0; k < Items.Count; k++) if (Convert.ToString(Items[k]) == Convert.ToString(value)) { i = k; break; }
                if (i >= 0) SelectedIndex = i; else Text = Convert.ToString(value);
            }
        }
        public IStyleController StyleController { get; set; }
        public IDXMenuManager MenuManager { get; set; }
        private SuperToolTip superTip;
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; SuperToolTip.Attach(this, value); } }
    }
    #endregion

    #region Popup editors
    /// <summary>A text box with a drop-down button on its right; the drop-down content is made by subclasses.</summary>
    public abstract class PopupBaseEdit : Control
    {
        /// <summary>The text part.</summary>
        protected readonly TextBox box = new TextBox();
        /// <summary>The arrow part.</summary>
        protected readonly Button arrow = new Button();
        /// <summary>The drop-down window.</summary>
        protected readonly ToolStripDropDown dropDown = new ToolStripDropDown();
        private bool readOnly;

        protected PopupBaseEdit()
        {
            arrow.Text = "▼";
            arrow.Font = new Font(SystemFonts.DefaultFont.FontFamily, 6f);
            arrow.Width = 20;
            arrow.Dock = DockStyle.Right;
            arrow.TabStop = false;
            arrow.FlatStyle = FlatStyle.Flat;
            arrow.FlatAppearance.BorderSize = 0;
            box.BorderStyle = BorderStyle.None;
            box.Dock = DockStyle.Fill;
            Controls.Add(box);
            Controls.Add(arrow);
            BackColor = SystemColors.Window;
            Padding = new System.Windows.Forms.Padding(3, 3, 0, 1);
            arrow.Click += (s, e) => { if (!readOnly) ShowPopup(); };
            box.TextChanged += (s, e) => OnTextChanged(e);
            box.KeyPress += (s, e) => OnKeyPress(e);
            box.KeyDown += (s, e) => { OnKeyDown(e); if (!e.Handled && e.Alt && e.KeyCode == Keys.Down && !readOnly) ShowPopup(); };
            box.Click += (s, e) => OnClick(e);
            dropDown.Padding = System.Windows.Forms.Padding.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) dropDown.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); box.BackColor = BackColor; }

        /// <summary>The text shown in the box.</summary>
        public override string Text { get => box.Text; set => box.Text = value ?? ""; }

        /// <summary>Whether the user may change the value.</summary>
        public bool ReadOnly { get => readOnly; set { readOnly = value; box.ReadOnly = value || BoxAlwaysReadOnly; arrow.Enabled = !value; } }

        /// <summary>True for editors whose text is only set through the drop-down.</summary>
        protected virtual bool BoxAlwaysReadOnly => false;

        /// <summary>Selects all the text.</summary>
        public void SelectAll() => box.SelectAll();

        /// <summary>The control shown in the drop-down.</summary>
        protected abstract Control CreatePopupContent();

        /// <summary>Opens the drop-down under the editor.</summary>
        public void ShowPopup()
        {
            var content = CreatePopupContent();
            if (content == null) return;
            foreach (ToolStripItem old in dropDown.Items.Cast<ToolStripItem>().ToList()) { dropDown.Items.Remove(old); old.Dispose(); }
            var host = new ToolStripControlHost(content) { AutoSize = false, Size = content.Size, Margin = System.Windows.Forms.Padding.Empty, Padding = System.Windows.Forms.Padding.Empty };
            dropDown.Items.Add(host);
            dropDown.Show(this, new Point(0, Height));
            content.Focus();
        }

        /// <summary>Closes the drop-down.</summary>
        public void ClosePopup() => dropDown.Close();

        protected void ApplyAppearance(AppearanceObject a)
        {
            if (a.Font != null) Font = a.Font;
            if (!a.ForeColor.IsEmpty) { ForeColor = a.ForeColor; box.ForeColor = a.ForeColor; }
            if (!a.BackColor.IsEmpty) BackColor = a.BackColor;
            if (a.TextOptions.HAlignment != HorzAlignment.Default) a.ApplyTo(box);
        }

        public IStyleController StyleController { get; set; }
        public IDXMenuManager MenuManager { get; set; }
        private SuperToolTip superTip;
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; SuperToolTip.Attach(this, value); SuperToolTip.Attach(box, value); } }
    }

    /// <summary>A drop-down with a check box per item; Text is the checked items joined with ", ".</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        public CheckedComboBoxEdit()
        {
            Properties = new RepositoryItemCheckedComboBoxEdit(this);
            Properties.Appearance.Changed += (s, e) => ApplyAppearance(Properties.Appearance);
            Properties.Items.Changed += (s, e) => RefreshText();
            box.ReadOnly = true;
        }
        protected override bool BoxAlwaysReadOnly => true;

        /// <summary>The editor's settings, with Items.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCheckedComboBoxEdit Properties { get; }

        /// <summary>The checked items' texts joined with ", "; setting checks the items named (comma separated).</summary>
        public override string Text
        {
            // Items are named by Description when it is set, else by Value, and EditValue here is
            // this same joined text. In DevExpress, EditValue holds the checked items' values
            // joined by SeparatorChar, and the descriptions only form the displayed text.
            get => string.Join(Properties.SeparatorChar + " ", Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.ToString()));
            set
            {
                var names = new HashSet<string>((value ?? "").Split(Properties.SeparatorChar).Select(t => t.Trim()).Where(t => t.Length > 0));
                foreach (var item in Properties.Items) item.CheckState = names.Contains(item.ToString()) ? CheckState.Checked : CheckState.Unchecked;
                RefreshText();
            }
        }

        /// <summary>Same as Text.</summary>
        public object EditValue { get => Text; set => Text = Convert.ToString(value); }

        /// <summary>Checks or unchecks every item.</summary>
        public void SetEditValue(object value) => EditValue = value;

        internal void RefreshText() { if (box.Text != Text) box.Text = Text; }

        protected override Control CreatePopupContent()
        {
            var list = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None, IntegralHeight = false, Font = Font };
            foreach (var item in Properties.Items) list.Items.Add(item, item.CheckState == CheckState.Checked);
            int h = Math.Min(300, Math.Max(1, list.Items.Count) * (list.ItemHeight + 2) + 6);
            list.Size = new Size(Math.Max(Width, 120), h);
            list.ItemCheck += (s, e) =>
            {
                ((CheckedListBoxItem)list.Items[e.Index]).CheckState = e.NewValue;
                RefreshText();
            };
            return list;
        }
    }

    /// <summary>A text box whose drop-down is a grid of the DataSource rows with the PopupView's visible columns.</summary>
    public class GridLookUpEdit : PopupBaseEdit
    {
        private DataRow picked;

        public GridLookUpEdit()
        {
            Properties = new RepositoryItemGridLookUpEdit(this);
            Properties.Appearance.Changed += (s, e) => ApplyAppearance(Properties.Appearance);
        }

        /// <summary>The editor's settings: DataSource, DisplayMember, ValueMember, PopupView.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemGridLookUpEdit Properties { get; }

        /// <summary>The ValueMember value of the row shown, or the text when no row matches (null when empty).</summary>
        public object EditValue
        {
            get
            {
                var row = FindRow();
                if (row != null) return row[string.IsNullOrEmpty(Properties.ValueMember) ? Properties.DisplayMember : Properties.ValueMember];
                return string.IsNullOrEmpty(Text) ? null : Text;
            }
            set
            {
                var table = Properties.GetTable();
                string vm = string.IsNullOrEmpty(Properties.ValueMember) ? Properties.DisplayMember : Properties.ValueMember;
                if (table != null && table.Columns.Contains(vm) && table.Columns.Contains(Properties.DisplayMember))
                {
                    foreach (DataRow r in table.Rows)
                        if (Convert.ToString(r[vm]) == Convert.ToString(value)) { picked = r; Text = Convert.ToString(r[Properties.DisplayMember]); return; }
                }
                Text = value == null || value is DBNull ? "" : Convert.ToString(value);
            }
        }

        /// <summary>The DataRowView of the row shown (the picked row, else the first whose display field equals Text), or null.</summary>
        public object GetSelectedDataRow()
        {
            var row = FindRow();
            if (row == null) return null;
            var view = row.Table.DefaultView;
            foreach (DataRowView v in view) if (v.Row == row) return v;
            return null;
        }

        private DataRow FindRow()
        {
            var table = Properties.GetTable();
            string dm = Properties.DisplayMember;
            if (table == null || string.IsNullOrEmpty(dm) || !table.Columns.Contains(dm)) return null;
            if (picked != null && picked.Table == table && picked.RowState != DataRowState.Deleted && picked.RowState != DataRowState.Detached
                && Convert.ToString(picked[dm]) == Text) return picked;
            foreach (DataRow r in table.Rows)
                if (r.RowState != DataRowState.Deleted && Convert.ToString(r[dm]) == Text) return r;
            return null;
        }

        protected override Control CreatePopupContent()
        {
            var table = Properties.GetTable();
            var grid = new DataGridView
            {
                ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, BackgroundColor = SystemColors.Window,
                BorderStyle = BorderStyle.None, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells, Font = Font
            };
            var cols = new List<KeyValuePair<string, string>>();
            var pv = Properties.PopupView;
            if (pv != null && pv.Columns.Count > 0)
                foreach (var c in pv.Columns.Cast<XtraGrid.Columns.GridColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                    cols.Add(new KeyValuePair<string, string>(c.FieldName, string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption));
            else if (table != null)
                foreach (DataColumn c in table.Columns) cols.Add(new KeyValuePair<string, string>(c.ColumnName, c.ColumnName));
            foreach (var c in cols) grid.Columns.Add(c.Key, c.Value);
            if (table != null)
                foreach (DataRow r in table.Rows)
                {
                    if (r.RowState == DataRowState.Deleted) continue;
                    int i = grid.Rows.Add(cols.Select(c => table.Columns.Contains(c.Key) ? r[c.Key] : null).ToArray());
                    grid.Rows[i].Tag = r;
                }
            grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            int w = grid.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width) + SystemInformation.VerticalScrollBarWidth + 4;
            int h = grid.ColumnHeadersHeight + grid.Rows.Count * grid.RowTemplate.Height + SystemInformation.HorizontalScrollBarHeight + 6;
            grid.Size = new Size(Math.Min(900, Math.Max(Width, w)), Math.Max(80, Math.Min(360, h)));
            void pick()
            {
                if (grid.CurrentRow?.Tag is DataRow r) { Pick(r); ClosePopup(); }
            }
            grid.CellClick += (s, e) => { if (e.RowIndex >= 0) pick(); };
            grid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; pick(); } };
            return grid;
        }

        /// <summary>Shows a row: sets Text to its display field and raises TextChanged.</summary>
        public void Pick(DataRow row)
        {
            picked = row;
            string text = Convert.ToString(row[Properties.DisplayMember]);
            if (box.Text == text) OnTextChanged(EventArgs.Empty); else box.Text = text;
        }
    }

    /// <summary>A date box: DateTime, EditValue, Text ("" is no date), ReadOnly, display and edit formats; a calendar drops down.</summary>
    public class DateEdit : PopupBaseEdit
    {
        public DateEdit()
        {
            Properties = new RepositoryItemDateEdit(this);
            Properties.Appearance.Changed += (s, e) => ApplyAppearance(Properties.Appearance);
            Properties.DisplayFormat.Changed += (s, e) => Reformat();
            Properties.EditFormat.Changed += (s, e) => Reformat();
            box.Leave += (s, e) => Reformat();
        }

        /// <summary>The editor's settings: formats, mask, buttons.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemDateEdit Properties { get; }

        private string Format
        {
            get
            {
                if (!string.IsNullOrEmpty(Properties.DisplayFormat.FormatString)) return Properties.DisplayFormat.FormatString;
                if (!string.IsNullOrEmpty(Properties.EditFormat.FormatString)) return Properties.EditFormat.FormatString;
                if (!string.IsNullOrEmpty(Properties.Mask.EditMask)) return Properties.Mask.EditMask;
                // With no format or mask set, this stub shows dates as yyyy-MM-dd whatever the
                // culture. DevExpress DateEdit defaults to the current culture's short date
                // pattern.
                return "yyyy-MM-dd";
            }
        }

        // The value last set or parsed, and the text it was shown as; the text stays the truth when edited.
        private DateTime? current;
        private string rendered;

        private bool TryGet(out DateTime value)
        {
            string t = box.Text.Trim();
            value = DateTime.MinValue;
            if (t.Length == 0) return false;
            if (current.HasValue && box.Text == rendered) { value = current.Value; return true; }
            foreach (var f in new[] { Properties.DisplayFormat.FormatString, Properties.EditFormat.FormatString, Properties.Mask.EditMask })
                if (!string.IsNullOrEmpty(f) && DateTime.TryParseExact(t, f, CultureInfo.InvariantCulture, DateTimeStyles.None, out value)) return true;
            return DateTime.TryParse(t, CultureInfo.InvariantCulture, DateTimeStyles.None, out value)
                || DateTime.TryParse(t, CultureInfo.CurrentCulture, DateTimeStyles.None, out value);
        }

        private void Show(DateTime? value)
        {
            current = value;
            rendered = value.HasValue ? value.Value.ToString(Format, CultureInfo.InvariantCulture) : "";
            box.Text = rendered;
        }

        private void Reformat()
        {
            if (TryGet(out var d)) Show(d);
        }

        /// <summary>The date shown; DateTime.MinValue when there is none. Setting MinValue clears the box.</summary>
        public DateTime DateTime
        {
            get => TryGet(out var d) ? d : DateTime.MinValue;
            set => Show(value == DateTime.MinValue ? (DateTime?)null : value);
        }

        /// <summary>The date (boxed DateTime) or null when the box is empty.</summary>
        public object EditValue
        {
            get => TryGet(out var d) ? (object)d : null;
            set
            {
                if (value == null || value is DBNull) Show(null);
                else if (value is DateTime d) DateTime = d;
                else if (DateTime.TryParse(Convert.ToString(value), out var p)) DateTime = p;
                else box.Text = Convert.ToString(value);
            }
        }

        protected override Control CreatePopupContent()
        {
            var cal = new MonthCalendar { MaxSelectionCount = 1 };
            if (TryGet(out var d)) cal.SetDate(d);
            cal.DateSelected += (s, e) =>
            {
                var old = TryGet(out var o) ? o : DateTime.MinValue;
                DateTime = e.Start.Date + (old == DateTime.MinValue ? TimeSpan.Zero : old.TimeOfDay);
                ClosePopup();
            };
            cal.Size = cal.PreferredSize;
            return cal;
        }
    }
    #endregion

    #region Other editors
    /// <summary>A number box: Value (decimal, 2 decimals, wide range).</summary>
    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            // This stub always clamps the value to plus or minus 999999999999 and shows two
            // decimals. DevExpress SpinEdit takes its limits from Properties.MinValue and
            // MaxValue, where 0 for both means no limit.
            Minimum = -999999999999m;
            Maximum = 999999999999m;
            DecimalPlaces = 2;
            Properties = new RepositoryItemSpinEdit(this);
        }
        /// <summary>The editor's settings.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemSpinEdit Properties { get; }
        /// <summary>Value as an object.</summary>
        public object EditValue
        {
            get => Value;
            set
            {
                decimal d = value == null || value is DBNull ? 0m : Convert.ToDecimal(value);
                Value = Math.Max(Minimum, Math.Min(Maximum, d));
            }
        }
        public IStyleController StyleController { get; set; }
        public IDXMenuManager MenuManager { get; set; }
    }

    /// <summary>A check box whose caption is Properties.Caption.</summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }
        /// <summary>The editor's settings, with Caption.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCheckEdit Properties { get; }
        /// <summary>Checked as an object.</summary>
        public object EditValue { get => Checked; set => Checked = value != null && !(value is DBNull) && Convert.ToBoolean(value); }
        public IStyleController StyleController { get; set; }
        public IDXMenuManager MenuManager { get; set; }
    }

    /// <summary>A label.</summary>
    public class LabelControl : Label
    {
        public LabelControl()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        /// <summary>Font, colours, alignment.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public IStyleController StyleController { get; set; }
    }

    /// <summary>A panel that draws its Text as a caption band above its children.</summary>
    public class GroupControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private const int CaptionHeight = 24;
        public GroupControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            Padding = new System.Windows.Forms.Padding(2, CaptionHeight + 1, 2, 2);
            CaptionImageOptions.Changed += (s, e) => Invalidate();
        }
        [Browsable(true)]
        public override string Text { get => base.Text; set { base.Text = value; Invalidate(); } }
        public ImageOptions CaptionImageOptions { get; } = new ImageOptions();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var band = new Rectangle(0, 0, Width - 1, CaptionHeight);
            using (var b = new SolidBrush(Color.FromArgb(235, 238, 244))) e.Graphics.FillRectangle(b, band);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, CaptionHeight, Width, CaptionHeight);
            int x = 6;
            var img = CaptionImageOptions.Image;
            if (img != null) { e.Graphics.DrawImage(img, x, (CaptionHeight - 16) / 2, 16, 16); x += 20; }
            TextRenderer.DrawText(e.Graphics, Text, AppearanceCaption.Font ?? new Font(Font, FontStyle.Bold), new Rectangle(x, 0, Width - x, CaptionHeight),
                AppearanceCaption.ForeColor.IsEmpty ? ForeColor : AppearanceCaption.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    /// <summary>A button showing ImageOptions.Image (when set) before its text.</summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            ImageOptions.Changed += (s, e) =>
            {
                Image = ImageOptions.Image;
                if (Image != null) { ImageAlign = ContentAlignment.MiddleCenter; TextImageRelation = TextImageRelation.ImageBeforeText; }
            };
        }
        /// <summary>Font and colours.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public IStyleController StyleController { get; set; }
        public IDXMenuManager MenuManager { get; set; }
        private SuperToolTip superTip;
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; SuperToolTip.Attach(this, value); } }
    }

    /// <summary>A button with an arrow part on its right: the main part raises Click; the arrow and ShowDropDown()
    /// raise ShowDropDownControl and then open DropDownControl under the button.</summary>
    public class DropDownButton : SimpleButton
    {
        private const int ArrowWidth = 22;
        private bool downOnArrow;

        /// <summary>The menu opened by the arrow part.</summary>
        public XtraBars.PopupMenu DropDownControl { get; set; }

        /// <summary>Raised before the menu opens.</summary>
        public event ShowDropDownControlEventHandler ShowDropDownControl;

        /// <summary>Raises ShowDropDownControl and opens DropDownControl under the button.</summary>
        public void ShowDropDown()
        {
            ShowDropDownControl?.Invoke(this, new ShowDropDownControlEventArgs(DropDownControl));
            DropDownControl?.ShowPopup(PointToScreen(new Point(0, Height)));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            downOnArrow = e.X >= Width - ArrowWidth;
            base.OnMouseDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e) { downOnArrow = false; base.OnKeyDown(e); }

        protected override void OnClick(EventArgs e)
        {
            if (downOnArrow) { downOnArrow = false; ShowDropDown(); return; }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            var g = pevent.Graphics;
            int x = Width - ArrowWidth;
            g.DrawLine(SystemPens.ControlDark, x, 4, x, Height - 5);
            int cx = x + ArrowWidth / 2, cy = Height / 2;
            using (var b = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                g.FillPolygon(b, new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) });
        }
    }
    #endregion
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Kinds of editor buttons.</summary>
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, Delete, OK, Plus, Minus, Redo, Undo, DropDown, Search, Clear }

    /// <summary>A button of an editor (kept only; the stand-in draws its own arrow).</summary>
    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public bool Visible { get; set; } = true;
    }

    /// <summary>The buttons of an editor.</summary>
    public class EditorButtonCollection : List<EditorButton> { }

    /// <summary>An item of a CheckedComboBoxEdit.</summary>
    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, bool isChecked) { Value = value; CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        /// <summary>Whether the item is checked.</summary>
        public bool Checked { get => CheckState == CheckState.Checked; set => CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        public override string ToString() => string.IsNullOrEmpty(Description) ? Convert.ToString(Value) : Description;
    }

    /// <summary>The items of a CheckedComboBoxEdit.</summary>
    public class CheckedListBoxItemCollection : IEnumerable<CheckedListBoxItem>
    {
        private readonly List<CheckedListBoxItem> items = new List<CheckedListBoxItem>();
        /// <summary>Raised when items are added or removed.</summary>
        public event EventHandler Changed;
        public int Count => items.Count;
        public CheckedListBoxItem this[int index] => items[index];
        public int Add(object value, bool isChecked) { items.Add(new CheckedListBoxItem(value, isChecked)); Changed?.Invoke(this, EventArgs.Empty); return items.Count - 1; }
        public int Add(object value) => Add(value, false);
        public void AddRange(object[] values) { foreach (var v in values) items.Add(new CheckedListBoxItem(v, false)); Changed?.Invoke(this, EventArgs.Empty); }
        public void Clear() { items.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
        public IEnumerator<CheckedListBoxItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>The items of a ComboBoxEdit (the underlying ComboBox's items).</summary>
    public class ComboBoxItemCollection : IEnumerable
    {
        private readonly ComboBox owner;
        internal ComboBoxItemCollection(ComboBox owner) { this.owner = owner; }
        public int Count => owner.Items.Count;
        public object this[int index] { get => owner.Items[index]; set => owner.Items[index] = value; }
        public int Add(object item) => owner.Items.Add(item);
        public void AddRange(object[] items) => owner.Items.AddRange(items);
        public void Clear() { owner.Items.Clear(); owner.Text = ""; }
        public int IndexOf(object item) => owner.Items.IndexOf(item);
        public bool Contains(object item) => owner.Items.Contains(item);
        public void Insert(int index, object item) => owner.Items.Insert(index, item);
        public void Remove(object item) => owner.Items.Remove(item);
        public void RemoveAt(int index) => owner.Items.RemoveAt(index);
        public void BeginUpdate() => owner.BeginUpdate();
        public void EndUpdate() => owner.EndUpdate();
        public IEnumerator GetEnumerator() => owner.Items.GetEnumerator();
    }

    /// <summary>How the text part of an editor may be used.</summary>
    public enum TextEditStyles { Standard, HideTextEditor, DisableTextEditor }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>Kinds of input masks.</summary>
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    /// <summary>An input mask (EditMask is used as a date format by DateEdit).</summary>
    public class MaskProperties
    {
        /// <summary>
        /// This stub never enforces masks; only DateEdit reads EditMask, as a date format.
        /// DevExpress restricts and formats typed input according to MaskType and EditMask.
        /// </summary>
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor (its Properties).</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private readonly Control owner;
        public RepositoryItem() : this(null) { }
        protected RepositoryItem(Control owner)
        {
            this.owner = owner;
            Appearance.Changed += (s, e) => OnAppearanceChanged();
        }
        /// <summary>The editor these settings belong to.</summary>
        protected Control OwnerEdit => owner;
        /// <summary>Applies Appearance to the editor (simple editors).</summary>
        protected virtual void OnAppearanceChanged()
        {
            if (owner is TextBox || owner is ComboBox || owner is CheckBox || owner is NumericUpDown) Appearance.ApplyTo(owner);
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// The disabled, read-only and focused appearances are only stored in this stub. DevExpress
        /// applies each of them when the editor is in that state.
        /// </summary>
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        /// <summary>
        /// Buttons are only stored in this stub, and popup editors draw their own single arrow.
        /// DevExpress draws and handles each editor button in this collection.
        /// </summary>
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        /// <summary>
        /// NullText is never shown in this stub. DevExpress displays it in the editor whenever
        /// EditValue is null or DBNull.
        /// </summary>
        public string NullText { get; set; } = "";
        public bool AutoHeight { get; set; } = true;
        /// <summary>
        /// TextEditStyle has no effect in this stub, so the text part stays visible and editable.
        /// In DevExpress, HideTextEditor hides the text part and DisableTextEditor stops typing
        /// while the buttons still work.
        /// </summary>
        public TextEditStyles TextEditStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>TextEdit settings.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit() { }
        internal RepositoryItemTextEdit(Control owner) : base(owner) { }
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        /// <summary>
        /// This MaxLength is not passed to the text box in this stub, so typed text is not limited
        /// by it. In DevExpress, Properties.MaxLength caps the number of characters a user can
        /// enter.
        /// </summary>
        public int MaxLength { get; set; }
    }

    /// <summary>ComboBoxEdit settings, with Items.</summary>
    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        internal RepositoryItemComboBox(ComboBox owner) : base(owner) { Items = new ComboBoxItemCollection(owner); }
        public ComboBoxItemCollection Items { get; }
        /// <summary>
        /// DropDownRows is only stored in this stub, and the list height comes from the ComboBox
        /// defaults. In DevExpress, it sets how many items the drop-down shows at once.
        /// </summary>
        public int DropDownRows { get; set; } = 7;
    }

    /// <summary>CheckedComboBoxEdit settings, with Items.</summary>
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemTextEdit
    {
        internal RepositoryItemCheckedComboBoxEdit(Control owner) : base(owner) { }
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public char SeparatorChar { get; set; } = ',';
        /// <summary>
        /// DataSource, DisplayMember and ValueMember are only stored in this stub; Items are not
        /// filled from them. DevExpress CheckedComboBoxEdit builds its checked items from a bound
        /// data source.
        /// </summary>
        public object DataSource { get; set; }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
    }

    /// <summary>GridLookUpEdit settings.</summary>
    public class RepositoryItemGridLookUpEdit : RepositoryItemTextEdit
    {
        internal RepositoryItemGridLookUpEdit(Control owner) : base(owner) { }
        /// <summary>A DataTable, DataView or DataSet (first table).</summary>
        public object DataSource { get; set; }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        /// <summary>The popup grid's columns.</summary>
        public XtraGrid.Views.Grid.GridView PopupView { get; set; } = new XtraGrid.Views.Grid.GridView();
        /// <summary>
        /// PopupFormSize is ignored in this stub. The grid is instead sized from its column widths
        /// and row count, capped at 900 by 360 pixels with a height of at least 80. DevExpress uses
        /// PopupFormSize as the size of the popup window.
        /// </summary>
        public Size PopupFormSize { get; set; }
        /// <summary>
        /// ImmediatePopup has no effect in this stub, so the grid opens only from the arrow or
        /// Alt+Down. In DevExpress, it opens the popup as soon as the user types a character.
        /// </summary>
        public bool ImmediatePopup { get; set; }
        /// <summary>The DataSource as a table (null when it is none).</summary>
        public DataTable GetTable()
        {
            switch (DataSource)
            {
                case DataTable t: return t;
                case DataView v: return v.Table;
                case DataSet s: return s.Tables.Count > 0 ? s.Tables[0] : null;
                default: return null;
            }
        }
    }

    /// <summary>Time-part settings of a DateEdit's calendar (kept only).</summary>
    public class RepositoryItemTimeEdit : RepositoryItemTextEdit { }

    /// <summary>DateEdit settings: DisplayFormat, EditFormat, Mask.</summary>
    public class RepositoryItemDateEdit : RepositoryItemTextEdit
    {
        internal RepositoryItemDateEdit(Control owner) : base(owner) { }
        /// <summary>
        /// The calendar in this stub picks dates only, and the time of day already shown is kept.
        /// In DevExpress, these time settings and CalendarTimeEditing can add a time editor to the
        /// drop-down calendar.
        /// </summary>
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DefaultBoolean CalendarTimeEditing { get; set; } = DefaultBoolean.Default;
        /// <summary>
        /// Properties.ReadOnly is not linked to the editor in this stub; only the DateEdit's own
        /// ReadOnly property locks the box and the arrow. In DevExpress, setting
        /// Properties.ReadOnly makes the editor read-only.
        /// </summary>
        public bool ReadOnly { get; set; }
    }

    /// <summary>SpinEdit settings.</summary>
    public class RepositoryItemSpinEdit : RepositoryItemTextEdit
    {
        internal RepositoryItemSpinEdit(Control owner) : base(owner) { }
        private bool isFloatValue = true;
        /// <summary>False shows and takes whole numbers only.</summary>
        public bool IsFloatValue
        {
            get => isFloatValue;
            set { isFloatValue = value; if (OwnerEdit is NumericUpDown spin) spin.DecimalPlaces = value ? 2 : 0; }
        }
    }

    /// <summary>CheckEdit settings; Caption is the check box's text.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        internal RepositoryItemCheckEdit(Control owner) : base(owner) { }
        /// <summary>The text beside the box.</summary>
        public string Caption { get => OwnerEdit.Text; set => OwnerEdit.Text = value; }
    }
}
