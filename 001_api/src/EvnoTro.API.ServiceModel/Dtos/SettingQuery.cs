/*
 * GET request for the settings route. Each flag is a plain bool that stays false unless sent, and
 * each one asks for one more set of options to choose from in the reply: schedule views, week
 * number settings, booking templates, calendar types, booking statuses and free spot texts. The
 * request has no IReturn marker and no company id. Its ApiResponse attributes only document the
 * 401 and 403 replies.
 */
using ServiceStack;
using System.Net;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/settings", "GET")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    [ApiResponse(HttpStatusCode.Forbidden, "You have too low privilegies to call this service")]
    public class SettingQuery
    {
        /// <summary>
        /// These flags are sent in the query string. For example,
        /// ?IncludeScheduleViewOptions=true&amp;IncludeBookingStatusOptions=true sets just those
        /// two flags and leaves the other four false.
        /// </summary>
        [ApiMember(DataType = "boolean", Description = "If you want to include the schedule views to select from", ParameterType = "query")]
        public virtual bool IncludeScheduleViewOptions { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the week number settings to select from", ParameterType = "query")]
        public virtual bool IncludeWeekNumberOptions { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the booking template options to select from", ParameterType = "query")]
        public virtual bool IncludeBookingTemplateOptions { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the calendar type options to select from", ParameterType = "query")]
        public virtual bool IncludeCalendarTypeOptions { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the booking status options to select from", ParameterType = "query")]
        public virtual bool IncludeBookingStatusOptions { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the Free spot text options to select from", ParameterType = "query")]
        public virtual bool IncludeFreeSpotTextOptions { get; set; }
    }
}
