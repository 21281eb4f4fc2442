using System.Collections.Generic;
using System.Linq;
using LiteDB;

namespace Tool.DataAccess {
    /// <summary>
    /// 下载列表：每类一个集合，以类名命名
    /// </summary>
    internal class DownloadRepository {
        /// <summary>
        /// 全部
        /// </summary>
        internal List<T> GetList<T>() {
            using (LiteDatabase db = ToolDb.Open()) {
                // The collection name comes from the type name, so renaming a class leaves its
                // saved rows unread.
                return db.GetCollection<T>().FindAll().ToList();
            }
        }

        /// <summary>
        /// 保存，未存过的新增
        /// </summary>
        internal void Updates<T>(List<T> list) {
            using (LiteDatabase db = ToolDb.Open()) {
                // Items whose id is already stored are overwritten, and the rest are inserted.
                db.GetCollection<T>().Upsert(list);
            }
        }
    }
}
