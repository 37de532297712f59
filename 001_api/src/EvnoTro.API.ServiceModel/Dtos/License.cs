using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// POST /licenses/company adds a license of type TypeId to a company. Meta carries data for
    /// that license, such as the requested domain name for a domain license. BillingInformation
    /// must be sent the first time a company gets a license, and later requests may leave it out.
    /// </summary>
    [Route("/licenses/company", "POST")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class CreateLicense : ICompany
    {
        /// <summary>
        /// The company id, if empty will use the company id for the user you are logged in with.
        /// </summary>
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// The id of the license that should be added.
        /// </summary>
        [ApiMember(Description = "Id of the license type", IsRequired = true)]
        public virtual int TypeId { get; set; }

        /// <summary>
        /// Meta data for the license. For example if you purchase extra domain, meta data will
        /// contain the domain name.
        /// </summary>
        [ApiMember(Description = "Any metadata connected to the license. In example for domain license set the requested domain name here.", IsRequired = true)]
        public virtual string Meta { get; set; }

        /// <summary>
        /// Billing information for the license that is added. Only needs to be added 
        /// the first time the license is added. Then it will autopopulate with that information.
        /// </summary>
        [ApiMember(Description = "If you want to update your company billing information. Note, if no billing information is added before, you need to set this.")]
        public virtual BillingInformationResponse BillingInformation { get; set; }
    }
}
