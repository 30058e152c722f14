using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Avatar
{
    /// <summary>
    /// 控件样式及输入
    /// </summary>
    public static class CtrlHelper
    {
        /// <summary>
        /// The shared look of the screens' layouts.
        /// </summary>
        public static void SetLayoutControl(LayoutControl layoutControl)
        {
            layoutControl.BackColor = Color.FromArgb(250, 251, 253);
        }

        /// <summary>
        /// Shows and edits the date with its time: "yyyy-MM-dd HH:mm:ss".
        /// </summary>
        public static void InitDateEditStyle(DateEdit dateEdit)
        {
            const string format = "yyyy-MM-dd HH:mm:ss";
            dateEdit.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            dateEdit.Properties.DisplayFormat.FormatString = format;
            dateEdit.Properties.EditFormat.FormatType = FormatType.DateTime;
            dateEdit.Properties.EditFormat.FormatString = format;
            dateEdit.Properties.Mask.EditMask = format;
        }

        /// <summary>
        /// Money boxes: digits, one '.', and editing keys such as Backspace only.
        /// </summary>
        public static void TextEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (char.IsControl(c) || (c >= '0' && c <= '9')) return;
            if (c == '.')
            {
                TextBox box = sender as TextBox;
                string text = box == null ? (sender as Control)?.Text ?? "" : box.Text;
                // A dot is allowed when the text has none, or when the one it has is being replaced.
                if (!text.Contains(".") || (box != null && box.SelectedText.Contains("."))) return;
            }
            e.Handled = true;
        }
    }
}
