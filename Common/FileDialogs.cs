using System;

namespace Tool.Common {
    /// <summary>
    /// 文件对话框
    /// </summary>
    internal class FileDialogs {
        /// <summary>
        /// 文件对话框的起始目录
        /// </summary>
        internal static string StartFolder => AppDomain.CurrentDomain.BaseDirectory;
    }
}
