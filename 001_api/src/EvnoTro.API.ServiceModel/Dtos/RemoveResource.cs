/*
 * Request that removes a set of resources from a resource type: the route's id selects the type,
 * and each entry in Resources names one resource id to take out.
 */
using System;
using System.Collections.Generic;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/resourcetypes/{id}/removeresource", "DELETE")]

    public class RemoveResource : ICompany
    {
        /// <summary>
        /// Resources starts as an empty list, so a request that gives none is not null.
        /// </summary>
        public RemoveResource()
        {
            this.Resources = new List<RemoveResourceTypeResource>();
        }

        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "The resourcetype id", IsRequired = true)]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The resources to be removed")]
        public virtual List<RemoveResourceTypeResource> Resources { get; set; }
    }
}
