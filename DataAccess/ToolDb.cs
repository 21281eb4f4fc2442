using System.IO;
using LiteDB;
using Tool.Common;

namespace Tool.DataAccess {
    /// <summary>
    /// 数据目录下的数据库 tool.db：对话框设置、自定义规则与下载列表
    /// </summary>
    internal class ToolDb {
        /// <summary>
        /// 打开数据库，目录不存在时创建
        /// </summary>
        internal static LiteDatabase Open() {
            // This does nothing when the folder exists, so every open may call it.
            Directory.CreateDirectory(AppState.A5);
            // Each caller opens its own connection and disposes of it.
            return new LiteDatabase(Path.Combine(AppState.A5, "tool.db"));
        }
    }
}
