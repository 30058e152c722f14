/*
 * Starts the Windows Forms app: the user named by the first argument, or admin when none is given,
 * is looked up in tb_User and its Username and Power are copied into CurrentUser. Then the ini
 * setting IsOnlyShowOwn is read into Setting and the main form runs. When no row matches, an error
 * box is shown and Main returns before any form opens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Avatar
{
    /// <summary>
    /// 程序入口
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：登录后打开主界面。第一个参数为用户名，默认 admin
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (!SignIn(args.Length > 0 ? args[0] : "admin")) return;
            Setting.IsOnlyShowOwn = IniHelper.GetBoolean("Main", "IsOnlyShowOwn", false);
            Application.Run(new FrmMain());
        }

        /// <summary>
        /// 登录：用户名须在 tb_User 中，其 Username 和 Power 存入 CurrentUser
        /// </summary>
        public static bool SignIn(string username)
        {
            StringBuilder fSQL = new StringBuilder();
            fSQL.Append(" select Username, Power ");
            fSQL.Append(" from   tb_User         ");
            fSQL.Append(" where  Username = @Username");
            using (DataTable dt = DBHelper.GetDataTable(fSQL, new Dictionary<string, object> { { "@Username", username } }))
            {
                // An empty result is the only failure case; when several rows share the username,
                // only the first row is used.
                if (dt.Rows.Count == 0)
                {
                    MT.Error("用户不存在：" + username);
                    return false;
                }
                CurrentUser.Username = dt.Rows[0]["Username"].ToString();
                CurrentUser.Power = dt.Rows[0]["Power"].ToString();
            }
            return true;
        }
    }
}
