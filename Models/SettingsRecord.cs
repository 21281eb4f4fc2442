namespace Tool.Models
{
    /// <summary>
    /// The stored settings: S is a JSON array of strings.
    /// </summary>
    internal class SettingsRecord
    {
        public string S { get; set; }
    }
}
