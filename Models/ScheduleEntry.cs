using System;
namespace Tool.Models
{
    internal class ScheduleEntry
    {
        public string Name { get; set; }

        public bool IsEnabled { get; set; }

        /// <summary>
        /// Both dates are nullable, so a schedule may have no start date or no end date.
        /// </summary>
        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }
    }
}
