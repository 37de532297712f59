/*
 * Declares PUT /bookings/{id}/markaspaid, which marks a booking as paid. Id comes from the path,
 * the company id is optional through ICompany, and a comment can go into the booking history. The
 * type does not implement IReturn, so it names no typed response, and 401 and 403 are listed as
 * possible responses.
 */
using ServiceStack;
using System;
using ServiceStack.DataAnnotations;
using EvnoTro.API.ServiceModel.Interfaces;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    [ApiResponse(Description = "You have too low privilegies to call this service", StatusCode = 403)]
    [Route("/bookings/{id}/markaspaid", "PUT")]
    public class MarkBookingAsPayed : ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// Nullable in the type but marked as required; the value comes from {id} in the route.
        /// </summary>
        [ApiMember(Description = "Id of the booking", ParameterType= "path", IsRequired = true)]
        public virtual int? Id { get; set; }

        [ApiMember(Description = "Any comment logged to the booking history")]
        public virtual string Comment { get; set; }
    }

}
