namespace Avatar
{
    /// <summary>
    /// 学生（共享值）
    /// </summary>
    public static class Student
    {
        /// <summary>
        /// 班级信息
        /// </summary>
        public static string Grade;
        /// <summary>
        /// 学生姓名
        /// </summary>
        public static string StudentName;
        /// <summary>
        /// 联系方式
        /// </summary>
        public static string StudentPhone;
        /// <summary>
        /// 通讯地址
        /// </summary>
        public static string StudentAddress;
        /// <summary>
        /// 新生老生（收费方案名称）
        /// </summary>
        public static string NewOld;
    }
}
