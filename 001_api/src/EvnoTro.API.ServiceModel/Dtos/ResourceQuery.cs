/*
 * AutoQuery request that lists resources, projecting Resource rows into ResourceQueryResponse.
 * Nullable filters such as Id and Active stay null when left out, and the plain bool Include flags
 * default to false when omitted. Each Include flag for exceptions and bookings has its own
 * optional from/to date pair that bounds what it adds.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net;
using EvnoTro.API.ServiceModel.Db;
using EvnoTro.API.ServiceModel.Seed;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/resource", "GET")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    [ApiResponse(HttpStatusCode.Forbidden, "You have too low privilegies to call this service")]
    public class ResourceQuery : QueryDb<Resource, ResourceQueryResponse>, IReturn<QueryResponse<ResourceQueryResponse>>
        {
        [ApiMember(Description = "Enter the company and id you want to see the information for a resource, if blank company id and you are an admin, your company id will be used. If blank id, all resources will be shown ", IsRequired = true, ParameterType = "query")]
        public virtual  Guid? CompanyId { get; set; }
        /// <summary>
        /// Id and Active are nullable so that omitting them can be told apart from asking for id 0
        /// or for inactive resources.
        /// </summary>
        public virtual  Int32? Id { get; set; }

        public virtual  Boolean? Active { get; set; }

        /// <summary>
        /// The date pair below only matters when this flag is true; both dates are nullable, so
        /// either end can be left to its default.
        /// </summary>
        [ApiMember(DataType = "boolean", Description = "If you want to include the exceptions for each resource, only allowed for administrators. Select between what dates in the parameters [ExceptionsQueryFromDate] and [ExceptionsQueryToDate] , if no dates added ", ParameterType = "query")]
        public virtual bool IncludeExceptions { get; set; }
        [ApiMember(DataType = "dateTime", Description = "If [IncludeExceptions], choose what from and to date to search exceptions between, if nothing entered i will search from todays date.", ParameterType = "query")]
        public virtual DateTime? ExceptionsQueryFromDate { get; set; }
        [ApiMember(DataType = "dateTime", Description = "If [IncludeExceptions], choose what from and to date to search exceptions between, if nothing entered i will search to 1 year forward from todays date.", ParameterType = "query")]
        public virtual DateTime? ExceptionsQueryToDate { get; set; }
        
        /// <summary>
        /// Same pattern as the exception settings: one flag plus an optional from/to pair.
        /// </summary>
        [ApiMember(DataType = "boolean", Description = "If you want to include the bookings for each resource, only allowed for administrators. Select between what dates in the parameters [BookingsQueryFromDate] and [BookingsQueryToDate] , if nothing entered i will search to 1 year forward from todays date.", ParameterType = "query")]
        public virtual bool IncludeBookings { get; set; }
        [ApiMember(DataType = "dateTime", Description = "If [IncludeBookings], choose what from and to date to search bookings between, if nothing entered i will search from todays date.", ParameterType = "query")]
        public virtual DateTime? BookingsQueryFromDate { get; set; }
        [ApiMember(DataType = "dateTime", Description = "If [IncludeBookings], choose what from and to date to search bookings between, if nothing entered i will search to 1 year forward from todays date.", ParameterType = "query")]
        public virtual DateTime? BookingsQueryToDate { get; set; }

        /// <summary>
        /// Two separate flags whose names match the CustomFieldValues and CustomFields lists on
        /// ResourceQueryResponse; both carry the same description text.
        /// </summary>
        [ApiMember(DataType = "boolean", Description = "If you want to include the connected custom fields", ParameterType = "query")]
        public virtual bool IncludeCustomFieldValues { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the connected custom fields", ParameterType = "query")]
        public virtual bool IncludeCustomFields { get; set; }
    }
}
