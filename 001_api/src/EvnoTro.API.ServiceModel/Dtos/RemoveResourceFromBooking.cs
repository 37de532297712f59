/*
 * Request that detaches one resource, named by its resource type id and resource id, from the
 * booking given in the DELETE path.
 */
using System;
using System.Net;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/bookings/{id}/resource", "DELETE")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    [ApiResponse(HttpStatusCode.Forbidden, "You have too low privilegies to call this service")]
    public class RemoveResourceFromBooking : ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// Nullable, so a missing path value stays null instead of becoming 0; ResourceTypeId and
        /// ResourceId below default to 0 when not sent.
        /// </summary>
        [ApiMember(Description = "Id of the booking", IsRequired = true, ParameterType = "path")]
        public virtual int? Id { get; set; }

        [ApiMember(Description = "The resource type id")]
        public virtual int ResourceTypeId { get; set; }

        [ApiMember(Description = "The resource id")]
        public virtual int ResourceId { get; set; }
    }

}
