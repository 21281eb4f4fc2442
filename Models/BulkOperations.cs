using System;
using System.Collections.Generic;
namespace Tool.Models
{
    /// <summary>
    /// Holds pending file records and error entries together with the callbacks that write or
    /// delete them in bulk.
    /// </summary>
    internal class BulkOperations
    {
        internal List<FileRecord> TempUrlPathNameModels { get; set; } = new List<FileRecord>();
        internal List<ErrorUrlModel> ErrorUrlModels { get; set; } = new List<ErrorUrlModel>();

        /// <summary>
        /// It stays null until the caller assigns it, so invoking it unset throws.
        /// </summary>
        internal Action<List<FileRecord>> InsertBulk { get; set; }

        internal Action<List<FileRecord>> DeleteBulk { get; set; }

        internal Action<List<ErrorUrlModel>> InsertBulkError { get; set; }
    }
}
