using System;
namespace Tool.Models
{
    internal class DatePeriod
    {
        public string Name { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
