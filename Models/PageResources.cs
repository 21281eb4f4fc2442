using System.Collections.Generic;
using HtmlAgilityPack;
using DwrUtility;
namespace Tool.Models
{
    internal class PageResources
    {
        /// <summary>
        /// The lists start empty rather than null, so callers can add to them at once.
        /// </summary>
        public List<string> Img { get; set; } = new List<string>();
        public List<string> Styles { get; set; } = new List<string>();
        public List<string> Script { get; set; } = new List<string>();
    }
}
