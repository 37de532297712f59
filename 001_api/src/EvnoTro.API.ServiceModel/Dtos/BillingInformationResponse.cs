/*
 * Carries a company's billing settings back to the caller: the chosen billing method id, the
 * invoice name and address, the invoice email, payment terms and VAT number. It also lists the
 * billing methods the caller may choose from. It is a plain data holder with no behaviour. The
 * ApiMember attributes only feed ServiceStack's API metadata, so the "required when" rules in
 * their text hold only if the code that fills or checks this object applies them.
 */
using EvnoTro.API.ServiceModel.Db;
using ServiceStack;
using System;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class BillingInformationResponse
    {
        /// <summary>
        /// BillingMethodOptions starts as an empty list, so a response built without loading
        /// options serializes as [] rather than null; assigning null later still undoes this.
        /// </summary>
        public BillingInformationResponse()
        {
            this.BillingMethodOptions = new List<BillingMethod>();
        }

        [ApiMember(Description = "The company id.")]
        public virtual Guid CompanyId { get; set; }

        /// <summary>
        /// IsRequired here is documentation only; an Int32 left unset holds 0.
        /// </summary>
        [ApiMember(IsRequired = true, Description = "The prefered billing method.")]
        public virtual Int32 BillingMethodId { get; set; }

        [ApiMember(Description = "The name that should be printed on the billing information, normally this would be your company name.")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "If you want to add the attention to the billing address.")]
        public virtual string Attention { get; set; }

        [ApiMember(Description = "The street for the billing adress. This is required when having postal invoice as billing method.")]
        public virtual string Street1 { get; set; }

        [ApiMember(Description = "The street for the billing adress.")]
        public virtual string Street2 { get; set; }

        [ApiMember(Description = "The zip code (postal code) for the billing adress. This is required when having postal invoice as billing method.")]
        public virtual string ZipCode { get; set; }

        [ApiMember(Description = "The city for the billing adress. This is required when having postal invoice as billing method.")]
        public virtual string City { get; set; }

        [ApiMember(Description = "The country for the billing adress. This is required when having postal invoice as billing method.")]
        public virtual string CountryId { get; set; }

        [ApiMember(Description = "The billing email. This is required when having email invoice as billing method.")]
        public virtual string Email { get; set; }

        /// <summary>
        /// A newly constructed instance holds 0 here, not 15, so the stated default must be set by
        /// whatever code builds the response.
        /// </summary>
        [ApiMember(Description = "The billing payment terms in days. This is default 15 days.")]
        public virtual Int32 PaymentTermsDays { get; set; }

        [ApiMember(Description = "The company vat registration number.")]
        public virtual string VatRegistrationNumber { get; set; }

        [ApiMember(Description = "The billing method options to choose from")]
        public virtual List<BillingMethod> BillingMethodOptions { get; set; }



    }
}
