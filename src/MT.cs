/*
 * Shows modal message boxes that block until the user clicks OK; the two methods differ only in
 * title and icon, notice or error.
 */
using System.Windows.Forms;

namespace Avatar
{
    /// <summary>
    /// 消息提示
    /// </summary>
    public static class MT
    {
        /// <summary>
        /// 信息提示框（标题：提示）
        /// </summary>
        public static void Ok(string text)
        {
            MessageBox.Show(text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 错误提示框（标题：错误）
        /// </summary>
        public static void Error(string text)
        {
            MessageBox.Show(text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
