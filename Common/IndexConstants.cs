namespace Tool.Common {
    /// <summary>
    /// 序号常量：设置数组的下标与截取位置；I、O、P 也是链接、图片、脚本规则的类型
    /// </summary>
    internal class IndexConstants {
        internal const int Q = 2;
        internal const int W = 4;
        internal const int E = 10;
        internal const int R = 5;
        internal const int T = 1;
        internal const int Y = 6;
        internal const int U = 7;
        /// <summary>
        /// Saved rules store I, O and P as UrlEntry.Type, so changing them misreads rules already
        /// stored.
        /// </summary>
        internal const int I = 1;
        internal const int O = 2;
        internal const int P = 3;
    }
}
