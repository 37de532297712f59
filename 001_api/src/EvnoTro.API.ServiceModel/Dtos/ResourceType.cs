using System;
using ServiceStack;
using EvnoTro.API.ServiceModel.Interfaces;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// Create a resource type
    /// </summary>
    [Route("/resourcetypes", "POST")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    [ApiResponse(Description = "You have too low privilegies to call this service", StatusCode = 403)]
    public class CreateResourceType : ICompany
    {
        /// <summary>
        /// POST /resourcetypes creates a resource type, with 401 and 403 as the documented
        /// failures. Resources starts as an empty list, so a constructed request has no resources
        /// rather than null.
        /// </summary>
        public CreateResourceType()
        {
            // Each entry adds one resource to the new type.
            this.Resources = new List<AddResourceTypeResource>();
        }
       
        /// <summary>
        /// The company id, if empty will use the company id for the user you are logged in with.
        /// </summary>
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// Name of the resourcetype
        /// </summary>
        [ApiMember(Description = "The resourcetype name")]
        public virtual string Name { get; set; }

        /// <summary>
        /// The resources to be added for the resource type
        /// </summary>
        [ApiMember(Description = "The resources to be included")]
        public virtual List<AddResourceTypeResource> Resources { get; set; }

        /// <summary>
        /// Description of the resourcetype
        /// </summary>
        [ApiMember(Description = "The resourcetype description")]
        public virtual string Description { get; set; }

        /// <summary>
        /// Active switch of the resourcetype
        /// </summary>
        [ApiMember(Description = "If resourcetype is active or not")]
        public virtual bool Active { get; set; }
    }
}
