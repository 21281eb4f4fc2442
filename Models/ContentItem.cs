using System;
using System.ComponentModel.DataAnnotations.Schema;
namespace Tool.Models
{
    internal class ContentItem
    {
        public virtual Guid Id { get; set; }

        public virtual string Name { get; set; }
        public virtual string Category { get; set; }
        public virtual string Path { get; set; }

        /// <summary>
        /// NotMapped members are not stored as database columns, so they only hold values computed
        /// while the program runs.
        /// </summary>
        [NotMapped]
        public virtual string Summary { get; set; }
        [NotMapped]
        public virtual bool IsCached { get; set; }
        [NotMapped]
        public virtual string Hash { get; set; }

        public bool IsActive { get; set; }
    }
}
