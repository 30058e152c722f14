namespace Avatar
{
    /// <summary>
    /// 系统设置
    /// </summary>
    public static class Setting
    {
        /// <summary>
        /// 非管理员是否只显示自己开的单据
        /// </summary>
        public static bool IsOnlyShowOwn;
    }
}
