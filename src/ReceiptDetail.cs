namespace Avatar
{
    /// <summary>
    /// 单据明细（共享值）
    /// </summary>
    public static class ReceiptDetail
    {
        /// <summary>
        /// 序号（每张单据从 1 开始）
        /// </summary>
        public static int Index;
        /// <summary>
        /// 数量
        /// </summary>
        public static decimal Num;
        /// <summary>
        /// 金额
        /// </summary>
        public static decimal SubTotal;
        /// <summary>
        /// 金额各位数字（SubTotal12…SubTotal1 为整数位，SubTotal_1…SubTotal_3 为小数位；超出最高位为空）
        /// </summary>
        public static string SubTotal12, SubTotal11, SubTotal10, SubTotal9, SubTotal8, SubTotal7, SubTotal6, SubTotal5, SubTotal4, SubTotal3, SubTotal2, SubTotal1, SubTotal_1, SubTotal_2, SubTotal_3;
    }
}
