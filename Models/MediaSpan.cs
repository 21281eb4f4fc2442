namespace Tool.Models
{
    internal class MediaSpan
    {
        public long Duration { get; set; }
        public int Channel { get; set; }
        public string Source { get; set; }
        public string Caption { get; set; }
    }
}
