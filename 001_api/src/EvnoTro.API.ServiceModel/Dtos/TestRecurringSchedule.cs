using System;
using System.Collections.Generic;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// Request for available times from a recurring schedule definition, limited to the From–To
    /// window that IInterval requires.
    /// </summary>
    [Route("/schedules/recurring/test", "POST")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class TestRecurringSchedule : ICompany, IInterval
    {
        /// <summary>
        /// All three collections start empty, so an omitted DaysOfWeek, ScheduleDates or Exceptions
        /// arrives as an empty array or list, never null.
        /// </summary>
        public TestRecurringSchedule()
        {
            DaysOfWeek = new int[0];
            ScheduleDates = new List<AddRecurringScheduleDate>();
            Exceptions = new List<ScheduleException>();
        }

        [ApiMember(
            Description =
                "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(ParameterType = "query", DataType = "dateTime",
            Description = "From what datetime to show available times", IsRequired = true)]
        public virtual DateTime From { get; set; }

        [ApiMember(ParameterType = "query", DataType = "dateTime",
            Description = "To what datetime to show available times", IsRequired = true)]
        public virtual DateTime To { get; set; }

        /// <summary>
        /// Duration and ServiceId are both nullable. Duration stands in for the service length when
        /// no ServiceId is given.
        /// </summary>
        [ApiMember(Description = "The Service Duration to be faked if there is no Service selected")]
        public virtual int? Duration { get; set; }

        [ApiMember(Description = "The Service Duration")]
        public virtual int? ServiceId { get; set; }

        /// <summary>
        /// Worked example: with an interval of 15, a 60-minute service and opening hours of
        /// 09:00–18:00, starts fall at 09:00, 09:15 … 17:00. That gives 33 slots, and the last one
        /// ends exactly at closing time.
        /// </summary>
        [ApiMember(Description =
               "Time interval for available times. Here you set the interval at which times should appear. For example, if you select the range 15minutes, and your service has an duration of 1 hour and opening hours are 9AM to 6PM you will see the following suggested times: 09AM-10PM 09:15AM-10:15PM, 09:30AM-10:30PM ,  ..... 04:45PM-05:45, 05:00PM-06:00PM",
               IsRequired = true)]
        public virtual int TimeInterval { get; set; }

        /// <summary>
        /// Marked required, but as a plain bool an omitted value deserializes as false.
        /// </summary>
        [ApiMember(Description =
            "Allow bookings end time exceeds the opening hours Here you can choose whether it should be possible to make a reservation exceeding the opening hours. This should be ticked when a service duration is longer than 24 hours (possible to book over midnight).",
            IsRequired = true)]
        public virtual bool EnableBookingUntilClosingTime { get; set; }
        
        /// <summary>
        /// ValidFrom and ValidTo bound the schedule itself, while From and To bound the window
        /// being searched. These are two separate ranges.
        /// </summary>
        [ApiMember(Description = "The timestamp to which the schedule is valid from", IsRequired = true)]
        public virtual DateTime ValidFrom { get; set; }
        
        [ApiMember(Description = "The timestamp to which the schedule is valid to", IsRequired = true)]
        public virtual DateTime ValidTo { get; set; }
        
        /// <summary>
        /// The time for the schedule opening hours.
        /// </summary>
        [ApiMember(Description = "The time for the schedule opening hours (starttime)", IsRequired = true)]
        public virtual TimeSpan StartTime { get; set; }

        /// <summary>
        /// The time for the schedule opening hours.
        /// </summary>
        [ApiMember(Description = "The time for the schedule opening hours (endtime)", IsRequired = true)]
        public virtual TimeSpan EndTime { get; set; }

        /// <summary>
        /// The number of days the schedule is valid from todays date.
        /// </summary>
        [ApiMember(Description = "The number of days the schedule is valid from todays date", IsRequired = true)]
        public virtual int NumberOfScheduleDays { get; set; }

        /// <summary>
        /// If recurring, an array indicating which days of the week the schedule recures on where 1 = Monday .. 7 = Sunday.
        /// When recurring then the time portion of the Fields From and To indicates the time of day the recurrence occurs
        /// </summary>
        [ApiMember(
            Description =
                "If recurring, an array indicating which days of the week the schedule recures on where 1 = Monday .. 7 = Sunday. When recurring then the time portion of the Fields From and To indicates the time of day the recurrence occurs")]
        public virtual int[] DaysOfWeek { get; set; }
        
        /// <summary>
        /// If not recurring, an array indicating which dates that are open for the schedule.
        /// </summary>
        [ApiMember(Description = "If not recuring, an array indicating which dates that are open for the schedule.")]
        public virtual List<AddRecurringScheduleDate> ScheduleDates { get; set; }

        /// <summary>
        /// Exceptions to the schedule
        /// </summary>
        [ApiMember(Description =
            "Schedule exceptions. For example closed on lunch time between 12AM and 1PM. These times will be removed from the recurring schedule.")]
        public virtual List<ScheduleException> Exceptions { get; set; }
    }
}
