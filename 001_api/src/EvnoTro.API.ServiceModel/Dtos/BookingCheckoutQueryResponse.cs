/*
 * Returns one checkout log entry for a booking: its id, optional purchase id, payment expiry time,
 * payment snippet, status, and created and updated times.
 */
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class BookingCheckoutQueryResponse
    {
        [ApiMember(Description = "The checkout id")]
        public virtual Guid Id { get; set; }

        [ApiMember(Description = "The booking id")]
        public virtual int BookingId { get; set; }

        /// <summary>
        /// PurchaseId and ExpirationTime are nullable, so a checkout entry may have neither.
        /// </summary>
        [ApiMember(Description = "The purchase id")]
        public virtual int? PurchaseId { get; set; }

        [ApiMember(Description = "The payment checkout expiration datetime")]
        public virtual DateTime? ExpirationTime { get; set; }

        [ApiMember(Description = "The payment snippet code")]
        public virtual string Snippet { get; set; }

        [ApiMember(Description = "The payment status")]
        public virtual string Status { get; set; }

        [ApiMember(Description = "When the checkout log item was created")]
        public virtual DateTime Created { get; set; }

        [ApiMember(Description = "When the checkout log item was updated")]
        public virtual DateTime Updated { get; set; }

    }

}
