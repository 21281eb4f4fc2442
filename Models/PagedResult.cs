using System.Collections.Generic;
using DwrUtility;
namespace Tool.Models
{
    internal class PagedResult
    {
        public bool HasMore { get; set; }

        /// <summary>
        /// Items and Tags have no initializer and stay null until they are assigned.
        /// </summary>
        public List<KeyValue> Items { get; set; }
        public List<string> Tags { get; set; }

        public int TotalCount { get; set; }
    }
}
