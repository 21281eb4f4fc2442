/*
 * Reads the settings array by opening the database at A3 with the machine-derived password A6. It
 * takes the first record of one collection and deserializes its S field from JSON into a string
 * array. It returns null when the path check fails, when S is blank, or on any exception, such as
 * a wrong password.
 */
using System;
using System.Linq;
using Tool.Common;
using Tool.Models;
using LiteDB;
using Newtonsoft.Json;
using DwrUtility;

namespace Tool.Handler {
    /// <summary>
    /// 设置
    /// </summary>
    internal class SettingsStore {
        internal static string[] GetSp() {
            if (!PathValidator.Fe(AppState.A3)) {
                return null;
            }
            try {
                using (LiteDatabase liteDb = new LiteDatabase(new ConnectionString { Filename = AppState.A3, Password = AppState.A6 })) {
                    var dbs = liteDb.GetCollection<SettingsRecord>(FileNames.A3()).FindAll();
                    var tempModel = dbs.FirstOrDefault();
                    // The null-conditional covers an empty collection: with no record, S reads as
                    // null and the method returns null.
                    if (string.IsNullOrWhiteSpace(tempModel?.S)) {
                        return null;
                    }
                    return JsonConvert.DeserializeObject<string[]>(tempModel.S);
                }
            } catch (Exception) {
                return null;
            }
        }
    }
}
