using System;
namespace Tool.Models
{
    /// <summary>
    /// Span can be null, since no value is assigned here.
    /// </summary>
    internal class ReportRecord
    {
        public int Index { get; set; }
        public string Label { get; set; }

        public MediaSpan Span { get; set; }
    }
}
