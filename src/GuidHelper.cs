using System;

namespace Avatar
{
    /// <summary>
    /// GUID
    /// </summary>
    public static class GuidHelper
    {
        /// <summary>
        /// 新的 GUID 文本；quoted 为 true 时两边加单引号（调用方直接拼入 SQL）
        /// </summary>
        public static string NewGuid(bool quoted)
        {
            string id = Guid.NewGuid().ToString();
            return quoted ? "'" + id + "'" : id;
        }
    }
}
