namespace Tool.Models
{
    /// <summary>
    /// An error entry of BulkOperations; nothing reads its members yet.
    /// </summary>
    internal class ErrorUrlModel
    {
    }
}
