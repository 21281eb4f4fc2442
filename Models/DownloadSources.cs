namespace Tool.Models
{
    /// <summary>
    /// The URLs that a download fetches, one class for each kind of resource.
    /// </summary>
    internal class ScriptSource
    {
        public string ScriptUrl { get; set; }
    }

    internal class PictureSource
    {
        public string PictureUrl { get; set; }
    }

    internal class BgImageSource
    {
        public string BgImgUrl { get; set; }
    }

    internal class FontSource
    {
        public string FontUrl { get; set; }
    }

    internal class FlashSource
    {
        public string FlashUrl { get; set; }
    }
}
