namespace Avatar
{
    /// <summary>
    /// 单据主信息（共享值）
    /// </summary>
    public static class ReceiptMain
    {
        /// <summary>
        /// 单据Id：带单引号的 Id（'guid'），批量开单后为逗号连接的多个带引号 Id
        /// </summary>
        public static string Id;
        /// <summary>
        /// 单据编号
        /// </summary>
        public static string ReceiptNo;
        /// <summary>
        /// 开单日期（yyyy-MM-dd HH:mm:ss）
        /// </summary>
        public static string ReceiptDate;
        /// <summary>
        /// 收费学期
        /// </summary>
        public static string Term;
        /// <summary>
        /// 收费起始
        /// </summary>
        public static string ChargeBegin;
        /// <summary>
        /// 收费结束
        /// </summary>
        public static string ChargeEnd;
        /// <summary>
        /// 缺勤退价
        /// </summary>
        public static decimal AbsencePrice;
        /// <summary>
        /// 缺勤天数
        /// </summary>
        public static decimal AbsenceDays;
        /// <summary>
        /// 收款方式
        /// </summary>
        public static string Paytype;
        /// <summary>
        /// 收款人员
        /// </summary>
        public static string Payee;
        /// <summary>
        /// 创建人
        /// </summary>
        public static string Creator;
        /// <summary>
        /// 创建日期（yyyy-MM-dd HH:mm:ss）
        /// </summary>
        public static string CreateDate;

        /// <summary>
        /// 合计金额
        /// </summary>
        public static decimal Total;
        /// <summary>
        /// 合计金额大写
        /// </summary>
        public static string TotalBig;
        /// <summary>
        /// 合计金额各位数字（Total12…Total1 为整数位，Total_1…Total_3 为小数位；超出最高位为空）
        /// </summary>
        public static string Total12, Total11, Total10, Total9, Total8, Total7, Total6, Total5, Total4, Total3, Total2, Total1, Total_1, Total_2, Total_3;

        /// <summary>
        /// 订金金额
        /// </summary>
        public static decimal Prepay;
        /// <summary>
        /// 订金金额大写
        /// </summary>
        public static string PrepayBig;
        /// <summary>
        /// 订金金额各位数字（Prepay12…Prepay1 为整数位，Prepay_1…Prepay_3 为小数位；超出最高位为空）
        /// </summary>
        public static string Prepay12, Prepay11, Prepay10, Prepay9, Prepay8, Prepay7, Prepay6, Prepay5, Prepay4, Prepay3, Prepay2, Prepay1, Prepay_1, Prepay_2, Prepay_3;

        /// <summary>
        /// 退费金额
        /// </summary>
        public static decimal Refund;
        /// <summary>
        /// 退费金额大写
        /// </summary>
        public static string RefundBig;
        /// <summary>
        /// 退费金额各位数字（Refund12…Refund1 为整数位，Refund_1…Refund_3 为小数位；超出最高位为空）
        /// </summary>
        public static string Refund12, Refund11, Refund10, Refund9, Refund8, Refund7, Refund6, Refund5, Refund4, Refund3, Refund2, Refund1, Refund_1, Refund_2, Refund_3;

        /// <summary>
        /// 实收金额
        /// </summary>
        public static decimal ActualTotal;
        /// <summary>
        /// 实收金额大写
        /// </summary>
        public static string ActualTotalBig;
        /// <summary>
        /// 实收金额各位数字（ActualTotal12…ActualTotal1 为整数位，ActualTotal_1…ActualTotal_3 为小数位；超出最高位为空）
        /// </summary>
        public static string ActualTotal12, ActualTotal11, ActualTotal10, ActualTotal9, ActualTotal8, ActualTotal7, ActualTotal6, ActualTotal5, ActualTotal4, ActualTotal3, ActualTotal2, ActualTotal1, ActualTotal_1, ActualTotal_2, ActualTotal_3;

        /// <summary>
        /// 单据状态
        /// </summary>
        public static string Status;
        /// <summary>
        /// 最后修改单据人
        /// </summary>
        public static string DataLastEditor;
        /// <summary>
        /// 最后修改单据时间（yyyy-MM-dd HH:mm:ss）
        /// </summary>
        public static string DataLastEditTime;
        /// <summary>
        /// 统计起始日期（yyyy-MM-dd 00:00:00）
        /// </summary>
        public static string BeginDate;
        /// <summary>
        /// 统计结束日期（yyyy-MM-dd 23:59:59）
        /// </summary>
        public static string EndDate;
    }
}
