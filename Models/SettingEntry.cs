using System;
namespace Tool.Models
{
    internal class SettingEntry
    {
        public Guid EntryId { get; set; }

        public string Value { get; set; }
    }
}
