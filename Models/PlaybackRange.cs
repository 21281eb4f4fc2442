namespace Tool.Models
{
    /// <summary>
    /// Begin and End are longs, with no check that Begin is not after End.
    /// </summary>
    internal class PlaybackRange
    {
        public string McId { get; set; }

        public long Begin { get; set; }

        public long End { get; set; }
    }
}
