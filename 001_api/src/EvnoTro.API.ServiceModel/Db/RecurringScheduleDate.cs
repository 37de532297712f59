/*
 * Stores one calendar date on which a recurring schedule applies, with its own start and end times
 * of day, linked to the schedule by RecurringScheduleId.
 */
using System;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace EvnoTro.API.ServiceModel.Db
{
    public class RecurringScheduleDate : BaseModel, IInterval
    {
        [Required]
        public virtual Guid CompanyId { get; set; }
        public virtual int Id { get; set; }

        [Required]
        public virtual int RecurringScheduleId { get; set; }
        [Required]
        public virtual DateTime Date { get; set; }
        [Required]
        public virtual TimeSpan StartTime { get; set; }
        [Required]
        public virtual TimeSpan EndTime { get; set; }
        /// <summary>
        /// From and To are not stored, and nothing here builds them from Date plus StartTime and
        /// EndTime.
        /// </summary>
        [Ignore]
        public virtual DateTime From { get; set; }
        [Ignore]
        public virtual DateTime To { get; set; }

    }
}
