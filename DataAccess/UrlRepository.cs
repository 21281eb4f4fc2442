using System.Collections.Generic;
using System.Linq;
using LiteDB;
using Tool.Models;

namespace Tool.DataAccess {
    /// <summary>
    /// 自定义规则
    /// </summary>
    internal class UrlRepository {
        /// <summary>
        /// 以这些规则替换已存的规则
        /// </summary>
        internal void Upsert(List<UrlEntry> list) {
            using (LiteDatabase db = ToolDb.Open()) {
                ILiteCollection<UrlEntry> urls = db.GetCollection<UrlEntry>();
                // Clearing first makes the save a full replacement, so an empty list removes every
                // stored rule.
                urls.DeleteAll();
                urls.InsertBulk(list);
            }
        }

        /// <summary>
        /// 已存的规则
        /// </summary>
        internal List<UrlEntry> GetList() {
            using (LiteDatabase db = ToolDb.Open()) {
                // Values come back as stored; UrlCatalog.LoadUrls drops blank ones and trims the
                // rest.
                return db.GetCollection<UrlEntry>().FindAll().ToList();
            }
        }
    }
}
