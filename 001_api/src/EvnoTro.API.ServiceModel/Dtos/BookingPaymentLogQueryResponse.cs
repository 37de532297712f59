/*
 * Returns one payment log line for a booking: the payment and order item reference ids, the
 * provider id, the amount with its VAT percentage and credited part, the currency id with expanded
 * currency info, comments, and created and updated times.
 */
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class BookingPaymentLogQueryResponse
    {
        [ApiMember(Description = "The booking payment log id")]
        public virtual Int32 Id { get; set; }

        [ApiMember(Description = "The booking id")]
        public virtual Int32 BookingId { get; set; }

        [ApiMember(Description = "The payment reference id")]
        public virtual string PaymentReferenceId { get; set; }
        
        [ApiMember(Description = "The payment order item reference id")]
        public virtual string OrderItemReferenceId { get; set; }

        /// <summary>
        /// PaymentProviderId is nullable, so a log line may carry no provider.
        /// </summary>
        [ApiMember(Description = "The payment reference id")]
        public virtual int? PaymentProviderId { get; set; }

        /// <summary>
        /// Amount and AmountCredited are doubles while VAT is a decimal. No field holds the
        /// uncredited remainder, so callers must derive it: for example, Amount 100 with
        /// AmountCredited 40 leaves 60.
        /// </summary>
        [ApiMember(Description = "The payment amount")]
        public virtual double Amount { get; set; }

        [ApiMember(Description = "The payment VAT in percent")]
        public virtual decimal VAT { get; set; }

        [ApiMember(Description = "The payment amount that is credited")]
        public virtual double AmountCredited { get; set; }

        [ApiMember(Description = "The payment currency id")]
        public virtual string CurrencyId { get; set; }

        [ApiMember(Description = "The payment currency info")]
        public virtual CurrencyInfoResponse CurrencyInfo { get; set; }

        [ApiMember(Description = "Comments that could be added to the event log item")]
        public virtual string Comments { get; set; }

        [ApiMember(Description = "The date when the payment items was created")]
        public virtual DateTime Created { get; set; }

        [ApiMember(Description = "The date when the payment items was update")]
        public virtual DateTime Updated { get; set; }

    }
}
