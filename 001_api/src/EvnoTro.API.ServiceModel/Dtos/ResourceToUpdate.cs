/*
 * Lists the resources a booking should use, with a flag choosing whether unlisted resource types
 * are filled automatically. For a booking that needs two resource types, listing one with the flag
 * true leaves the other to be picked.
 */
using System.Collections.Generic;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class ResourceToUpdate
    {
        public ResourceToUpdate()
        {
            this.Resources = new List<ResourceToBook>();
        }

        [ApiMember(Description = "Set this property to true if you want to autoselected not provided resources. If false you will need to add all resources you want to have booked")]
        public virtual bool AutoSelectNotDefinedResources { get; set; }

        [ApiMember(Description = "All resources to be booked, if AutoSelectNotDefinedResources is true you will only need to provide the one you want to select, rest will be auto selected if avaiable. ")]
        public virtual List<ResourceToBook> Resources { get; set; }
    }
}
