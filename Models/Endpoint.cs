namespace Tool.Models
{
    internal class Endpoint
    {
        public string Host { get; set; }
        public string Path { get; set; }
    }
}
