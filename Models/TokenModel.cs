using System;
namespace Tool.Models
{
    /// <summary>
    /// Nothing here checks that EndDatetime comes after BeginDatetime.
    /// </summary>
    internal class TokenModel
    {
        public string McId { get; set; }

        public DateTime BeginDatetime { get; set; }

        public DateTime EndDatetime { get; set; }
    }
}
