// Stand-in for DevExpress WinForms (not the vendor's code): XtraBars. Bar items and popup menus;
// a PopupMenu is shown as a ContextMenuStrip whose entries raise the items' ItemClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraBars
{
    /// <summary>Whether a bar item is shown.</summary>
    public enum BarItemVisibility { Always = 0, Never = 1, OnlyInCustomizing = 2, OnlyInRuntime = 3 }

    /// <summary>Arguments of BarItem.ItemClick.</summary>
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        /// <summary>The item chosen.</summary>
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    /// <summary>Handler of BarItem.ItemClick.</summary>
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>An entry of menus.</summary>
    public abstract class BarItem : Component
    {
        public string Caption { get; set; } = "";
        public string Name { get; set; } = "";
        public int Id { get; set; }
        public object Tag { get; set; }
        public BarItemVisibility Visibility { get; set; } = BarItemVisibility.Always;
        public bool Enabled { get; set; } = true;
        public string Hint { get; set; } = "";
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        /// <summary>The manager the item belongs to.</summary>
        public BarManager Manager { get; internal set; }
        /// <summary>Raised when the item is chosen.</summary>
        public event ItemClickEventHandler ItemClick;
        /// <summary>Raises ItemClick as if the item were chosen.</summary>
        public void PerformClick() => OnClick(null);
        internal virtual void OnClick(BarItemLink link) => ItemClick?.Invoke((object)Manager ?? this, new ItemClickEventArgs(this, link));
    }

    /// <summary>A menu command.</summary>
    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Caption = caption; manager?.Items.Add(this); }
    }

    /// <summary>A menu entry with a check mark.</summary>
    public class BarCheckItem : BarItem
    {
        private bool isChecked;
        public BarCheckItem() { }
        public BarCheckItem(BarManager manager, bool isChecked) { this.isChecked = isChecked; manager?.Items.Add(this); }
        /// <summary>Whether the check mark shows.</summary>
        public bool Checked { get => isChecked; set { if (isChecked == value) return; isChecked = value; CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null)); } }
        /// <summary>Raised when Checked changes.</summary>
        public event ItemClickEventHandler CheckedChanged;
    }

    /// <summary>A bold, disabled header row of a menu.</summary>
    public class BarHeaderItem : BarItem { }

    /// <summary>The items of a BarManager.</summary>
    public class BarManagerItems : IEnumerable<BarItem>
    {
        private readonly BarManager owner;
        private readonly List<BarItem> items = new List<BarItem>();
        internal BarManagerItems(BarManager owner) { this.owner = owner; }
        public int Count => items.Count;
        public BarItem this[int index] => items[index];
        public BarItem this[string name] => items.FirstOrDefault(i => i.Name == name);
        public void Add(BarItem item) { if (items.Contains(item)) return; items.Add(item); item.Manager = owner; }
        public void AddRange(BarItem[] newItems) { foreach (var i in newItems) Add(i); }
        public bool Contains(BarItem item) => items.Contains(item);
        public void Remove(BarItem item) { items.Remove(item); if (item.Manager == owner) item.Manager = null; }
        public void Clear() { foreach (var i in items) if (i.Manager == owner) i.Manager = null; items.Clear(); }
        public IEnumerator<BarItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>Owner of bar items and menus.</summary>
    public class BarManager : Component, ISupportInitialize, IDXMenuManager
    {
        public BarManager() { Items = new BarManagerItems(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        /// <summary>The items made on it or added to its menus.</summary>
        public BarManagerItems Items { get; }
        /// <summary>The form (kept only).</summary>
        public Control Form { get; set; }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public int MaxItemId { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A dock area for bars: an empty control.</summary>
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    /// <summary>An item placed in a menu.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public string Caption => Item.Caption;
    }

    /// <summary>The links of a menu.</summary>
    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        private readonly PopupMenu owner;
        private readonly List<BarItemLink> links = new List<BarItemLink>();
        internal BarItemLinkCollection(PopupMenu owner) { this.owner = owner; }
        public int Count => links.Count;
        public BarItemLink this[int index] => links[index];
        public BarItemLink Add(BarItem item) { var l = new BarItemLink(item); links.Add(l); return l; }
        /// <summary>Removes every link, and from the manager the items this menu added to it.</summary>
        public void Clear() { links.Clear(); owner.ForgetAddedItems(); }
        public IEnumerator<BarItemLink> GetEnumerator() => links.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => links.GetEnumerator();
    }

    /// <summary>A link as the designer writes it.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    /// <summary>The designer's links of a menu; AddRange adds them as links.</summary>
    public class LinksInfo : List<LinkPersistInfo>
    {
        private readonly PopupMenu owner;
        internal LinksInfo(PopupMenu owner) { this.owner = owner; }
        public new void AddRange(IEnumerable<LinkPersistInfo> infos)
        {
            foreach (var i in infos) { Add(i); owner.AddItem(i.Item).BeginGroup = i.BeginGroup; }
        }
    }

    /// <summary>A popup menu shown as a context menu: choosing an entry raises that item's ItemClick.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private readonly List<BarItem> addedToManager = new List<BarItem>();
        private ContextMenuStrip strip;
        /// <summary>The menu open last: one menu is open at a time (Mono leaves an earlier strip open).</summary>
        private static PopupMenu open;

        public PopupMenu() { ItemLinks = new BarItemLinkCollection(this); LinksPersistInfo = new LinksInfo(this); }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }

        public string Name { get; set; } = "";
        /// <summary>The manager whose Items hold this menu's items.</summary>
        public BarManager Manager { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public int MinWidth { get; set; }
        public string MenuCaption { get; set; } = "";
        public bool ShowCaption { get; set; }
        /// <summary>Whether the menu is open.</summary>
        public bool Visible => strip != null && strip.Visible;

        /// <summary>Adds a link to the item, and the item to Manager.Items when it is not there.</summary>
        public BarItemLink AddItem(BarItem item)
        {
            if (Manager != null && !Manager.Items.Contains(item)) { Manager.Items.Add(item); addedToManager.Add(item); }
            return ItemLinks.Add(item);
        }

        /// <summary>Adds links to the items.</summary>
        public void AddItems(BarItem[] items) { foreach (var i in items) AddItem(i); }

        internal void ForgetAddedItems()
        {
            if (Manager != null) foreach (var i in addedToManager) Manager.Items.Remove(i);
            addedToManager.Clear();
        }

        /// <summary>Opens the menu at a screen point.</summary>
        public void ShowPopup(Point screenPoint)
        {
            if (open != this) open?.HidePopup();
            open = this;
            strip?.Dispose();
            strip = new ContextMenuStrip();
            if (MinWidth > 0) strip.MinimumSize = new Size(MinWidth, 0);
            if (ShowCaption && !string.IsNullOrEmpty(MenuCaption))
                strip.Items.Add(new ToolStripLabel(MenuCaption) { Font = new Font(strip.Font, FontStyle.Bold), ForeColor = SystemColors.GrayText });
            foreach (var link in ItemLinks)
            {
                var item = link.Item;
                if (item.Visibility == BarItemVisibility.Never) continue;
                if (link.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                if (item is BarHeaderItem)
                {
                    strip.Items.Add(new ToolStripLabel(item.Caption) { Font = new Font(strip.Font, FontStyle.Bold), ForeColor = SystemColors.GrayText });
                    continue;
                }
                var entry = new ToolStripMenuItem(item.Caption, item.ImageOptions.Image) { Enabled = item.Enabled, Tag = link };
                if (item is BarCheckItem check) entry.Checked = check.Checked;
                entry.Click += (s, e) => item.OnClick(link);
                strip.Items.Add(entry);
            }
            if (strip.Items.Count == 0) return;
            strip.Show(screenPoint);
        }

        /// <summary>Closes the menu.</summary>
        public void HidePopup() => strip?.Close();

        public void BeginInit() { }
        public void EndInit() { }
    }
}
