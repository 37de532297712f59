/*
 * Groups the resources of one resource type in a service reply. It holds whether customers may
 * pick from the type, its name and description, and its resources.
 */
using ServiceStack;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class ServiceResourceTypeResponse
    {
        /// <summary>
        /// The constructor starts Resources as an empty list, so a type with no resources holds an
        /// empty list rather than null on a new instance.
        /// </summary>
        public ServiceResourceTypeResponse()
        {
            Resources = new List<ServiceResourceTypeResource>();
        }

        [ApiMember(Description = "The resourcetype id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The resourcetype is selectable by customer")]
        public virtual bool SelectableByUser { get; set; }

        [ApiMember(Description = "The resourcetype name")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "The resourcetype description")]
        public virtual string Description { get; set; }

        [ApiMember(Description = "The resources in the resourcetype. Only shows active resources if not admin.")]
        public virtual List<ServiceResourceTypeResource> Resources { get; set; }
    }
}
