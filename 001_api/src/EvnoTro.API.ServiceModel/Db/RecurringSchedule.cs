/*
 * Persists one company's recurring schedule as a database row. Each row has a daily window from
 * StartTime to EndTime, a TimeInterval, a day count and a ValidFrom to ValidTo range. Child rows
 * for resources, dates, weekdays, services and exceptions hang off it through their
 * RecurringScheduleId. Properties marked [Ignore] are skipped by ServiceStack OrmLite when mapping
 * columns, so Type, Dates, Resources, Services, Exceptions and the three
 * IsRecurring/IsResourceSpecific flags exist only in memory. Code that loads or builds a schedule
 * must fill them.
 */
using System;
using System.Collections.Generic;
using EvnoTro.API.ServiceModel.Enums;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace EvnoTro.API.ServiceModel.Db
{
    public class RecurringSchedule : BaseModel, ISchedule
    {
        /// <summary>
        /// Creates the five relation and child lists empty, so callers can add to or loop over them
        /// straight after construction without null checks; the [Ignore] lists are not created
        /// here.
        /// </summary>
        public RecurringSchedule()
        {
            RecurringScheduleResourceRelation = new List<RecurringScheduleResourceRelation>();
            RecurringScheduleDates = new List<RecurringScheduleDate>();
            RecurringScheduleDayOfWeekRelation = new List<RecurringScheduleDayOfWeekRelation>();
            ServiceRecurringScheduleRelation = new List<ServiceRecurringScheduleRelation>();
            RecurringScheduleExceptions = new List<RecurringScheduleException>();
        }

        [Required]
        public virtual Guid CompanyId { get; set; }
        public virtual int Id { get; set; }

        [Required]
        public virtual string Name { get; set; }
        [Required]
        public virtual string Description { get; set; }
        
        /// <summary>
        /// Not stored as a column, so a schedule read from the database has this at its default
        /// until other code sets it.
        /// </summary>
        [Ignore]
        public virtual ScheduleType Type { get; set; }
        [Required]
        public virtual bool Active { get; set; }
        [Required]
        public virtual int TimeInterval { get; set; }

        [Required]
        public virtual TimeSpan StartTime { get; set; }
        [Required]
        public virtual TimeSpan EndTime { get; set; }
        [Required]
        public virtual int NumberOfScheduleDays { get; set; }

        [Required]
        public virtual DateTime UpdatedDate { get; set; }
        [Required]
        public virtual DateTime CreatedDate { get; set; }

        [Required]
        public virtual bool EnableBookingUntilClosingTime { get; set; }
        [Required]
        public virtual DateTime ValidFrom { get; set; }
        [Required]
        public virtual DateTime ValidTo { get; set; }

        [Ignore]
        public virtual IList<RecurringScheduleDate> Dates { get; set; }

        [Ignore]
        public virtual IList<Resource> Resources { get; set; }

        [Ignore]
        public virtual IList<Service> Services { get; set; }

        /// <summary>
        /// These lists link rows that each carry this schedule's Id in their RecurringScheduleId
        /// field.
        /// </summary>
        public virtual List<RecurringScheduleResourceRelation> RecurringScheduleResourceRelation { get; set; }
        public virtual List<RecurringScheduleDate> RecurringScheduleDates { get; set; }
        public virtual List<RecurringScheduleDayOfWeekRelation> RecurringScheduleDayOfWeekRelation { get; set; }
        public virtual List<ServiceRecurringScheduleRelation> ServiceRecurringScheduleRelation { get; set; }
        public virtual List<RecurringScheduleException> RecurringScheduleExceptions { get; set; }

        /// <summary>
        /// Typed as the IScheduleException interface and kept apart from
        /// RecurringScheduleExceptions; nothing in this class copies one list into the other.
        /// </summary>
        [Ignore]
        public virtual IList<IScheduleException> Exceptions { get; set; }

        /// <summary>
        /// Nothing in this class sets these flags from the relation lists, so they read false until
        /// assigned.
        /// </summary>
        [Ignore]
        public virtual bool IsRecurringByDayOfWeek { get; set; }
        [Ignore]
        public virtual bool IsRecurringByDates { get; set; }
        [Ignore]
        public virtual bool IsResourceSpecific { get; set; }
      
    }
}
