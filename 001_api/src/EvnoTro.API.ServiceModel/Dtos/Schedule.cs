using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// POST /schedules/recurring creates opening hours from StartTime to EndTime that repeat on
    /// DaysOfWeek between ValidFrom and ValidTo. TimeInterval is the step between suggested start
    /// times. With 15 minutes, a 60-minute service and hours 09:00 to 18:00, starts run 09:00,
    /// 09:15, ... 17:00: 33 slots, the last ending at 18:00. EnableBookingUntilClosingTime should
    /// be on when a service lasts over 24 hours, so a booking can run past midnight.
    /// </summary>
    [Route("/schedules/recurring", "POST")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class CreateRecurringSchedule : ICompany
    {
        /// <summary>
        /// All collections start empty, so a constructed request carries no nulls.
        /// </summary>
        public CreateRecurringSchedule()
        {
            // DaysOfWeek values run from 1 = Monday to 7 = Sunday.
            this.DaysOfWeek = new int[] { };
            // ScheduleDates is for the case where the schedule does not recur.
            this.ScheduleDates = new List<AddRecurringScheduleDate>();
            // Exceptions are removed from the recurring hours, for example a lunch closing from
            // 12:00 to 13:00.
            this.Exceptions = new List<ScheduleException>();
            // Its description says an empty Resources list means every resource uses the schedule,
            // so this default is the all-resources case.
            this.Resources = new List<AddScheduleResource>();
            this.Services = new List<AddScheduleService>();
        }

        /// <summary>
        /// The company id, if empty will use the company id for the user you are logged in with.
        /// </summary>
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// The schedule name
        /// </summary>
        [ApiMember(Description = "The schedule name")]
        public virtual string Name { get; set; }

        /// <summary>
        /// The schedule description
        /// </summary>
        [ApiMember(Description = "The schedule description")]
        public virtual string Description { get; set; }

        /// <summary>
        /// If schedule is active or not
        /// </summary>
        [ApiMember(Description = "If schedule is active or not")]
        public virtual bool Active { get; set; }

        /// <summary>
        /// Time interval for available times. For example: For example, if you select the range 15minutes, and your service has an duration of 1 hour and opening hours are 9AM to 6PM you will see the following suggested times: 09AM-10PM 09:15AM-10:15PM, 09:30AM-10:30PM ,  ..... 04:45PM-05:45, 05:00PM-06:00PM
        /// </summary>
        [ApiMember(Description = "Time interval for available times. Here you set the interval at which times should appear. For example, if you select the range 15minutes, and your service has an duration of 1 hour and opening hours are 9AM to 6PM you will see the following suggested times: 09AM-10PM 09:15AM-10:15PM, 09:30AM-10:30PM ,  ..... 04:45PM-05:45, 05:00PM-06:00PM", IsRequired = true)]
        public virtual int TimeInterval { get; set; }

        /// <summary>
        /// If the schedule should be bookable until the end of opening hours Here you can choose whether it should be possible to make a reservation exceeding the opening hours. This should be ticked when a service duration is longer than 24 hours (possible to book over midnight).
        /// </summary>
        [ApiMember(Description = "Allow bookings end time exceeds the opening hours Here you can choose whether it should be possible to make a reservation exceeding the opening hours. This should be ticked when a service duration is longer than 24 hours (possible to book over midnight).", IsRequired = true)]
        public virtual bool EnableBookingUntilClosingTime { get; set; }

        /// <summary>
        /// Timestamp from which the schedule is valid from
        /// </summary>
        [ApiMember(Description = "The timestamp to which the schedule is valid from", IsRequired = true)]
        public virtual DateTime ValidFrom { get; set; }

        /// <summary>
        /// Timestamp to which the schedule is valid to.
        /// </summary>
        [ApiMember(Description = "The timestamp to which the schedule is valid to", IsRequired = true)]
        public virtual DateTime ValidTo { get; set; }

        /// <summary>
        /// Starttime of the service
        /// </summary>
        [ApiMember(Description = "The time for the schedule opening hours (starttime)", IsRequired = true)]
        public virtual TimeSpan StartTime { get; set; }

        /// <summary>
        /// Endtime of the service
        /// </summary>
        [ApiMember(Description = "The time for the schedule opening hours (endtime)", IsRequired = true)]
        public virtual TimeSpan EndTime { get; set; }

        /// <summary>
        /// The number of days the schedule is valid from todays date
        /// </summary>
        [ApiMember(Description = "The number of days the schedule is valid from todays date", IsRequired = true)]
        public virtual int NumberOfScheduleDays { get; set; }

        /// <summary>
        /// An array indicating which days of the week the schedule recures on where 1 = Monday .. 7 = Sunday
        /// </summary>
        [ApiMember(Description = "If recurring, an array indicating which days of the week the schedule recures on where 1 = Monday .. 7 = Sunday. When recurring then the time portion of the Fields From and To indicates the time of day the recurrence occurs")]
        public virtual int[] DaysOfWeek { get; set; }

        /// <summary>
        /// An array indicating what dates that are open for the schedule.
        /// </summary>
        [ApiMember(Description = "If not recuring, an array indicating which dates that are open for the schedule.")]
        public virtual List<AddRecurringScheduleDate> ScheduleDates { get; set; }

        /// <summary>
        /// Schedule exceptions
        /// </summary>
        [ApiMember(Description = "Schedule exceptions. For example closed on lunch time between 12AM and 1PM. These times will be removed from the recurring schedule.")]
        public virtual List<ScheduleException> Exceptions { get; set; }

        /// <summary>
        /// If the schedule should be connected to some resources, send in the resources here.
        /// </summary>
        [ApiMember(Description = "If the schedule is only connected to some resources, add them here. If empty, it will be used by all resources.")]
        public virtual List<AddScheduleResource> Resources { get; set; }

        /// <summary>
        /// The services the schedule should be connected to.
        /// </summary>
        [ApiMember(Description = "Set what services the schedule should be connected to.")]
        public virtual List<AddScheduleService> Services { get; set; }
    }
}
