namespace Tool.Common {
    /// <summary>
    /// 提示文字
    /// </summary>
    internal class Tg {
        internal const string Dw = "txt文件1不存在";
        internal const string Ek = "txt文件2不存在";
        internal const string Bb = "请选择数量";
        internal const string Qb = "保存失败";
        internal const string Jc = "已恢复默认，保存后生效";
        internal const string Nb = "选择txt文件";
        internal const string Xn = "文本文件(*.txt)|*.txt";
        internal const string Ik = "选择运行程序";
        internal const string Lo = "程序(*.exe;*.bat)|*.exe;*.bat";
        internal const string Ah = "运行程序不存在";
    }

    /// <summary>
    /// 成功提示
    /// </summary>
    internal class Wa {
        internal const string Tx = "保存成功";
    }
}
