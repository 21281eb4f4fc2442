namespace Tool.Models
{
    /// <summary>
    /// Unknown is 0, so a default-initialized field reads as Unknown.
    /// </summary>
    internal enum FileCategory
    {
        Unknown = 0,
        Html = 1,
        Img = 2,
        File = 3,
        MayBeHtmlOrFile = 4,
        Error = 5
    }
}
