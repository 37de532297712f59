/*
 * One resource time exception as returned to clients: who owns it, whether it recurs, its date
 * span and daily time window, the private and public reason texts, color, blocking and privacy
 * flags, calendar export status and creation time. Owners appear both as bare ids and as detail
 * objects, and a recurring exception also lists its weekdays.
 */
using System;
using System.Collections.Generic;
using EvnoTro.API.ServiceModel.Db;
using EvnoTro.API.ServiceModel.Seed;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class ResourceTimeExceptionQueryResponse
    {
        /// <summary>
        /// The id array and both lists start empty, so an exception with no owners or no weekdays
        /// serialises as empty arrays.
        /// </summary>
        public ResourceTimeExceptionQueryResponse()
        {
            this.ResourceIds = new int[] {};
            this.Resources = new List<TimeExceptionReosurceDetails>();
            this.DaysOfWeek = new List<DayOfWeekDto>();
        }

        [ApiMember(Description = "Time exception id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "Time company id")]
        public virtual Guid CompanyId { get; set; }

        [ApiMember(Description = "If it's locked for editing for the logged in administrator")]
        public virtual bool Locked  { get; set; }

        /// <summary>
        /// ResourceIds and Resources describe the same owners, once as ids and once as
        /// TimeExceptionReosurceDetails entries; ResourceTimeExceptionQuery has an
        /// IncludeResourceDetails flag whose name matches the second.
        /// </summary>
        [ApiMember(Description = "Resources that owns this exception")]
        public virtual int[] ResourceIds { get; set; }

        [ApiMember(Description = "Resources that owns this exception")]
        public virtual List<TimeExceptionReosurceDetails> Resources { get; set; }

        [ApiMember(Description = "Indicates wheter or not the time exception is recurring")]
        public virtual bool IsRecurring { get; set; }

        /// <summary>
        /// From and To are full timestamps. For a recurring exception, FromTime and ToTime below
        /// hold the daily window, for example 12:00 to 13:00 on each listed weekday.
        /// </summary>
        [ApiMember(Description = "Time exception starting timestamp")]
        public virtual DateTime From { get; set; }

        [ApiMember(Description = "Time exception ending timestamp")]
        public virtual DateTime To { get; set; }

        [ApiMember(Description = "If recurring then this value indicates the time of day when the time exception begins")]
        public virtual TimeSpan FromTime { get; set; }

        [ApiMember(Description = "If recurring then this value indicates the time of day when the time exception ends")]
        public virtual TimeSpan ToTime { get; set; }

        [ApiMember(Description = "The reason of the time exception, example: Vacation, doctors appointment, ...")]
        public virtual string ReasonText { get; set; }

        [ApiMember(Description = "The reason of the time exception that could be public to customers, example: Vacation, Closed, Sick leave, ...")]
        public virtual string ReasonTextPublic { get; set; }

        [ApiMember(Description = "What hexadecimal color code the exception should have in the scheduler")]
        public virtual string Color { get; set; }

        [ApiMember(Description = "If the time exception should block the time in the scheduler so it's not avaialable to book")]
        public virtual bool BlockTime { get; set; }

        [ApiMember(Description = "If the ReasonText should only be visible to conncted resources. If false, all resources will be able to see it")]
        public virtual bool Private { get; set; }

        [ApiMember(Description = "The status for export to calendars like Gcal")]
        public virtual ExceptionCalendarExportStatus CalendarExportStatus { get; set; }

        /// <summary>
        /// The numbering starts with Monday at 1 and ends with Sunday at 7, while System.DayOfWeek
        /// has Sunday as 0, so converting from it needs Sunday mapped to 7.
        /// </summary>
        [ApiMember(Description = "If recurring, an array indicating which days of the week the exception recures on where 1 = Monday .. 7 = Sunday. When recurring then the time portion of the Fields From and To indicates the time of day the recurrence occurs")]
        public virtual List<DayOfWeekDto> DaysOfWeek { get; set; }

        [ApiMember(Description = "The datetime the exception was created")]
        public virtual DateTime Created { get; set; }

        public virtual ResponseStatus ResponseStatus { get; set; }
    }
}
