using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Microsoft.Data.Sqlite;

namespace Avatar
{
    /// <summary>
    /// 数据库操作（SQLite）
    /// </summary>
    public static class DBHelper
    {
        /// <summary>
        /// Folder that holds Avatar.db and Avatar.ini. Defaults to the program folder; tests point
        /// it at a temporary folder.
        /// </summary>
        public static string DataFolder = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Loads the native SQLite library once.
        /// </summary>
        static DBHelper()
        {
            SQLitePCL.Batteries.Init();
        }

        #region 连接

        /// <summary>
        /// Opens a connection to Avatar.db in DataFolder. When the file does not exist yet, it is
        /// created first from Avatar.sql beside the program.
        /// </summary>
        static SqliteConnection OpenConnection()
        {
            string dbFile = Path.Combine(DataFolder, "Avatar.db");
            bool isNew = !File.Exists(dbFile);
            if (isNew) Directory.CreateDirectory(DataFolder);
            SqliteConnectionStringBuilder csb = new SqliteConnectionStringBuilder();
            csb.DataSource = dbFile;
            // No pooling, so the file is closed after each call and a test folder can be removed.
            csb.Pooling = false;
            SqliteConnection conn = new SqliteConnection(csb.ToString());
            conn.Open();
            if (isNew)
            {
                try
                {
                    string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Avatar.sql"), Encoding.UTF8);
                    using (SqliteTransaction tran = conn.BeginTransaction())
                    using (SqliteCommand cmd = conn.CreateCommand())
                    {
                        cmd.Transaction = tran;
                        cmd.CommandText = script;
                        cmd.ExecuteNonQuery();
                        tran.Commit();
                    }
                }
                catch
                {
                    // A half-made database file is removed, so the next call tries again.
                    conn.Dispose();
                    File.Delete(dbFile);
                    throw;
                }
            }
            return conn;
        }

        /// <summary>
        /// Adds the parameters (names with their prefix, e.g. "@Id") to the command.
        /// </summary>
        static void AddParameters(SqliteCommand cmd, IDictionary<string, object> parameters)
        {
            if (parameters == null) return;
            foreach (KeyValuePair<string, object> p in parameters)
                cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
        }

        #endregion

        #region 查询

        /// <summary>
        /// 查询，返回数据表（出错时提示并返回空表）
        /// </summary>
        public static DataTable GetDataTable(StringBuilder sql, IDictionary<string, object> parameters = null)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SqliteConnection conn = OpenConnection())
                using (SqliteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql.ToString();
                    AddParameters(cmd, parameters);
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
            catch (Exception ex)
            {
                MT.Error(ex.Message);
            }
            return dt;
        }

        #endregion

        #region 增删改

        /// <summary>
        /// 增加：整段 SQL 在一个事务中执行，至少改变一行时返回 true
        /// </summary>
        public static bool Insert(StringBuilder sql, IDictionary<string, object> parameters = null)
        {
            return Execute(sql, parameters);
        }

        /// <summary>
        /// 修改：整段 SQL 在一个事务中执行，至少改变一行时返回 true
        /// </summary>
        public static bool Update(StringBuilder sql, IDictionary<string, object> parameters = null)
        {
            return Execute(sql, parameters);
        }

        /// <summary>
        /// 删除：整段 SQL 在一个事务中执行，至少改变一行时返回 true
        /// </summary>
        public static bool Delete(StringBuilder sql, IDictionary<string, object> parameters = null)
        {
            return Execute(sql, parameters);
        }

        /// <summary>
        /// Runs the whole text (one or more statements) in one transaction. True when it ran and
        /// changed at least one row; on an error the transaction is rolled back, the message is
        /// shown and the result is false. An empty text changes nothing and gives false.
        /// </summary>
        static bool Execute(StringBuilder sql, IDictionary<string, object> parameters)
        {
            if (sql == null || sql.ToString().Trim().Length == 0) return false;
            try
            {
                using (SqliteConnection conn = OpenConnection())
                using (SqliteTransaction tran = conn.BeginTransaction())
                {
                    try
                    {
                        int rows;
                        using (SqliteCommand cmd = conn.CreateCommand())
                        {
                            cmd.Transaction = tran;
                            cmd.CommandText = sql.ToString();
                            AddParameters(cmd, parameters);
                            rows = cmd.ExecuteNonQuery();
                        }
                        tran.Commit();
                        return rows > 0;
                    }
                    catch
                    {
                        tran.Rollback();
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                MT.Error(ex.Message);
                return false;
            }
        }

        #endregion
    }
}
