using System;
using System.Configuration;
using System.IO;
using Tool.Models;

namespace Tool.Common {
    /// <summary>
    /// 路径与下载设置；下载设置取自 Tool.exe.config 的 G3、G9、G17
    /// </summary>
    internal class AppPaths {
        /// <summary>
        /// 数据目录
        /// </summary>
        internal static string D6 { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        /// <summary>
        /// 每页条数（PageSizes 的序号）
        /// </summary>
        internal static int PageSizeIndex { get; set; } = int.Parse(Setting("G3", "1"));

        /// <summary>
        /// 下载模式
        /// </summary>
        internal static DownloadMode DownloadMode { get; set; } = (DownloadMode)Enum.Parse(typeof(DownloadMode), Setting("G9", "AllSite"));

        /// <summary>
        /// 图片模式也下载背景图片
        /// </summary>
        internal static bool BgImgInImageMode { get; set; } = bool.Parse(Setting("G17", "false"));

        static string Setting(string name, string value) => ConfigurationManager.AppSettings[name] ?? value;
    }
}
