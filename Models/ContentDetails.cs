using System;
using System.Collections.Generic;
namespace Tool.Models
{
    internal class ContentDetails
    {
        public List<string> Tags { get; set; }

        public Guid ProjectId { get; set; }

        public List<string> Authors { get; set; }

        public List<string> Categories { get; set; }

        public string Title { get; set; }

        public List<string> Keywords { get; set; }

        public string Summary { get; set; }

        public string Slug { get; set; }

        public bool IsPublished { get; set; }
        public bool IsFeatured { get; set; }
        public bool AllowComments { get; set; }
        public bool IsDraft { get; set; }
        public int ViewCount { get; set; }
        public int Rating { get; set; }

        public string Language { get; set; }
    }
}
