/*
 * AutoQuery request that lists resource types, projecting ResourceType rows into
 * ResourceTypeQueryResponse. Id and Active are optional filters, and IncludeResources asks for
 * each type's resources.
 */
using System;
using System.Net;
using EvnoTro.API.ServiceModel.Db;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/resourcetypes", "GET")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    [ApiResponse(HttpStatusCode.Forbidden, "You have too low privilegies to call this service")]
    public class ResourceTypeQuery : QueryDb<ResourceType, ResourceTypeQueryResponse>, IReturn<QueryResponse<ResourceTypeQueryResponse>>
    {
        [ApiMember(Description = "Enter the company and id you want to see the information for a resourcetype, if blank company id and you are an admin, your company id will be used. If blank id, all resources will be shown ", IsRequired = true, ParameterType = "query")]
        public virtual  Guid? CompanyId { get; set; }

        /// <summary>
        /// Nullable so that leaving Id out, meaning all types, differs from sending 0.
        /// </summary>
        [ApiMember(Description = "Enter the id for a resourcetype. If blank id, all resourctypes will be shown ", ParameterType = "query")]
        public virtual  Int32? Id { get; set; }

        /// <summary>
        /// Three states: null lists both, true lists only active types, and false lists only
        /// deactivated types.
        /// </summary>
        [ApiMember(Description = "Filter on active or deactivated resourcetypes. If blank status, all resourctypes will be shown ", ParameterType = "query")]
        public virtual  Boolean? Active { get; set; }

        /// <summary>
        /// A plain bool, so an omitted value reads as false.
        /// </summary>
        [ApiMember(DataType = "boolean", Description = "If you want to include the connected resources", ParameterType = "query")]
        public virtual bool IncludeResources { get; set; }
    }
}
