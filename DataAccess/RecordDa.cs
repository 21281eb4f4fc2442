using System;
using LiteDB;
using Tool.MainForm.Entity;

namespace Tool.DataAccess {
    /// <summary>
    /// 只存一条记录的设置
    /// </summary>
    internal abstract class RecordDa<T> where T : class {
        /// <summary>
        /// 读取；未保存过时为默认值
        /// </summary>
        internal T Get() {
            using (LiteDatabase db = ToolDb.Open()) {
                // The single record always lives under id 1. When nothing has been saved yet, a
                // fresh default is returned.
                return db.GetCollection<T>().FindById(1) ?? GetDefault();
            }
        }

        /// <summary>
        /// 默认值
        /// </summary>
        internal abstract T GetDefault();

        /// <summary>
        /// 保存；成功返回 1，失败返回 0
        /// </summary>
        internal int Upsert(T m) {
            // Any failure, such as a locked or unreadable file, comes back as 0 instead of an
            // exception.
            try {
                using (LiteDatabase db = ToolDb.Open()) {
                    db.GetCollection<T>().Upsert(1, m);
                    return 1;
                }
            } catch (Exception) {
                return 0;
            }
        }
    }

    /// <summary>
    /// 查找插入
    /// </summary>
    internal class InsDa : RecordDa<Inm> {
        /// <summary>
        /// Each call builds a new instance, so a caller may change it without affecting the next
        /// call.
        /// </summary>
        internal override Inm GetDefault() => new Inm { A = "", B = "", C = 1 };
    }

    /// <summary>
    /// 运行程序
    /// </summary>
    internal class ProDa : RecordDa<Pro> {
        internal override Pro GetDefault() => new Pro { A = "" };
    }
}
