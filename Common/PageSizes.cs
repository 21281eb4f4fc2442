namespace Tool.Common {
    /// <summary>
    /// 每页条数
    /// </summary>
    internal class PageSizes {
        static readonly int[] Sizes = { 10, 20, 50, 100 };

        /// <summary>
        /// 序号对应的每页条数
        /// </summary>
        internal static int At(int index) => Sizes[index];
    }
}
