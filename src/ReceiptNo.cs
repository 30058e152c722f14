namespace Avatar
{
    /// <summary>
    /// 单据编号 (the receipt-number state of tb_ReceiptNo while a number is being made)
    /// </summary>
    public static class ReceiptNo
    {
        /// <summary>
        /// 当前流水号
        /// </summary>
        public static int CurrNum;
        /// <summary>
        /// 流水号长度 (the serial is padded with zeros to this many digits)
        /// </summary>
        public static int NumLong = 4;
        /// <summary>
        /// 每天重新开始编号
        /// </summary>
        public static bool OverAgain = true;
        /// <summary>
        /// 最近开单日期 (yyyyMMdd)
        /// </summary>
        public static int CurrDay;
        /// <summary>
        /// 新单据编号 (made by ReceiptNoHelper.CreateNewReceiptNo)
        /// </summary>
        public static string NewReceiptNo;
        /// <summary>
        /// 编号前缀
        /// </summary>
        public static string Prefix = "SF";
    }
}
