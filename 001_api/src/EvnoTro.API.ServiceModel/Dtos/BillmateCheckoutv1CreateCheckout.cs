/*
 * Describes the POST request that asks for a payment checkout for one booking of a company and
 * returns a BillmateCheckoutResponse with the checkout number, iframe URL and status. The optional
 * CheckoutUrl and ConfirmationUrl set where the payer is sent when payment is interrupted and when
 * it completes. PaymentOrigin records where the payment was started, and Language overrides the
 * system's default language.
 */
using EvnoTro.API.ServiceModel.Db;
using EvnoTro.API.ServiceModel.Enums;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/payment/billmate/v1/checkout", "POST")]
    public class BillmatCheckoutv1CreateCheckout : IReturn<BillmateCheckoutResponse>, ICompany
    {
        [ApiMember(Description = "The company id.", IsRequired = true)]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "The booking id.", IsRequired = true)]
        public virtual int BookingId { get; set; }

        [ApiMember(Description = "Optional to set the checkout url. This url will be redirected to if payment is interupted for some reason.")]
        public virtual Uri CheckoutUrl { get; set; }

        [ApiMember(Description = "Optional to set your own confirmation url after payment completed.")]
        public virtual Uri ConfirmationUrl { get; set; }

        /// <summary>
        /// PaymentOrigin is an enum, so an unset value binds to 0, which the description names
        /// HomePage.
        /// </summary>
        [ApiMember(Description = "The payment origin id. HomePage = 0, Embedded = 1, Admin = 2, Apps = 3", IsRequired = true)]
        public virtual PaymentOrigin PaymentOrigin { get; set; }

        [ApiMember(Description = "If you want to have another language (sv, fi, dk, no, en) than the default language in system settings, specify it here. Leave empty if default language should be used.", IsRequired = true)]
        public virtual string Language { get; set; }
    }
}
