namespace Tool.Models
{
    internal class PlaybackSegment
    {
        public string McId { get; set; }

        public long Begin { get; set; }

        public long End { get; set; }

        /// <summary>
        /// Sequence gives the segment's position within one McId.
        /// </summary>
        public int Sequence { get; set; }
    }
}
