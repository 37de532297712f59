/*
 * Describes a GET request that returns a company's stored payment-provider account settings: an
 * id, a secret, and the receiver's email and names. The request implements ICompany with a
 * nullable CompanyId, so the caller may omit it and, per its description, fall back to the
 * logged-in user's company.
 */
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/payment/billmate/apisettings", "GET")]
    public class BillmateApiSettingsQuery : IReturn<BillmateApiSettingsQueryResponse>, ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }
    }

    public class BillmateApiSettingsQueryResponse
    {
        /// <summary>
        /// Unlike the request, CompanyId here is non-nullable and reports the company the settings
        /// belong to.
        /// </summary>
        [ApiMember(Description = "The company id")]
        public virtual Guid CompanyId { get; set; }

        [ApiMember(Description = "The billmate id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The billmate secret")]
        public virtual string Secret { get; set; }

        [ApiMember(Description = "The billmate receiver email")]
        public virtual string ReceiverEmail { get; set; }

        [ApiMember(Description = "The billmate receiver firstname")]
        public virtual string ReceiverFirstname { get; set; }

        [ApiMember(Description = "The billmate receiver lastname")]
        public virtual string ReceiverLastname { get; set; }
    }
}
