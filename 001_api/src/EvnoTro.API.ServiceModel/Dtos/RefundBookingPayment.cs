/*
 * Request to refund an amount against one logged payment on a booking. ServiceStack fills Id and
 * PaymentLogId from the two path segments of the PUT route, while Amount and Comments come from
 * the request body or query.
 */
using System;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/bookings/{id}/refund/{paymentlogid}", "PUT")]
    public class RefundBookingPayment : ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "The booking id")]
        public virtual int Id { get; set; }
        
        [ApiMember(Description = "The booking payment log id")]
        public virtual int PaymentLogId { get; set; }
        
        [ApiMember(Description = "The amount to refund on the checkout.", IsRequired = true)]
        public virtual double Amount { get; set; }

        [ApiMember(Description = "Any comments to be saved in log.")]
        public virtual string Comments { get; set; }
    }
}
