using System.ComponentModel;
namespace Tool.Models
{
    /// <summary>
    /// The numbering starts at 1, so a default value of 0 matches no named mode.
    /// </summary>
    internal enum DownloadMode
    {
        [Description("整站下载")]
        AllSite = 1,
        [Description("网页批量下载")]
        Page = 2,
        [Description("整站批量下载")]
        SiteBatch = 3,
        [Description("整站图片下载")]
        SiteImage = 4,
    }
}
