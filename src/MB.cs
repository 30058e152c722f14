using System.Windows.Forms;

namespace Avatar
{
    /// <summary>
    /// 询问框
    /// </summary>
    public static class MB
    {
        /// <summary>
        /// 是/否 询问框，选【是】返回 true
        /// </summary>
        public static bool Ask(string text)
        {
            return MessageBox.Show(text, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
