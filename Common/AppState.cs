using System.Collections.Generic;
using Tool.Models;

namespace Tool.Common {
    /// <summary>
    /// 全局状态
    /// </summary>
    internal class AppState {
        /// <summary>
        /// 设置数据库
        /// </summary>
        internal static string A3 { get; set; }

        /// <summary>
        /// 密钥数据库
        /// </summary>
        internal static string A4 { get; set; }

        /// <summary>
        /// 数据目录
        /// </summary>
        internal static string A5 { get; set; }

        /// <summary>
        /// 设置密码
        /// </summary>
        internal static string A6 { get; set; }

        /// <summary>
        /// 机器码
        /// </summary>
        internal static string A7 { get; set; }

        /// <summary>
        /// 设置
        /// </summary>
        internal static string[] A8 { get; set; }

        /// <summary>
        /// 密钥
        /// </summary>
        internal static List<ItemRecord> A9 { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        internal static long A11 { get; set; }

        /// <summary>
        /// 密钥校验结果
        /// </summary>
        internal static int A21 { get; set; }
    }
}
