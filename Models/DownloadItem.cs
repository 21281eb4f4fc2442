namespace Tool.Models
{
    internal class DownloadItem
    {
        /// <summary>
        /// Size is a long, so files larger than 2 GB fit.
        /// </summary>
        public long Size { get; set; }
        public int Status { get; set; }
        public string Url { get; set; }
        public string FileName { get; set; }
    }
}
