namespace Tool.Models
{
    internal class KeyTextPair
    {
        public string Key { get; set; }
        public string Text { get; set; }
    }
}
