/*
 * One resource type as returned by ResourceTypeQuery: id, name, description, active flag,
 * timestamps and the resources it holds, as ResourceTypeResource entries.
 */
using System;
using System.Collections.Generic;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class ResourceTypeQueryResponse
    {
        /// <summary>
        /// Resources starts as an empty list, so a type listed without resources yields an empty
        /// array instead of null.
        /// </summary>
        public ResourceTypeQueryResponse()
        {
            this.Resources = new List<ResourceTypeResource>();
        }

        [ApiMember(Description = "The resourcetype id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The resourcetype name")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "The resourcetype description")]
        public virtual string Description { get; set; }

        [ApiMember(Description = "The resources in the resourcetype. Only shows active resources if not admin.")]
        public virtual List<ResourceTypeResource> Resources { get; set; }

        [ApiMember(Description = "If resourcetype is active or not")]
        public virtual bool Active { get; set; }

        /// <summary>
        /// Created and Updated are non-nullable DateTime, so an unset value reads as
        /// DateTime.MinValue.
        /// </summary>
        [ApiMember(Description = "Then date when the resource was created")]
        public virtual DateTime Created { get; set; }

        [ApiMember(Description = "Then date when the resource was updated")]
        public virtual DateTime Updated { get; set; }
    }
}
