// Stand-in for DevExpress WinForms (not the vendor's code): shared enums, appearance, image options,
// super tooltips, menu-manager and look-and-feel types, written from the project's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Three-state boolean used by designer properties.</summary>
    public enum DefaultBoolean { True = 0, False = 1, Default = 2 }

    /// <summary>Horizontal text alignment.</summary>
    public enum HorzAlignment { Default = 0, Near = 1, Center = 2, Far = 3 }

    /// <summary>Vertical text alignment.</summary>
    public enum VertAlignment { Default = 0, Top = 1, Center = 2, Bottom = 3 }

    /// <summary>Kind of value a format string applies to.</summary>
    public enum FormatType { None = 0, Numeric = 1, DateTime = 2, Custom = 3 }

    /// <summary>Icon shown by a tooltip.</summary>
    public enum ToolTipIconType { None = 0, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }

    /// <summary>A format type and format string.</summary>
    public class FormatInfo
    {
        private FormatType formatType;
        private string formatString = "";
        /// <summary>Raised when the type or the string changes.</summary>
        public event EventHandler Changed;
        /// <summary>What kind of value is formatted.</summary>
        public FormatType FormatType { get => formatType; set { formatType = value; Changed?.Invoke(this, EventArgs.Empty); } }
        /// <summary>The .NET format string, e.g. "yyyy-MM-dd".</summary>
        public string FormatString { get => formatString; set { formatString = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); } }

        /// <summary>Formats a value with FormatString ("" gives ToString()).</summary>
        public string Format(object value)
        {
            if (value == null || value is DBNull) return "";
            if (string.IsNullOrEmpty(FormatString)) return Convert.ToString(value);
            if (value is IFormattable f) return f.ToString(FormatString, null);
            if (value is string s && FormatType == FormatType.DateTime && DateTime.TryParse(s, out var d)) return d.ToString(FormatString);
            return Convert.ToString(value);
        }
    }

    /// <summary>Which appearance settings are in use.</summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
        public bool UseBorderColor { get; set; }
    }

    /// <summary>Text alignment options of an appearance.</summary>
    public class TextOptions
    {
        private readonly AppearanceObject owner;
        private HorzAlignment hAlignment;
        internal TextOptions(AppearanceObject owner) { this.owner = owner; }
        /// <summary>Horizontal alignment.</summary>
        public HorzAlignment HAlignment { get => hAlignment; set { hAlignment = value; owner.RaiseChanged(); } }
        /// <summary>Vertical alignment (kept only).</summary>
        public VertAlignment VAlignment { get; set; }
    }

    /// <summary>Font, colours and alignment of an element; raises Changed when a value is set.</summary>
    public class AppearanceObject
    {
        private Font font;
        private Color foreColor = Color.Empty, backColor = Color.Empty;
        private Image image;

        public AppearanceObject() { TextOptions = new TextOptions(this); }

        /// <summary>Raised when any value changes.</summary>
        public event EventHandler Changed;
        internal void RaiseChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; }
        public Font Font { get => font; set { font = value; RaiseChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; RaiseChanged(); } }
        public Color BackColor { get => backColor; set { backColor = value; RaiseChanged(); } }
        public Color BorderColor { get; set; }
        public Image Image { get => image; set { image = value; RaiseChanged(); } }

        /// <summary>Applies the font, colours and alignment that are set to a WinForms control.</summary>
        public void ApplyTo(Control c)
        {
            if (c == null) return;
            if (font != null) c.Font = font;
            if (!foreColor.IsEmpty) c.ForeColor = foreColor;
            if (!backColor.IsEmpty) c.BackColor = backColor;
            var h = TextOptions.HAlignment;
            if (h == HorzAlignment.Default) return;
            var ha = h == HorzAlignment.Center ? HorizontalAlignment.Center : h == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            if (c is TextBox tb) tb.TextAlign = ha;
            else if (c is NumericUpDown nu) nu.TextAlign = ha;
            else if (c is Label lb) lb.TextAlign = h == HorzAlignment.Center ? ContentAlignment.MiddleCenter : h == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
        }
    }

    /// <summary>An image setting (ImageOptions.Image, CaptionImageOptions.Image).</summary>
    public class ImageOptions
    {
        /// <summary>Raised when the image changes.</summary>
        public event EventHandler Changed;
        private Image image;
        public Image Image { get => image; set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    /// <summary>Base of the items of a SuperToolTip.</summary>
    public abstract class BaseToolTipItem
    {
        /// <summary>The item's text.</summary>
        public string Text { get; set; } = "";
    }

    /// <summary>A text line of a SuperToolTip.</summary>
    public class ToolTipItem : BaseToolTipItem
    {
        public int LeftIndent { get; set; }
    }

    /// <summary>The title line of a SuperToolTip.</summary>
    public class ToolTipTitleItem : BaseToolTipItem { }

    /// <summary>A tooltip made of items; shown as the control's plain tooltip text (lines joined).</summary>
    public class SuperToolTip
    {
        public DefaultBoolean AllowHtmlText { get; set; } = DefaultBoolean.Default;
        /// <summary>The title and text items.</summary>
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();
        /// <summary>The items' texts joined by new lines.</summary>
        public override string ToString() => string.Join(Environment.NewLine, Items.Select(i => i.Text).Where(t => !string.IsNullOrEmpty(t)));

        private static readonly ToolTip shared = new ToolTip();
        /// <summary>Shows this tooltip's text over a control.</summary>
        internal static void Attach(Control c, SuperToolTip tip) => shared.SetToolTip(c, tip?.ToString() ?? "");
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>Something that provides menus to editors (a BarManager).</summary>
    public interface IDXMenuManager { }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Look-and-feel styles (kept only).</summary>
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    /// <summary>Look-and-feel settings of a control (kept only).</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "";
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public void SetSkinStyle(string skinName) { SkinName = skinName; }
    }
}

namespace DevExpress.Data
{
    /// <summary>Footer summary kinds; numbers as callers use them (0 Sum, 3 Count).</summary>
    public enum SummaryItemType { Sum = 0, Min = 1, Max = 2, Count = 3, Average = 4, Custom = 5, None = 6 }
}
