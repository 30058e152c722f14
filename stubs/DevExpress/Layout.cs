// Stand-in for DevExpress WinForms (not the vendor's code): XtraLayout. The layout control keeps each
// child control where the designer put it and paints item captions, group frames and tab strips
// computed from the controls' actual bounds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>Inner or outer spacing of a layout item.</summary>
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }

    /// <summary>Whether a layout item is shown.</summary>
    public enum LayoutVisibility { Always = 0, Never = 1, OnlyInCustomization = 2, OnlyInRuntime = 3 }
}

namespace DevExpress.XtraLayout
{
    /// <summary>How an item's MinSize/MaxSize apply (kept only).</summary>
    public enum SizeConstraintsType { Default = 0, SupportHorzAlignment = 1, Custom = 2 }

    /// <summary>Tooltip options of a layout item.</summary>
    public class BaseLayoutItemOptionsToolTip
    {
        /// <summary>Shown when the pointer is over the item's caption.</summary>
        public string ToolTip { get; set; } = "";
        /// <summary>
        /// ToolTipTitle and both icon types are only stored here, and this stub's caption tooltip
        /// shows just ToolTip, while DevExpress also shows the title and icon.
        /// </summary>
        public string ToolTipTitle { get; set; } = "";
        public ToolTipIconType ToolTipIconType { get; set; }
        public ToolTipIconType IconToolTipIconType { get; set; }
        public DefaultBoolean AllowHtmlString { get; set; } = DefaultBoolean.Default;
    }

    /// <summary>Design-time customization form options (kept only).</summary>
    public class OptionsCustomizationForm
    {
        public Rectangle? DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>A layout element: an item with a control, a group or a tabbed group.</summary>
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private string text = "";
        private bool textVisible = true;
        /// <summary>
        /// Only Never hides an element in this stub, so OnlyInCustomization items still show at
        /// runtime here, while DevExpress shows those only while the layout is being customized.
        /// </summary>
        private LayoutVisibility visibility = LayoutVisibility.Always;

        /// <summary>The group that holds this element (null for the root).</summary>
        public BaseLayoutItem Parent { get; internal set; }
        /// <summary>The layout control of the tree (through the root).</summary>
        public LayoutControl Owner
        {
            get
            {
                BaseLayoutItem i = this;
                while (i.Parent != null) i = i.Parent;
                return (i as LayoutControlGroup)?.OwnerControl;
            }
        }

        public string Name { get; set; } = "";
        /// <summary>The caption.</summary>
        public string Text { get => text; set { text = value ?? ""; Owner?.Invalidate(); } }
        public string CustomizationFormText { get; set; } = "";
        /// <summary>Whether the caption is shown.</summary>
        public bool TextVisible { get => textVisible; set { textVisible = value; Owner?.Invalidate(); } }
        /// <summary>Caption box size; Width 0 means measured.</summary>
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        /// <summary>Never hides the element's controls and caption.</summary>
        public LayoutVisibility Visibility { get => visibility; set { visibility = value; Owner?.UpdateState(); } }
        /// <summary>
        /// Location, Size, MinSize, MaxSize, Padding, Spacing, SizeConstraintsType and
        /// ControlAlignment are only stored, and nothing in this stub reads them; in DevExpress
        /// they decide where the item and its control sit and how they size.
        /// </summary>
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Utils.Padding Padding { get; set; }
        public Utils.Padding Spacing { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public ContentAlignment ControlAlignment { get; set; }
        public object Tag { get; set; }
        public BaseLayoutItemOptionsToolTip OptionsToolTip { get; } = new BaseLayoutItemOptionsToolTip();
        /// <summary>Caption font and colour.</summary>
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public ImageOptions ImageOptions { get; } = new ImageOptions();

        /// <summary>Raised by a click on the caption.</summary>
        public event EventHandler Click;
        /// <summary>Raised by a double-click on the caption.</summary>
        public event EventHandler DoubleClick;
        internal void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);
        internal void RaiseDoubleClick() => DoubleClick?.Invoke(this, EventArgs.Empty);

        /// <summary>Whether the element is shown (Visibility is not Never).</summary>
        public bool Visible => visibility != LayoutVisibility.Never;

        /// <summary>The direct children (groups and tabbed groups).</summary>
        internal virtual IEnumerable<BaseLayoutItem> Children => Enumerable.Empty<BaseLayoutItem>();

        public void BeginInit() { }
        public void EndInit() { Owner?.UpdateState(); }
    }

