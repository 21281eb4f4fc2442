namespace Tool.Models
{
    internal class ErrorSummary
    {
        public string Message { get; set; }
        public int Count { get; set; }
    }
}
