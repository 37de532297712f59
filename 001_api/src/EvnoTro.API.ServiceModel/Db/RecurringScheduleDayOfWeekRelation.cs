/*
 * Links one recurring schedule to one weekday, so a schedule with several weekdays has several of
 * these rows.
 */
using System;
using EvnoTro.API.ServiceModel.Enums;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace EvnoTro.API.ServiceModel.Db
{
    public class RecurringScheduleDayOfWeekRelation : BaseModel
    {
        [Required]
        public virtual Guid CompanyId { get; set; }
        [Required]
        public virtual int RecurringScheduleId { get; set; }
        public virtual int Id { get; set; }

        /// <summary>
        /// Only DayOfWeekId is stored; this enum value is not stored, and nothing here keeps it
        /// matched to DayOfWeekId.
        /// </summary>
        [Ignore]
        public virtual EvnoTroDayOfWeek DayOfWeek { get; set; }
        [Required]
        public virtual int DayOfWeekId { get; set; }
        
    }
}
