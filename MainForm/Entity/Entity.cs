namespace Tool.MainForm.Entity
{
    /// <summary>
    /// Tab one of the dialog Run: two keyword text files and the insert count.
    /// </summary>
    internal class Inm
    {
        public string A { get; set; }
        public string B { get; set; }
        public int C { get; set; }
    }

    /// <summary>
    /// Tab two of the dialog Run: the program to run.
    /// </summary>
    internal class Pro
    {
        public string A { get; set; }
    }
}
