using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Avatar
{
    /// <summary>
    /// 单据编号 (receipt numbers: prefix + yyyyMMdd + serial, kept in tb_ReceiptNo)
    /// </summary>
    public static class ReceiptNoHelper
    {
        /// <summary>
        /// 今天 (yyyyMMdd)
        /// </summary>
        static int Today
        {
            get { return Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd")); }
        }

        /// <summary>
        /// 生成单据编号：NewReceiptNo = Prefix + CurrDay + CurrNum padded with zeros to NumLong digits
        /// </summary>
        public static void CreateNewReceiptNo()
        {
            ReceiptNo.NewReceiptNo = ReceiptNo.Prefix + ReceiptNo.CurrDay + ReceiptNo.CurrNum.ToString().PadLeft(ReceiptNo.NumLong, '0');
        }

        /// <summary>
        /// 获取新单据编号
        /// </summary>
        /// <returns>the next free number; ReceiptNo.CurrNum holds its serial</returns>
        public static string GetReceiptNo()
        {
            LoadSetting();
            TakeNextReceiptNo();
            // The serial before the number handed out is stored, so a number shown and not saved is
            // handed out again next time, while a saved one is skipped by the exists check.
            SaveSetting(ReceiptNo.Prefix, ReceiptNo.NumLong, ReceiptNo.OverAgain, ReceiptNo.CurrNum - 1, ReceiptNo.CurrDay);
            return ReceiptNo.NewReceiptNo;
        }

        /// <summary>
        /// 从当前 ReceiptNo 取下一个未使用的编号 (the rule of FrmBatchCreate.btnAdd_Click, repeated
        /// while tb_ReceiptMain already has the number); nothing is stored
        /// </summary>
        public static void TakeNextReceiptNo()
        {
            do
            {
                if (ReceiptNo.CurrNum.ToString().Length > ReceiptNo.NumLong) ReceiptNo.NumLong++;   // 重置流水号长度
                // A new day restarts the serial at 1 when OverAgain is set.
                if (ReceiptNo.OverAgain && ReceiptNo.CurrDay < Today) ReceiptNo.CurrNum = 1;
                else ReceiptNo.CurrNum++;
                ReceiptNo.CurrDay = Today;
                CreateNewReceiptNo();
            }
            while (ExistsReceiptNo(ReceiptNo.NewReceiptNo));
        }

        /// <summary>
        /// 单据编号是否已存在
        /// </summary>
        public static bool ExistsReceiptNo(string no)
        {
            StringBuilder fSQL = new StringBuilder();
            fSQL.Append(" select count(*)          ");
            fSQL.Append(" from  tb_ReceiptMain     ");
            fSQL.Append(" where ReceiptNo =@ReceiptNo ");
            using (DataTable dt = DBHelper.GetDataTable(fSQL, new Dictionary<string, object> { { "@ReceiptNo", no } }))
            {
                return dt.Rows.Count > 0 && Convert.ToInt32(dt.Rows[0][0]) > 0;
            }
        }

        /// <summary>
        /// 读取编号设置 (the one row of tb_ReceiptNo into ReceiptNo; with no row ReceiptNo keeps its values)
        /// </summary>
        public static void LoadSetting()
        {
            StringBuilder fSQL = new StringBuilder();
            fSQL.Append(" select *           ");
            fSQL.Append(" from  tb_ReceiptNo ");
            fSQL.Append(" limit 1            ");
            using (DataTable dt = DBHelper.GetDataTable(fSQL))
            {
                if (dt.Rows.Count == 0) return;
                ReceiptNo.Prefix = dt.Rows[0]["Prefix"].ToString();
                ReceiptNo.NumLong = Convert.ToInt32(dt.Rows[0]["NumLong"]);
                ReceiptNo.OverAgain = Convert.ToBoolean(dt.Rows[0]["OverAgain"]);
                ReceiptNo.CurrNum = Convert.ToInt32(dt.Rows[0]["CurrNum"]);
                ReceiptNo.CurrDay = Convert.ToInt32(dt.Rows[0]["CurrDay"]);
            }
        }

        /// <summary>
        /// 保存编号设置 (replaces the one row of tb_ReceiptNo)
        /// </summary>
        /// <param name="currNum">the last serial used</param>
        /// <param name="currDay">the day of that serial (yyyyMMdd)</param>
        public static bool SaveSetting(string prefix, int numLong, bool overAgain, int currNum, int currDay)
        {
            StringBuilder fSQL = new StringBuilder();
            fSQL.Append(" delete from tb_ReceiptNo; ");
            fSQL.Append(" insert into tb_ReceiptNo (Prefix, NumLong, OverAgain, CurrNum, CurrDay) ");
            fSQL.Append(" values (@Prefix, @NumLong, @OverAgain, @CurrNum, @CurrDay); ");
            return DBHelper.Insert(fSQL, new Dictionary<string, object>
            {
                { "@Prefix", prefix },
                { "@NumLong", numLong },
                { "@OverAgain", overAgain.ToString() },
                { "@CurrNum", currNum },
                { "@CurrDay", currDay }
            });
        }
    }
}
