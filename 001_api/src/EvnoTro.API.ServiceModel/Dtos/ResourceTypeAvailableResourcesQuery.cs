/*
 * Asks which resources of one resource type are available for a given booking. The booking id
 * comes from the GET path, and ResourceTypeId, which is not in the route, is read from the query
 * string, as in /bookings/12/resources/available?ResourceTypeId=3. IReturn ties the request to
 * ResourceTypeAvailableResourcesQueryResponse for typed clients.
 */
using System;
using System.Net;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/bookings/{id}/resources/available", "GET")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    [ApiResponse(HttpStatusCode.Forbidden, "You have too low privilegies to call this service")]
    public class ResourceTypeAvailableResourcesQuery : IReturn<ResourceTypeAvailableResourcesQueryResponse>, ICompany
    {
        [ApiMember(Description = "Enter the company and id you want to see the information for a resourcetype, if blank company id and you are an admin, your company id will be used. If blank id, all resources will be shown ", ParameterType = "query")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "Enter the id for the booking.", IsRequired = true, ParameterType = "path")]
        public virtual Int32 Id { get; set; }

        [ApiMember(Description = "Enter the id for a resourcetype.", IsRequired = true)]
        public virtual int ResourceTypeId { get; set; }
    }

}
