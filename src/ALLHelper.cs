namespace Avatar
{
    /// <summary>
    /// 全局状态
    /// </summary>
    public static class ALLHelper
    {
        /// <summary>
        /// 最近一次保存是否成功
        /// </summary>
        public static bool IsSaveSuccess;
        /// <summary>
        /// 打印前是否预览
        /// </summary>
        public static bool IsPreview;
        /// <summary>
        /// 模板菜单是否用于修改单据
        /// </summary>
        public static bool IsEdit;
        /// <summary>
        /// 是否区分新生老生
        /// </summary>
        public static bool IsDiffNewOldStudent;
    }
}
