namespace Tool.Models
{
    internal class OperationResult
    {
        public bool Succeeded { get; set; }

        public string Message { get; set; }

        public string Detail { get; set; }
    }
}
