using System;
namespace Tool.Models
{
    /// <summary>
    /// This is separate from IIdentifiable because the key here is a Guid instead of an int.
    /// </summary>
    interface IGuidIdentifiable
    {
        Guid Id { get; set; }
    }
}
