/*
 * Groups booked resources under the resource type they belong to, identified by id and name.
 */
using ServiceStack;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class BookedResourceType
    {
        /// <summary>
        /// Resources starts as an empty list, so a type with no resources serializes as [] rather
        /// than null.
        /// </summary>
        public BookedResourceType()
        {
            this.Resources = new List<BookedResource>();
        }

        [ApiMember(Description = "The resource type id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The resource type name")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "The resources inside resource type")]
        public virtual List<BookedResource> Resources { get; set; }
    }
}
