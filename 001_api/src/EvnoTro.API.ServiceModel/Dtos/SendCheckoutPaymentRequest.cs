/*
 * Request body for a PUT that sends the payment request for one checkout. ServiceStack fills Id
 * from the {id} path segment, and CompanyId is optional and may be left null.
 */
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/payment/payson/v2/checkout/{id}/sendpaymentrequest", "PUT")]
    public class SendCheckoutPaymentRequest : ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "The checkout id. The checkout must have status ReadyToShip - 5", IsRequired = true, ParameterType = "path")]
        public virtual Guid Id { get; set; }
    }
}
