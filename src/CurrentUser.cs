namespace Avatar
{
    /// <summary>
    /// 当前登录用户
    /// </summary>
    public static class CurrentUser
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public static string Username;
        /// <summary>
        /// 权限：管理员、出纳、操作员、查询员
        /// </summary>
        public static string Power;
    }
}
