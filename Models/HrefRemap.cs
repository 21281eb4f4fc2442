using System;
namespace Tool.Models
{
    internal class HrefRemap
    {
        /// <summary>
        /// Copies all three values; the parameterless constructor below leaves the strings null and
        /// ObjId as Guid.Empty.
        /// </summary>
        public HrefRemap(string oldHref, string newHref, Guid objId)
        {
            OldHref = oldHref;
            NewHref = newHref;
            ObjId = objId;
        }

        public HrefRemap()
        {
        }

        /// <summary>
        /// OldHref is the link as it was found, and NewHref is the link that replaces it.
        /// </summary>
        public string OldHref { get; set; }

        public string NewHref { get; set; }

        public Guid ObjId { get; set; }
    }
}
