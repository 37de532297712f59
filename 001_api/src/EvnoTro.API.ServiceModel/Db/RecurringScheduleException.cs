/*
 * Stores an exception window for a recurring schedule as a start and end time of day with no date,
 * and exposes it through IScheduleException.
 */
using System;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace EvnoTro.API.ServiceModel.Db
{
    public class RecurringScheduleException : BaseModel, IScheduleException
    {
        [Required]
        public virtual Guid CompanyId { get; set; }
        [Required]
        public virtual int RecurringScheduleId { get; set; }
        public virtual int Id { get; set; }

        [Required]
        public virtual TimeSpan StartTime { get; set; }
        [Required]
        public virtual TimeSpan EndTime { get; set; }
    }
}
