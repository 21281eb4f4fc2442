using System.IO;

namespace Tool.Common {
    /// <summary>
    /// 路径校验
    /// </summary>
    internal class PathValidator {
        /// <summary>
        /// 文件是否存在
        /// </summary>
        internal static bool Fe(string path) => File.Exists(path);
    }
}
