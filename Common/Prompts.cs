namespace Tool.Common {
    /// <summary>
    /// 提示文字
    /// </summary>
    internal class Prompts {
        /// <summary>
        /// The tests compare the shown toasts against these exact texts.
        /// </summary>
        internal const string Txt1Missing = "txt文件1不存在";
        internal const string Txt2Missing = "txt文件2不存在";
        internal const string ChooseCount = "请选择数量";
        internal const string SaveFailed = "保存失败";
        internal const string DefaultsRestored = "已恢复默认，保存后生效";
        internal const string ChooseTxt = "选择txt文件";
        /// <summary>
        /// Dialog filters use the form "label|pattern", with patterns separated by semicolons.
        /// </summary>
        internal const string TxtFilter = "文本文件(*.txt)|*.txt";
        internal const string ChooseProgram = "选择运行程序";
        internal const string ProgramFilter = "程序(*.exe;*.bat)|*.exe;*.bat";
        internal const string ProgramMissing = "运行程序不存在";
    }

    /// <summary>
    /// 成功提示
    /// </summary>
    internal class SuccessPrompts {
        internal const string Saved = "保存成功";
    }
}
