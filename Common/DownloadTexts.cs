namespace Tool.Common {
    /// <summary>
    /// 下载步骤的前缀
    /// </summary>
    internal class ContentTypes {
        internal const string Vx = "读取";
        internal const string Aa = "开始下载";
    }

    /// <summary>
    /// 六类资源的名称与规则的匹配式
    /// </summary>
    internal class ErrorMessages {
        internal const string Fl = "脚本";
        internal const string Pa = "图片";
        internal const string Rx = "背景图片";
        internal const string Yh = "字体";
        internal const string Ed = "Flash";
        internal const string Ar = "文件";

        /// <summary>
        /// 标签名
        /// </summary>
        internal const string Dq = @"^\s*[a-z][a-z0-9-]*";

        /// <summary>
        /// 属性名
        /// </summary>
        internal const string Cb = @"[a-z_][a-z0-9_-]*\s*$";
    }

    /// <summary>
    /// 每条下载结果的前缀
    /// </summary>
    internal class LinePrefixes {
        internal const string Cp = "已下载";
        internal const string Xn = "下载失败 ";
    }

    /// <summary>
    /// 资源类型：脚本、图片、背景图片、字体、Flash、文件
    /// </summary>
    internal enum ResourceKind {
        Ai,
        Oi,
        Pi,
        Qi,
        Ri,
        Si
    }
}
