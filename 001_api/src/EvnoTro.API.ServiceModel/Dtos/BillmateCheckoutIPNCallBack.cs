/*
 * Defines the POST body that the payment provider's IPN callback binds to, carrying the company
 * and booking ids, the provider's credentials object and the callback data. It also defines the
 * response returned when a checkout is created: a checkout number, a URL to embed in an iframe,
 * and a status. The callback class declares no IReturn, so its response type is left to the
 * service that handles it.
 */
using BillMateIntegration.Models.Common;
using BillMateIntegration.Models.Payment;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/payment/billmate/v1/ipncallback", "POST")]
    public class BillmateCheckoutIPNCallBack : ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "The booking id.")]
        public virtual int BookingId { get; set; }

        [ApiMember(Description = "The payment credentials.")]
        public virtual Credentials credentials { get; set; }

        [ApiMember(Description = "The payment ipn callback data.")]
        public virtual PaymentIPNCallbackResponseData data { get; set; }
    }


    public class BillmateCheckoutResponse
    {
        [ApiMember(Description = "The checkout id")]
        public virtual int Number { get; set; }

        [ApiMember(Description = "The url for checkout module to be placed in a iframe")]
        public virtual string Url { get; set; }

        [ApiMember(Description = "The checkout status")]
        public virtual string Status { get; set; }
    }
}
