/*
 * Defines a POST request that tests a date-based schedule without saving it. It supplies explicit
 * timeslot dates, a From–To window to show available times in, and an optional service. It
 * implements ICompany and IInterval, so the shared company and interval logic can read CompanyId,
 * From and To from it.
 */
using System;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// The route ends in /test, which sets it apart from the endpoints that store a date schedule.
    /// </summary>
    [Route("/schedules/date/test", "POST")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class TestDateSchedule : ICompany, IInterval
    {
        /// <summary>
        /// ScheduleDates starts as an empty list, so a request body that leaves it out still gives
        /// code an empty collection to iterate rather than null.
        /// </summary>
        public TestDateSchedule()
        {
            ScheduleDates = new List<AddDateScheduleDate>();
        }

        /// <summary>
        /// Nullable so that it can be omitted; a null value is what the description's fallback to
        /// the logged-in user's company relies on.
        /// </summary>
        [ApiMember(
            Description =
                "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// The dates for the schedule. This is the actual timeslots.
        /// </summary>
        [ApiMember(Description = "The dates for the schedule. This is the actual timeslots.", IsRequired = true)]
        public virtual List<AddDateScheduleDate> ScheduleDates { get; set; }
        
        /// <summary>
        /// From and To are documented as query parameters of type dateTime. They are non-nullable,
        /// so an omitted value arrives as DateTime.MinValue.
        /// </summary>
        [ApiMember(ParameterType = "query", DataType = "dateTime",
            Description = "From what datetime to show available times", IsRequired = true)]
        public virtual DateTime From { get; set; }

        [ApiMember(ParameterType = "query", DataType = "dateTime",
            Description = "To what datetime to show available times", IsRequired = true)]
        public virtual DateTime To { get; set; }
        
        /// <summary>
        /// Nullable int, so a request without a service arrives as null rather than 0.
        /// </summary>
        [ApiMember(Description = "The Service Duration")]
        public virtual int? ServiceId { get; set; }
    }
}
