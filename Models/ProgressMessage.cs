using System;
namespace Tool.Models
{
    /// <summary>
    /// One progress line. The download code fills only Msg and leaves Type at 0.
    /// </summary>
    internal class ProgressMessage
    {
        public int Type { get; set; }

        public string Msg { get; set; }
    }
}
