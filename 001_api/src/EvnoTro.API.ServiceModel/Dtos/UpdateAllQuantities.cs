/*
 * Defines a PUT request that replaces the booked quantities of one booking with a set of
 * per-price-category spot counts, plus an optional log comment. It implements ICompany, so the
 * booking's company can be resolved from the optional CompanyId.
 */
using System;
using ServiceStack;
using EvnoTro.API.ServiceModel.Interfaces;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// ServiceStack matches route variables to properties case-insensitively, which is why
    /// {bookingid} fills BookingId.
    /// </summary>
    [Route("/bookings/{bookingid}/quantity/", "PUT")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    [ApiResponse(Description = "You have too low privilegies to call this service", StatusCode = 403)]
    public class UpdateAllQuantities : ICompany
    {
        public UpdateAllQuantities()
        {
            // Starts as an empty array, so a body without Quantities yields zero entries rather
            // than null.
            Quantities = new QuantityToUpdate[0];
        }

        [ApiMember(Description =
            "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// Bound from the path, not the body, so the value in the URL decides which booking is
        /// changed.
        /// </summary>
        [ApiMember(Description = "Id of the booking", IsRequired = true,
            ParameterType = "path")]
        public virtual int BookingId { get; set; }

        /// <summary>
        /// Each entry sets the spots for one price category. Counts above one only apply to
        /// services with group booking enabled.
        /// </summary>
        [ApiMember(Description =
            "Set the number of spots you want to book. You add number of spots per price category. Multiple spots require that the service has GroupBooking enabled. Default is one spot.")]
        public virtual QuantityToUpdate[] Quantities { get; set; }


        /// <summary>
        /// Written to the event log rather than sent to the customer.
        /// </summary>
        [ApiMember(Description = "Any comments to be stored in the event log.")]
        public virtual string Comments { get; set; }
    }
}
