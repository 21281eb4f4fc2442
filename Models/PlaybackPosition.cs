namespace Tool.Models
{
    internal class PlaybackPosition
    {
        public string McId { get; set; }
        /// <summary>
        /// Ticks is a long count, with no unit checked here.
        /// </summary>
        public long Ticks { get; set; }
    }
}
