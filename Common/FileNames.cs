namespace Tool.Common {
    /// <summary>
    /// 数据库文件与集合名称
    /// </summary>
    internal class FileNames {
        /// <summary>
        /// 设置数据库文件
        /// </summary>
        internal static string A1() => "set.db";

        /// <summary>
        /// 密钥数据库文件
        /// </summary>
        internal static string A2() => "key.db";

        /// <summary>
        /// 设置集合
        /// </summary>
        internal static string A3() => "settings";

        /// <summary>
        /// 密钥集合
        /// </summary>
        internal static string A4() => "keys";
    }
}
