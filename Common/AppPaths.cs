using System;
using System.Configuration;
using System.IO;
using Tool.Models;

namespace Tool.Common {
    /// <summary>
    /// 路径与下载设置；G3、G9、G17 取自 Tool.exe.config
    /// </summary>
    internal class AppPaths {
        /// <summary>
        /// 数据目录
        /// </summary>
        internal static string D6 { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        /// <summary>
        /// 每页条数（PageSizes 的序号）
        /// </summary>
        internal static int G3 { get; set; } = int.Parse(Setting("G3", "1"));

        /// <summary>
        /// 下载模式
        /// </summary>
        internal static DownloadMode G9 { get; set; } = (DownloadMode)Enum.Parse(typeof(DownloadMode), Setting("G9", "AllSite"));

        /// <summary>
        /// 图片模式也下载背景图片
        /// </summary>
        internal static bool G17 { get; set; } = bool.Parse(Setting("G17", "false"));

        static string Setting(string name, string value) => ConfigurationManager.AppSettings[name] ?? value;
    }
}
