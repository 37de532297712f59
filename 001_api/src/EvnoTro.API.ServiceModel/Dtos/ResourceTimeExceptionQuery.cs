/*
 * AutoQuery request that lists resource time exceptions, projecting ResourceTimeException rows
 * into ResourceTimeExceptionQueryResponse. Every filter is optional: an empty resource id list,
 * null dates and null flags each leave that filter unset. The two Include flags ask for resource
 * details and calendar sync status on each row.
 */
using System;
using System.Net;
using EvnoTro.API.ServiceModel.Db;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/timeexceptions", "GET")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    [ApiResponse(HttpStatusCode.Forbidden, "You have too low privilegies to call this service")]
    public class ResourceTimeExceptionQuery : QueryDb<ResourceTimeException, ResourceTimeExceptionQueryResponse>, IReturn<QueryResponse<ResourceTimeExceptionQueryResponse>>
    {
        /// <summary>
        /// ResourceIds starts as an empty array rather than null, so code reading it can test its
        /// length directly.
        /// </summary>
        public ResourceTimeExceptionQuery()
        {
            this.ResourceIds = new int[]{};
        }

        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// ServiceStack parses a comma-separated query value into the int array, so
        /// ?ResourceIds=3,7 gives two ids.
        /// </summary>
        [ApiMember(Description = "Enter the resource id's separated by comma that you want to see time exceptions for, if no value is given all time exceptions will be returned", ParameterType = "query")]
        public virtual int[] ResourceIds{ get; set; }

        /// <summary>
        /// Start and end are separate nullable values, so an interval can be open at either end.
        /// </summary>
        [ApiMember(DataType="dateTime", Description="Start of interval to query for time exceptions. UTC+0 and parameter as defined by date-time - RFC3339")]
        public virtual DateTime? TimeExceptionStart { get; set; }

        [ApiMember(DataType = "dateTime", Description = "End of interval to query for time exceptions. UTC+0 and parameter as defined by date-time - RFC3339")]
        public virtual DateTime? TimeExceptionEnd { get; set; }

        [ApiMember(Description = "Include only recurring time exceptions or not, if no value is given, all time exceptions will be returned", ParameterType = "query")]
        public virtual bool? IsRecurring { get; set; }

        [ApiMember(Description = "Include only time exceptions that are blocking, if no value is given, all time exceptions will be returned", ParameterType = "query")]
        public virtual bool? IsBlocking { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the resource details", ParameterType = "query")]
        public virtual bool IncludeResourceDetails { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include google calendar sync status", ParameterType = "query")]
        public virtual bool IncludeCalendarExportStatus { get; set; }

        /// <summary>
        /// Nullable so a missing value can fall back to the default; setting 50 caps the list at 50
        /// rows.
        /// </summary>
        [ApiMember(DataType = "int", Description = "The max limit of records you want to retrieve, default is 200", ParameterType = "query")]
        public virtual int? MaxLimit { get; set; }
    }
}
