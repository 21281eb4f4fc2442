using System;

namespace Tool.Common {
    /// <summary>
    /// 环境
    /// </summary>
    internal class E {
        /// <summary>
        /// 文件对话框的起始目录
        /// </summary>
        internal static string D5 => AppDomain.CurrentDomain.BaseDirectory;
    }
}