    /// <summary>A layout item holding one control.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;
        /// <summary>The control placed by this item.</summary>
        public Control Control { get => control; set { control = value; Owner?.UpdateState(); } }
    }

    /// <summary>The items of a group.</summary>
    public class LayoutGroupItemCollection : IEnumerable<BaseLayoutItem>
    {
        private readonly LayoutControlGroup owner;
        private readonly List<BaseLayoutItem> items = new List<BaseLayoutItem>();
        internal LayoutGroupItemCollection(LayoutControlGroup owner) { this.owner = owner; }
        public int Count => items.Count;
        public BaseLayoutItem this[int index] => items[index];
        public void Add(BaseLayoutItem item) { item.Parent = owner; items.Add(item); owner.Owner?.UpdateState(); }
        public void AddRange(BaseLayoutItem[] newItems) { foreach (var i in newItems) { i.Parent = owner; items.Add(i); } owner.Owner?.UpdateState(); }
        public bool Remove(BaseLayoutItem item) { bool r = items.Remove(item); owner.Owner?.UpdateState(); return r; }
        public bool Contains(BaseLayoutItem item) => items.Contains(item);
        public int IndexOf(BaseLayoutItem item) => items.IndexOf(item);
        public IEnumerator<BaseLayoutItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>A group of items, drawn as a frame with its caption when its borders are visible.</summary>
    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }
        /// <summary>The group's items.</summary>
        public LayoutGroupItemCollection Items { get; }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; } = DefaultBoolean.Default;
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public ImageOptions CaptionImageOptions { get; } = new ImageOptions();
        /// <summary>
        /// Only stored: this stub draws no expand button on the group caption, unlike DevExpress,
        /// which shows one when this is true.
        /// </summary>
        public bool ExpandButtonVisible { get; set; }
        /// <summary>The layout control whose Root this is.</summary>
        internal LayoutControl OwnerControl { get; set; }
        internal override IEnumerable<BaseLayoutItem> Children => Items;
        /// <summary>Adds an item.</summary>
        public LayoutControlItem AddItem(string text, Control control)
        {
            // The control is not added to the layout control's Controls here, so ItemBounds sees
            // its Parent is not the layout control and draws no caption unless the caller adds it;
            // in DevExpress, assigning an item's control places that control on the layout
            // control.
            var item = new LayoutControlItem { Text = text, Control = control };
            Items.Add(item);
            return item;
        }
    }

    /// <summary>The pages of a tabbed group.</summary>
    public class TabbedGroupsCollection : IEnumerable<LayoutControlGroup>
    {
        private readonly TabbedControlGroup owner;
        private readonly List<LayoutControlGroup> pages = new List<LayoutControlGroup>();
        internal TabbedGroupsCollection(TabbedControlGroup owner) { this.owner = owner; }
        public int Count => pages.Count;
        public LayoutControlGroup this[int index] => pages[index];
        public int IndexOf(LayoutControlGroup page) => pages.IndexOf(page);
        public void Add(LayoutControlGroup page) => AddRange(new BaseLayoutItem[] { page });
        public void AddRange(BaseLayoutItem[] newPages)
        {
            foreach (var p in newPages.OfType<LayoutControlGroup>()) { p.Parent = owner; pages.Add(p); }
            owner.PagesAdded();
        }
        public IEnumerator<LayoutControlGroup> GetEnumerator() => pages.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => pages.GetEnumerator();
    }

    /// <summary>A group of pages of which only the selected one is shown; a click on a page caption selects it.</summary>
    public class TabbedControlGroup : BaseLayoutItem
    {
        private LayoutControlGroup selected;
        private int pendingIndex = -1;
        public TabbedControlGroup() { TabPages = new TabbedGroupsCollection(this); }
        /// <summary>The pages.</summary>
        public TabbedGroupsCollection TabPages { get; }
        internal override IEnumerable<BaseLayoutItem> Children => TabPages;

        /// <summary>The page shown.</summary>
        public LayoutControlGroup SelectedTabPage
        {
            get => selected ?? (TabPages.Count > 0 ? TabPages[0] : null);
            set
            {
                if (selected == value) return;
                selected = value;
                Owner?.UpdateState();
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        /// <summary>Index of the page shown.</summary>
        public int SelectedTabPageIndex
        {
            get => TabPages.IndexOf(SelectedTabPage);
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; else pendingIndex = value; }
        }
        /// <summary>Raised when another page is selected.</summary>
        public event EventHandler SelectedPageChanged;
        internal void PagesAdded()
        {
            if (selected == null && pendingIndex >= 0 && pendingIndex < TabPages.Count) selected = TabPages[pendingIndex];
            Owner?.UpdateState();
        }
    }

    /// <summary>A panel that keeps its controls where the designer put them and paints the layout items'
    /// captions, group frames and tab strips around them.</summary>
    public class LayoutControl : Panel, ISupportInitialize, IStyleController
    {
        private const int GroupCaptionHeight = 22, TabHeight = 24;
        private LayoutControlGroup root;
        private int initCount;
        private readonly ToolTip toolTip = new ToolTip();
        private string currentTip = "";
        // Painted parts computed by Compute().
        private readonly List<KeyValuePair<LayoutControlItem, Rectangle>> captions = new List<KeyValuePair<LayoutControlItem, Rectangle>>();
        private readonly List<KeyValuePair<LayoutControlGroup, Rectangle>> frames = new List<KeyValuePair<LayoutControlGroup, Rectangle>>();
        private readonly List<KeyValuePair<LayoutControlGroup, Rectangle>> tabs = new List<KeyValuePair<LayoutControlGroup, Rectangle>>();
        private readonly List<Rectangle> tabStrips = new List<Rectangle>();

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false, TextVisible = false };
        }

        /// <summary>The root group of the item tree.</summary>
        public LayoutControlGroup Root
        {
            get => root;
            set
            {
                if (root != null) root.OwnerControl = null;
                root = value;
                if (root != null) { root.Parent = null; root.OwnerControl = this; }
                UpdateState();
            }
        }

        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        /// <summary>Default caption appearance for all items.</summary>
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();

        /// <summary>Every element of the tree (groups, tabbed groups, items), depth first.</summary>
        public IEnumerable<BaseLayoutItem> Items => root == null ? Enumerable.Empty<BaseLayoutItem>() : Walk(root);

        private static IEnumerable<BaseLayoutItem> Walk(BaseLayoutItem item)
        {
            yield return item;
            foreach (var c in item.Children) foreach (var d in Walk(c)) yield return d;
        }

        public void BeginInit() { initCount++; }
        public void EndInit()
        {
            if (initCount > 0) initCount--;
            // Items keep the designer's place and size, so anchors that would stretch them are dropped.
            if (initCount == 0) foreach (Control c in Controls) c.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            UpdateState();
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); UpdateState(); }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.LocationChanged += (s, a) => Invalidate();
            e.Control.SizeChanged += (s, a) => Invalidate();
        }

        /// <summary>Shows the controls of shown items and hides the others (Visibility Never, unselected tab pages).</summary>
        internal void UpdateState()
        {
            if (initCount > 0 || root == null) return;
            SetShown(root, true);
            Invalidate();
        }

        private static void SetShown(BaseLayoutItem item, bool shown)
        {
            shown = shown && item.Visible;
            if (item is LayoutControlItem lci && lci.Control != null && lci.Control.Visible != shown) lci.Control.Visible = shown;
            if (item is TabbedControlGroup tg)
                foreach (var p in tg.TabPages) SetShown(p, shown && p == tg.SelectedTabPage);
            else
                foreach (var c in item.Children) SetShown(c, shown);
        }

        private Font CaptionFont(BaseLayoutItem item) => item.AppearanceItemCaption.Font ?? AppearanceItemCaption.Font ?? Font;

        private int CaptionWidth(LayoutControlItem item, Graphics g)
        {
            if (item.TextSize.Width > 0) return item.TextSize.Width;
            return TextRenderer.MeasureText(g, item.Text, CaptionFont(item)).Width;
        }

        /// <summary>The area an element takes (controls, captions, frames); empty when nothing of it is shown.</summary>
        private Rectangle ItemBounds(BaseLayoutItem item, Graphics g, bool shownOnly, bool record)
        {
            if (!item.Visible) return Rectangle.Empty;
            if (item is LayoutControlItem lci)
            {
                if (lci.Control == null || lci.Control.Parent != this) return Rectangle.Empty;
                var r = lci.Control.Bounds;
                if (lci.TextVisible && !string.IsNullOrEmpty(lci.Text))
                {
                    int w = CaptionWidth(lci, g);
                    var cap = new Rectangle(r.Left - lci.TextToControlDistance - w, r.Top, w, r.Height);
                    if (record) captions.Add(new KeyValuePair<LayoutControlItem, Rectangle>(lci, cap));
                    r = Rectangle.Union(r, cap);
                }
                return r;
            }
            if (item is TabbedControlGroup tg)
            {
                var all = Rectangle.Empty;
                foreach (var p in tg.TabPages)
                {
                    bool sel = p == tg.SelectedTabPage;
                    var pr = ItemBounds(p, g, true, record && sel);
                    all = Union(all, pr);
                }
                if (all.IsEmpty) return all;
                var strip = new Rectangle(all.Left - 2, all.Top - TabHeight - 4, all.Width + 4, TabHeight);
                if (record)
                {
                    tabStrips.Add(Rectangle.Union(strip, new Rectangle(all.Left - 2, all.Top - 4, all.Width + 4, all.Height + 6)));
                    int x = strip.Left;
                    foreach (var p in tg.TabPages.Where(p => p.Visible))
                    {
                        int w = TextRenderer.MeasureText(g, p.Text, Font).Width + 24 + (p.CaptionImageOptions.Image != null ? 20 : 0);
                        tabs.Add(new KeyValuePair<LayoutControlGroup, Rectangle>(p, new Rectangle(x, strip.Top, w, TabHeight)));
                        x += w;
                    }
                }
                return Rectangle.Union(all, strip);
            }
            var grp = (LayoutControlGroup)item;
            var u = Rectangle.Empty;
            foreach (var c in grp.Items) u = Union(u, ItemBounds(c, g, shownOnly, record));
            if (u.IsEmpty) return u;
            bool isPage = grp.Parent is TabbedControlGroup;
            if (grp.GroupBordersVisible && !isPage && grp != root)
            {
                int top = grp.TextVisible ? GroupCaptionHeight + 4 : 6;
                var f = Rectangle.FromLTRB(u.Left - 6, u.Top - top, u.Right + 6, u.Bottom + 5);
                if (record) frames.Add(new KeyValuePair<LayoutControlGroup, Rectangle>(grp, f));
                return f;
            }
            return u;
        }

        private static Rectangle Union(Rectangle a, Rectangle b) => a.IsEmpty ? b : b.IsEmpty ? a : Rectangle.Union(a, b);

        private void Compute(Graphics g)
        {
            captions.Clear(); frames.Clear(); tabs.Clear(); tabStrips.Clear();
            if (root != null) ItemBounds(root, g, true, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            Compute(g);
            g.TranslateTransform(0, 0);
            foreach (var f in frames)
            {
                var r = f.Value;
                using (var pen = new Pen(Color.FromArgb(200, 204, 212))) g.DrawRectangle(pen, r);
                if (f.Key.TextVisible)
                {
                    var band = new Rectangle(r.Left + 1, r.Top + 1, r.Width - 1, GroupCaptionHeight);
                    using (var b = new SolidBrush(Color.FromArgb(236, 239, 245))) g.FillRectangle(b, band);
                    int x = band.Left + 6;
                    var img = f.Key.CaptionImageOptions.Image ?? f.Key.AppearanceGroup.Image;
                    if (img != null) { g.DrawImage(img, x, band.Top + (GroupCaptionHeight - 16) / 2, 16, 16); x += 20; }
                    TextRenderer.DrawText(g, f.Key.Text, new Font(Font, FontStyle.Bold), new Rectangle(x, band.Top, band.Right - x, band.Height),
                        f.Key.AppearanceGroup.ForeColor.IsEmpty ? ForeColor : f.Key.AppearanceGroup.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                }
            }
            foreach (var s in tabStrips)
                using (var pen = new Pen(Color.FromArgb(200, 204, 212))) g.DrawRectangle(pen, Rectangle.FromLTRB(s.Left, s.Top + TabHeight, s.Right, s.Bottom));
            foreach (var t in tabs)
            {
                var tg = (TabbedControlGroup)t.Key.Parent;
                bool sel = t.Key == tg.SelectedTabPage;
                var r = t.Value;
                using (var b = new SolidBrush(sel ? Color.White : Color.FromArgb(228, 231, 238))) g.FillRectangle(b, r);
                using (var pen = new Pen(Color.FromArgb(200, 204, 212))) g.DrawRectangle(pen, r);
                int x = r.Left + 12;
                var img = t.Key.CaptionImageOptions.Image;
                if (img != null) { g.DrawImage(img, x, r.Top + (r.Height - 16) / 2, 16, 16); x += 20; }
                TextRenderer.DrawText(g, t.Key.Text, sel ? new Font(Font, FontStyle.Bold) : Font, new Rectangle(x, r.Top, r.Right - x, r.Height), ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            foreach (var c in captions)
            {
                var item = c.Key;
                var color = item.AppearanceItemCaption.ForeColor.IsEmpty
                    ? (AppearanceItemCaption.ForeColor.IsEmpty ? ForeColor : AppearanceItemCaption.ForeColor)
                    : item.AppearanceItemCaption.ForeColor;
                if (item.Control != null && !item.Control.Enabled) color = SystemColors.GrayText;
                TextRenderer.DrawText(g, item.Text, CaptionFont(item), c.Value, color,
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);
            }
        }

        private LayoutControlItem CaptionAt(Point p)
        {
            foreach (var c in captions) if (c.Value.Contains(p)) return c.Key;
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            foreach (var t in tabs)
                if (t.Value.Contains(e.Location)) { ((TabbedControlGroup)t.Key.Parent).SelectedTabPage = t.Key; return; }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            CaptionAt(e.Location)?.RaiseClick();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            CaptionAt(e.Location)?.RaiseDoubleClick();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            string tip = CaptionAt(e.Location)?.OptionsToolTip.ToolTip ?? "";
            if (tip != currentTip) { currentTip = tip; toolTip.SetToolTip(this, tip); }
        }
    }
}
