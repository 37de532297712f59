/*
 * Answer to ResourceTypeAvailableResourcesQuery: the resource type id with its available
 * resources, with the list starting empty so it is never null on a new instance.
 */
using System.Collections.Generic;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class ResourceTypeAvailableResourcesQueryResponse
    {
        public ResourceTypeAvailableResourcesQueryResponse()
        {
            this.Resources = new List<AvailableResourceResponse>();
        }

        [ApiMember(Description = "The resourcetype id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The available resources")]
        public virtual List<AvailableResourceResponse> Resources { get; set; }

    }
}
