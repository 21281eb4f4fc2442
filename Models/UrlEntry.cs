using System;
namespace Tool.Models
{
    /// <summary>
    /// One custom rule: Type is IndexConstants I, O or P (link, image, script), Value is tag:attribute.
    /// </summary>
    internal class UrlEntry
    {
        public int Type { get; set; }

        public string Value { get; set; }

        public Guid Guid { get; set; }
    }
}
