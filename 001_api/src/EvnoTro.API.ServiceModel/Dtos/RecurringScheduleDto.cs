/*
 * Contracts for querying recurring schedules. RecuringScheduleQuery is an AutoQuery request over
 * RecurringSchedule rows. The two response classes describe a schedule's dated opening times and
 * its exceptions as times of day.
 */
using EvnoTro.API.ServiceModel.Db;
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// The nullable filters CompanyId, ValidFrom, ValidTo and Active narrow the results only when
    /// given. The Include flags are plain bools, so connected data is not requested unless a flag
    /// is true.
    /// </summary>
    [Route("/schedules/recurring", "GET")]
    public class RecuringScheduleQuery : QueryDb<RecurringSchedule, RecurringScheduleQueryResponse>
    {
        [ApiMember(Description = "Enter the company you want to see news for, if blank and you are an admin, your company id will be used", ParameterType = "path")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(DataType = "dateTime", Description = "Enter the From Date you want to see news from, only allowed if admin", ParameterType = "query")]
        public virtual DateTime? ValidFrom { get; set; }

        [ApiMember(DataType = "dateTime", Description = "Enter the To Date you want to see news to, only allowed if admin", ParameterType = "query")]
        public virtual DateTime? ValidTo { get; set; }

        [ApiMember(DataType = "bool", Description = "If you want to include the connected days for the schedule", ParameterType = "query")]
        public virtual bool IncludeRecurringDays { get; set; }

        [ApiMember(DataType = "bool", Description = "If you want to include the connected resources for the schedule", ParameterType = "query")]
        public virtual bool IncludeConnectedResources { get; set; }

        [ApiMember(DataType = "bool", Description = "If you want to include the connected services for the schedule", ParameterType = "query")]
        public virtual bool IncludeConnectedServices { get; set; }

        [ApiMember(DataType = "bool", Description = "If you want to include the exceptions for the schedule", ParameterType = "query")]
        public virtual bool IncludeExceptions { get; set; }

        [ApiMember(DataType = "boolean", Description = "Use this parameter if you want to only show active news")]
        public virtual bool? Active { get; set; }

        [ApiMember(DataType = "bool", Description = "If you want to include the connected dates for the schedule. This is used when the schedule having setting, different opening hours per week (not rolling schedule using days of week).", ParameterType = "query")]
        public virtual bool IncludeScheduleDates { get; set; }
    }

    /// <summary>
    /// One dated entry of a schedule. StartTime and EndTime are TimeSpan offsets from midnight, so
    /// 08:30 to 17:00 is 8.5 hours to 17 hours. ResponseStatus is ServiceStack's holder for error
    /// details.
    /// </summary>
    public class RecurringScheduleDateResponse
    {
        public virtual int Id { get; set; }
        public virtual DateTime Date { get; set; }
        public virtual TimeSpan StartTime { get; set; }
        public virtual TimeSpan EndTime { get; set; }
        public virtual ServiceStack.ResponseStatus ResponseStatus { get; set; }
    }
    
    /// <summary>
    /// Holds only a start and an end time, with no date or id. It therefore describes a time window
    /// within a day, not which day it applies to.
    /// </summary>
    public class RecurringScheduleExceptionResponse
    {

        [ApiMember(Description = "Start time of the schedule exception.")]
        public virtual TimeSpan StartTime { get; set; }

        [ApiMember(Description = "End time of the schedule exception.")]
        public virtual TimeSpan EndTime { get; set; }
    }
}
