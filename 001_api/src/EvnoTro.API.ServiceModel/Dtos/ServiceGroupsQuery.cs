/*
 * GET request for a company's service groups, with the company read from the query string. IReturn
 * ties it to ServiceGroupsQueryResponse, so typed clients expect a reply that carries a group
 * Name.
 */
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/services/groups", "GET")]
    public class ServiceGroupsQuery : IReturn<ServiceGroupsQueryResponse>
    {
        [ApiMember(Description = "Company to show service groups for", ParameterType = "query")]
        public virtual Guid? CompanyId { get; set; }
    }

    public class ServiceGroupsQueryResponse
    {
        public virtual string Name { get; set; }
    }
}
