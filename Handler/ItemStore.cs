/*
 * Opens the database at A4, using the settings entry at index P as its password, and returns every
 * record of one collection ordered by Id. It returns null when the path check fails or anything
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tool.Common;
using Tool.Models;
using LiteDB;
using DwrUtility;

namespace Tool.Handler {
    /// <summary>
    /// 密钥
    /// </summary>
    internal class ItemStore {
        #region KeyList

        internal static List<ItemRecord> GetKl() {
            if (!PathValidator.Fe(AppState.A4)) {
                return null;
            }
            try {
                // If A8 is null or too short, the indexing throws inside the try, so the method
                // returns null instead of failing.
                using (LiteDatabase liteDb = new LiteDatabase(new ConnectionString { Filename = AppState.A4, Password = AppState.A8[IndexConstants.P] })) {
                    var dbs = liteDb.GetCollection<ItemRecord>(FileNames.A4()).FindAll();
                    return dbs.OrderBy(p => p.Id.ToSqlGuid()).ToList();
                }
            } catch (Exception) {
                return null;
            }
        }

        #endregion
    }
}
