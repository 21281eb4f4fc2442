using System;

namespace Tool.Common {
    /// <summary>
    /// 本机信息
    /// </summary>
    internal class MachineInfo {
        /// <summary>
        /// 机器码
        /// </summary>
        internal static string Dei => Environment.MachineName;
    }
}
