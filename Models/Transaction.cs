using System;
namespace Tool.Models
{
    internal class Transaction
    {
        public Guid TransactionId { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Amount is decimal so sums have no binary rounding error.
        /// </summary>
        public decimal Amount { get; set; }
    }
}
