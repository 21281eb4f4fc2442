/*
 * Sets up the global state at startup: the data folder, the two database paths under it, and a
 * password derived from the machine identifier. It then loads the settings array and the item list
 * and runs key verification on the settings. The order matters because A6 must be set before
 * SettingsStore opens A3, and A8 must be loaded before ItemStore reads one of its entries.
 */
using System;
using System.Linq;
using Tool.Common;
using Tool.Models;
using DwrUtility;

namespace Tool.Handler {
    /// <summary>
    /// 启动初始化
    /// </summary>
    internal class AppStartup {
        /// <summary>
        /// 初始化全局状态
        /// </summary>
        internal static void InitializeState() {
            AppState.A5 = AppPaths.D6;

            AppState.A3 = AppState.A5 + "/" + FileNames.A1();
            AppState.A4 = AppState.A5 + "/" + FileNames.A2();

            AppState.A7 = MachineInfo.Dei;
            // This takes 7 characters starting at index 12 of the MD5 text and reverses them; the
            // result becomes the password for the settings database.
            string md5 = EncryptionHelper.Md5(AppState.A7).Substring(12, 7);
            AppState.A6 = string.Join("", md5.Reverse());

            AppState.A8 = SettingsStore.GetSp();

            AppState.A9 = ItemStore.GetKl();

            KeyVerifier2.VerifyAndLoadKey(AppState.A8);
            // The entry at index O is read as a long only when the array is long enough, and A11
            // is only ever raised by it, never lowered.
            var tempTime = AppState.A8 != null && AppState.A8.Length > IndexConstants.O ? AppState.A8[IndexConstants.O].ToLong() : 0;
            if (AppState.A8 != null && AppState.A8.Length > IndexConstants.O && tempTime > AppState.A11) {
                AppState.A11 = tempTime;
            }
        }
    }
}
