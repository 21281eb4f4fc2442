/*
 * Saves and loads custom URL rules. SaveUrls keeps only the entries of each input array that match
 * Reg, trims them and removes duplicates. It then tags each entry with a type number and a new
 * sequential id from NewId, and writes all three groups in a single upsert. LoadUrls reads every
 * stored entry back, drops blank values and trims the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Tool.Common;
using Tool.DataAccess;
using Tool.Models;
using DwrUtility;
using MassTransit;

namespace Tool.Handler {
    /// <summary>
    /// 自定义类型
    /// </summary>
    internal class UrlCatalog {
        /// <summary>
        /// 规则匹配
        /// </summary>
        /// <param name="arr"></param>
        /// <returns></returns>
        static List<string> FilterMatched(string[] arr) {
            // The regex is tested on the untrimmed text, and duplicates are removed after trimming
            // with ordinal comparison, so " a:b" and "a:b" collapse into one entry while "A:b"
            // stays separate.
            return arr.Where(p => !p.IsWhiteSpace() && Reg.IsMatch(p)).Select(p => p.Trim()).Distinct(StringComparer.Ordinal).ToList();
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="aArray">链接规则</param>
        /// <param name="imgArray">图片规则</param>
        /// <param name="scriptArray">脚本规则</param>
        internal void SaveUrls(string[] aArray, string[] imgArray, string[] scriptArray) {
            var aList = FilterMatched(aArray);
            var imgList = FilterMatched(imgArray);
            var scriptList = FilterMatched(scriptArray);

            List<UrlEntry> models = new List<UrlEntry>();
            // The type numbers I, O and P record which input array each rule came from (links,
            // images and scripts); LoadUrls returns them unchanged.
            models.AddRange(aList.Select(p => new UrlEntry {
                Type = IndexConstants.I,
                Value = p,
                Guid = NewId.NextGuid()
            }));

            models.AddRange(imgList.Select(p => new UrlEntry {
                Type = IndexConstants.O,
                Value = p,
                Guid = NewId.NextGuid()
            }));

            models.AddRange(scriptList.Select(p => new UrlEntry {
                Type = IndexConstants.P,
                Value = p,
                Guid = NewId.NextGuid()
            }));
            // All three groups go through one call; if nothing matched, an empty list is passed.
            Da.Upsert(models);
        }

        #region 获取自定义类型

        /// <summary>
        /// 读取
        /// </summary>
        /// <returns></returns>
        internal List<UrlEntry> LoadUrls() {
            List<UrlEntry> list = Da.GetList().Where(p => !p.Value.IsWhiteSpace()).ToList();
            // The trimming changes only the returned objects; the stored values stay as they are
            // unless something writes them back.
            list.ForEach(p => p.Value = p.Value.Trim());
            return list;
        }

        #endregion

        /// <summary>
        /// Static initializers run in textual order, so these pattern fields must stay above the
        /// Regex fields. If they were moved below, the Regex constructors would receive null and
        /// the type would fail to initialize.
        /// </summary>
        private static readonly string NameStr = ResourceNames.NamePattern;
        private static readonly string AttrStr = ResourceNames.AttrPattern;

        /// <summary>
        /// 匹配一个
        /// </summary>
        internal static readonly Regex RegName = new Regex(NameStr, RegexOptions.Singleline | RegexOptions.IgnoreCase);

        /// <summary>
        /// 仅匹配属性
        /// </summary>
        internal static readonly Regex RegAttr = new Regex(AttrStr, RegexOptions.Singleline | RegexOptions.IgnoreCase);

        /// <summary>
        /// 匹配一对
        /// </summary>
        internal static readonly Regex Reg = new Regex($@"{NameStr}:{AttrStr}", RegexOptions.Singleline | RegexOptions.IgnoreCase);

        private static readonly UrlRepository Da = new UrlRepository();
    }
}
