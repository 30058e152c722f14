namespace Avatar
{
    /// <summary>
    /// 收费方案（共享值）
    /// </summary>
    public static class ItemMain
    {
        /// <summary>
        /// 收费方案Id：带单引号的 Id（'guid'）
        /// </summary>
        public static string Id;
        /// <summary>
        /// 收费方案名称
        /// </summary>
        public static string Content;
        /// <summary>
        /// 复制后的新方案名称
        /// </summary>
        public static string NewContent;
    }
}
