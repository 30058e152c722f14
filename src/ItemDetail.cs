namespace Avatar
{
    /// <summary>
    /// 收费项目（共享值）
    /// </summary>
    public static class ItemDetail
    {
        /// <summary>
        /// 序号
        /// </summary>
        public static int Index;
        /// <summary>
        /// 收费项目
        /// </summary>
        public static string Item;
        /// <summary>
        /// 单位
        /// </summary>
        public static string Unit;
        /// <summary>
        /// 单价
        /// </summary>
        public static decimal Price;
    }
}
