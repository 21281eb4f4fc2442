/*
 * Downloads the collected resources one kind at a time. Download chooses which kinds run based on
 * the mode. Each Generate method reads source rows through one shared repository, drops duplicate
 * URLs and wraps them as new items. Down.Start then sends the items in pages of pageSize to
 * DownloadLog.ForEachTask, which fetches them with HttpFetcher. After each page the items are
 * flagged as downloaded and written back, so the progress counts carry over from page to page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tool.Common;
using Tool.DataAccess;
using Tool.Models;
using RestSharp;
using Tool.Service;

namespace Tool.Handler {
    /// <summary>
    /// 下载
    /// </summary>
    internal class ResourceDownloader {
        #region 下载

        /// <summary>
        /// 下载
        /// </summary>
        internal static void Download(Action<ProgressMessage> report) {
            int pageSize = PageSizes.At(AppPaths.PageSizeIndex);

            // In site-image mode only background images (when enabled), pictures and files are
            // processed, and the method returns before reaching scripts, fonts and Flash.
            if (AppPaths.DownloadMode == DownloadMode.SiteImage) {
                if (AppPaths.BgImgInImageMode) {
                    Generate.BgImg(report, pageSize);
                }
                Generate.Picture(report, pageSize);
                Generate.File(report, pageSize);
                return;
            }
            // In full mode each call runs its whole page loop before the next kind starts, so the
            // kinds finish strictly in this order.
            Generate.Script(report, pageSize);
            Generate.Picture(report, pageSize);
            Generate.BgImg(report, pageSize);
            Generate.Font(report, pageSize);
            Generate.Flash(report, pageSize);
            Generate.File(report, pageSize);
        }

        #endregion

        /// <summary>
        /// This one repository is shared by every nested class: it reads the source lists and
        /// writes back the downloaded flags.
        /// </summary>
        private static readonly DownloadRepository Da = new DownloadRepository();

        #region 批量生成下载列表

        protected class Generate {
            /// <summary>
            /// 脚本
            /// </summary>
            internal static void Script(Action<ProgressMessage> report, int pageSize) {
                DownloadLog.Msg(report, DownloadSteps.Read + ResourceNames.Script);
             
                // Ordinal Distinct removes only exact duplicate URLs, so URLs that differ only in
                // case stay separate. Each item gets a fresh Guid and the current time.
                var scripts = Da.GetList<ScriptSource>().Select(p => p.ScriptUrl).Distinct(StringComparer.Ordinal).Select(url => new ScriptItem() {ScriptUrlGuid = Guid.NewGuid(), ObjectUrl = url, CreateDate = DateTime.Now}).ToList();

                DownloadLog.Msg(report, DownloadSteps.Start + ResourceNames.Script);

                Down.Start(scripts, ResourceKind.Script, report, pageSize);
            }

            /// <summary>
            /// 静态图片
            /// </summary>
            internal static void Picture(Action<ProgressMessage> report, int pageSize) {
                DownloadLog.Msg(report, DownloadSteps.Read + ResourceNames.Picture);
               
                var pictures = Da.GetList<PictureSource>().Select(p => p.PictureUrl).Distinct(StringComparer.Ordinal).Select(url => new PictureItem() {PictureUrlGuid = Guid.NewGuid(), ObjectUrl = url, CreateDate = DateTime.Now}).ToList();

                DownloadLog.Msg(report, DownloadSteps.Start + ResourceNames.Picture);

                Down.Start(pictures, ResourceKind.Picture, report, pageSize);
            }

            /// <summary>
            /// 背景图片
            /// </summary>
            internal static void BgImg(Action<ProgressMessage> report, int pageSize) {
                DownloadLog.Msg(report, DownloadSteps.Read + ResourceNames.BgImage);

                var bgImgs = Da.GetList<BgImageSource>().Select(p => p.BgImgUrl).Distinct(StringComparer.Ordinal).Select(url => new BgImageItem() {BgImgUrlGuid = Guid.NewGuid(), ObjectUrl = url, CreateDate = DateTime.Now}).ToList();

                DownloadLog.Msg(report, DownloadSteps.Start + ResourceNames.BgImage);

                Down.Start(bgImgs, ResourceKind.BgImage, report, pageSize);
            }

            /// <summary>
            /// 字体
            /// </summary>
            internal static void Font(Action<ProgressMessage> report, int pageSize) {
                DownloadLog.Msg(report, DownloadSteps.Read + ResourceNames.Font);

                var fonts = Da.GetList<FontSource>().Select(p => p.FontUrl).Distinct(StringComparer.Ordinal).Select(url => new FontItem() {FontUrlGuid = Guid.NewGuid(), ObjectUrl = url, CreateDate = DateTime.Now}).ToList();

                DownloadLog.Msg(report, DownloadSteps.Start + ResourceNames.Font);

                Down.Start(fonts, ResourceKind.Font, report, pageSize);
            }

            /// <summary>
            /// Flash
            /// </summary>
            internal static void Flash(Action<ProgressMessage> report, int pageSize) {
                DownloadLog.Msg(report, DownloadSteps.Read + ResourceNames.Flash);

                var flashs = Da.GetList<FlashSource>().Select(p => p.FlashUrl).Distinct(StringComparer.Ordinal).Select(url => new FlashItem() {FlashUrlGuid = Guid.NewGuid(), ObjectUrl = url, CreateDate = DateTime.Now}).ToList();

                DownloadLog.Msg(report, DownloadSteps.Start + ResourceNames.Flash);

                Down.Start(flashs, ResourceKind.Flash, report, pageSize);
            }

            /// <summary>
            /// 文件
            /// </summary>
            internal static void File(Action<ProgressMessage> report, int pageSize) {
                DownloadLog.Msg(report, DownloadSteps.Read + ResourceNames.File);

                // Files are used as stored, with no de-duplication or new ids, so any file already
                // flagged IsDown is skipped by Start.
                var files = Da.GetList<FileItem>();

                DownloadLog.Msg(report, DownloadSteps.Start + ResourceNames.File);

                Down.Start(files, ResourceKind.File, report, pageSize);
            }
        }

        #endregion

        #region 下载

        protected class Down {
            /// <summary>
            /// 开始下载
            /// </summary>
            internal static void Start<T>(List<T> lists, ResourceKind typeEnum, Action<ProgressMessage> report, int pageSize) where T : class, IDbObject {
                var isContent = DownloadLog.IsContent(typeEnum);
                // The loop ends only when no unflagged item remains. For example, 25 items with
                // pageSize 10 give pages of 10, 10 and 5, and the third page reports its counts
                // from 20 of 25.
                while (true) {
                    var total = lists.Count;
                    var downTotal = lists.Count(p => p.IsDown);

                    var downs = lists.Where(p => !p.IsDown).Take(pageSize).ToList();
                    if (downs.Count == 0) {
                        break;
                    }
                    DownLoad(downs, typeEnum, downTotal, total, report, isContent);

                    // Items are flagged even when their download failed, so each one is tried once
                    // per call. Without this flag the same page would be selected again forever.
                    downs.ForEach(item => item.IsDown = true);
                    Da.Updates(downs);
                }
            }

            /// <summary>
            /// 下载
            /// </summary>
            internal static void DownLoad<T>(List<T> lists, ResourceKind typeEnum, int downTotal, int total, Action<ProgressMessage> report, bool isContent) where T : class, IDbObject {
                // number counts the finished items in this page and is added to downTotal, so the
                // messages keep counting across pages, for example 21/25 through 25/25 on the last
                // page.
                var number = 0;
                var typeName = DownloadLog.ToTypeName(typeEnum);
                // The success callback and the failure callback both increment the same counter,
                // so every item advances the count whether it succeeded or failed.
                DownloadLog.ForEachTask(lists, item => {
                    var response = HttpFetcher.Fetch(item, 0);
                    // Each message is built from the prefix, the kind name, the status text, the
                    // running count out of the total, and the URL's path and query.
                    DownloadLog.Msg(report, $@"{LinePrefixes.Downloaded}{typeName}{DownloadLog.ToStatusCodeString(item)}{downTotal + ++number}/{total}：{DownloadLog.ToPathQuery(item.ObjectUrl)}");
                    return response;
                }, typeEnum, report, (model, isParse) => { DownloadLog.Msg(report, $@"{LinePrefixes.Failed}{downTotal + ++number}/{total}：{DownloadLog.ToPathQuery(model.ObjectUrl)}"); }, isContent);
            }
        }

        #endregion
    }
}
