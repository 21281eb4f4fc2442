using System;
namespace Tool.Models
{
    /// <summary>
    /// One record of the key database.
    /// </summary>
    internal class ItemRecord : IGuidIdentifiable
    {
        public Guid Id { get; set; }
    }
}
