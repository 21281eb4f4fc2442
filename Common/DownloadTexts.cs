namespace Tool.Common {
    /// <summary>
    /// 下载步骤的前缀
    /// </summary>
    internal class DownloadSteps {
        internal const string Read = "读取";
        /// <summary>
        /// Each step line is one of these prefixes followed directly by a ResourceNames value, with
        /// no separator.
        /// </summary>
        internal const string Start = "开始下载";
    }

    /// <summary>
    /// 六类资源的名称与规则的匹配式
    /// </summary>
    internal class ResourceNames {
        /// <summary>
        /// DownloadLog.TypeNames lists these six in ResourceKind order.
        /// </summary>
        internal const string Script = "脚本";
        internal const string Picture = "图片";
        internal const string BgImage = "背景图片";
        internal const string Font = "字体";
        internal const string Flash = "Flash";
        internal const string File = "文件";

        /// <summary>
        /// 标签名
        /// </summary>
        internal const string NamePattern = @"^\s*[a-z][a-z0-9-]*";

        /// <summary>
        /// 属性名
        /// </summary>
        internal const string AttrPattern = @"[a-z_][a-z0-9_-]*\s*$";
    }

    /// <summary>
    /// 每条下载结果的前缀
    /// </summary>
    internal class LinePrefixes {
        internal const string Downloaded = "已下载";
        /// <summary>
        /// The trailing space separates the prefix from the counter that follows it directly.
        /// </summary>
        internal const string Failed = "下载失败 ";
    }

    /// <summary>
    /// 资源类型：脚本、图片、背景图片、字体、Flash、文件
    /// </summary>
    internal enum ResourceKind {
        /// <summary>
        /// The values index DownloadLog.TypeNames, so any reordering must be made there as well.
        /// </summary>
        Script,
        Picture,
        BgImage,
        Font,
        Flash,
        File
    }
}
