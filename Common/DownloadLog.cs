using System;
using System.Collections.Generic;
using Tool.Models;

namespace Tool.Common {
    /// <summary>
    /// 下载日志
    /// </summary>
    internal class DownloadLog {
        /// <summary>
        /// Indexed by (int)ResourceKind, so this order must match the enum: Script, Picture,
        /// BgImage, Font, Flash, File.
        /// </summary>
        static readonly string[] TypeNames = { ResourceNames.Script, ResourceNames.Picture, ResourceNames.BgImage, ResourceNames.Font, ResourceNames.Flash, ResourceNames.File };

        /// <summary>
        /// 报告一行
        /// </summary>
        internal static void Msg(Action<ProgressMessage> report, string msg) {
            // Only Msg is set, so Type keeps its default of 0.
            report(new ProgressMessage { Msg = msg });
        }

        /// <summary>
        /// 内容是否还需解析（脚本）
        /// </summary>
        internal static bool IsContent(ResourceKind kind) => kind == ResourceKind.Script;

        /// <summary>
        /// 类型名称
        /// </summary>
        internal static string ToTypeName(ResourceKind kind) => TypeNames[(int)kind];

        /// <summary>
        /// 状态码
        /// </summary>
        internal static string ToStatusCodeString(IDbObject item) => $" [{item.HttpStatusCode}] ";

        /// <summary>
        /// 地址的路径与查询；不是网址时原样返回
        /// </summary>
        internal static string ToPathQuery(string url) => Uri.TryCreate(url, UriKind.Absolute, out Uri uri) ? uri.PathAndQuery : url;

        /// <summary>
        /// 逐个下载；出错的一项交给 failed（第二个参数为是否需解析），然后继续
        /// </summary>
        internal static void ForEachTask<T>(List<T> lists, Func<T, object> down, ResourceKind kind, Action<ProgressMessage> report, Action<T, bool> failed, bool isContent) {
            foreach (T item in lists) {
                // Each item gets its own try, so one failure never stops the rest of the list.
                try {
                    // The value down returns is ignored; all that matters is whether it throws.
                    down(item);
                } catch (Exception) {
                    // The exception is dropped, and only the item reaches failed.
                    failed(item, isContent);
                }
            }
        }
    }
}
