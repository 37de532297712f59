/*
 * Describes one recurring schedule as returned to API clients: its name and active flag, the slot
 * interval, the date range it is valid for, daily opening hours, a rolling day count, and the
 * weekdays, resources, services, exceptions and explicit dates linked to it. The class holds no
 * logic. The constructor only makes every collection non-null, and ResponseStatus carries
 * ServiceStack error details back in the same response shape.
 */
using System;
using System.Collections.Generic;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class RecurringScheduleQueryResponse
    {
        /// <summary>
        /// Each collection starts empty rather than null, so code building the response can call
        /// Add straight away and a schedule with no links serialises as empty arrays; a later
        /// assignment can still set any of them to null.
        /// </summary>
        public RecurringScheduleQueryResponse()
        {
            this.DaysOfWeek = new List<DayOfWeekDto>();
            this.Resources = new List<ScheduleResources>();
            this.Services = new List<ScheduleServices>();
            this.Exceptions = new List<RecurringScheduleExceptionResponse>();
            this.ScheduleDates = new List<RecurringScheduleDateResponse>();
        }

        [ApiMember(Description = "The schedule id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "Name of the schedule")]
        public virtual String Name { get; set; }

        [ApiMember(Description = "Description of the schedule")]
        public virtual String Description { get; set; }

        [ApiMember(Description = "If the schedule is active or not")]
        public virtual bool Active { get; set; }

        /// <summary>
        /// Stored as a plain int. With 15 here, opening hours of 9:00 to 18:00 and a 60 minute
        /// service, start times step 9:00, 9:15 and so on up to 17:00, 33 slots in all.
        /// </summary>
        [ApiMember(Description = "Time interval for available times Here you set the interval at which times should appear. For example, if you select the range 15minutes, and your service has an duration of 1 hour and opening hours are 9AM to 6PM you will see the following suggested times: 09AM-10PM 09:15AM-10:15PM, 09:30AM-10:30PM ,  ..... 04:45PM-05:45, 05:00PM-06:00PM", IsRequired = true)]
        public virtual int TimeInterval { get; set; }

        [ApiMember(Description = "The timestamp to which the schedule is valid from", IsRequired = true)]
        public virtual DateTime ValidFrom { get; set; }

        [ApiMember(Description = "The timestamp to which the schedule is valid to", IsRequired = true)]
        public virtual DateTime ValidTo { get; set; }

        /// <summary>
        /// StartTime and EndTime are times of day held as TimeSpan, separate from the
        /// ValidFrom/ValidTo dates; for example 09:00:00 and 18:00:00 mark the daily opening
        /// window.
        /// </summary>
        [ApiMember(Description = "The time for the schedule opening hours (starttime)", IsRequired = true)]
        public virtual TimeSpan StartTime { get; set; }

        [ApiMember(Description = "The time for the schedule opening hours (endtime)", IsRequired = true)]
        public virtual TimeSpan EndTime { get; set; }

        [ApiMember(Description = "The number of days the schedule is valid from todays date", IsRequired = true)]
        public virtual int NumberOfScheduleDays { get; set; }

        /// <summary>
        /// Nullable, unlike the other flags, so a missing value can be told apart from false.
        /// </summary>
        [ApiMember(Description = "If the schedule is only connected to some specific resources. Note: You must have IncludeResources property to see this.", IsRequired = true)]
        public virtual bool? IsResourceSpecific { get; set; }

        [ApiMember(Description = "The timestamp when the schedule was updated", IsRequired = true)]
        public virtual DateTime UpdatedDate { get; set; }

        [ApiMember(Description = "The timestamp when the schedule was created", IsRequired = true)]
        public virtual DateTime CreatedDate { get; set; }

        [ApiMember(Description = "Allow bookings end time exceeds the opening hours Here you can choose whether it should be possible to make a reservation exceeding the opening hours. This should be ticked when a service duration is longer than 24 hours (possible to book over midnight).", IsRequired = true)]
        public virtual bool EnableBookingUntilClosingTime { get; set; }

        [ApiMember(Description = "If recurring, an array indicating which days of the week the exception recures on where 1 = Monday .. 7 = Sunday. When recurring then the time portion of the Fields From and To indicates the time of day the recurrence occurs")]
        public virtual List<DayOfWeekDto> DaysOfWeek { get; set; }

        [ApiMember(Description = "The resources that is connected to the schedule")]
        public virtual List<ScheduleResources> Resources { get; set; }

        [ApiMember(Description = "The services that is connected to the schedule")]
        public virtual List<ScheduleServices> Services { get; set; }

        [ApiMember(Description = "The exceptions that is added to the schedule")]
        public virtual List<RecurringScheduleExceptionResponse> Exceptions { get; set; }

        /// <summary>
        /// ScheduleDates is the alternative to DaysOfWeek: a rolling schedule lists weekdays, while
        /// a fixed one lists its dates here.
        /// </summary>
        [ApiMember(Description = "Schedule dates, used when the schedule is not a rolling schedule using days of week")]
        public virtual List<RecurringScheduleDateResponse> ScheduleDates { get; set; }


        public virtual ResponseStatus ResponseStatus { get; set; }
    }
}
