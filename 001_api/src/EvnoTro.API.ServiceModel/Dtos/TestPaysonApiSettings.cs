/*
 * Defines a POST request that submits Payson credentials and receiver details (email, first name
 * and last name) for a company so they can be tried out. Through ICompany, the company can be
 * resolved from the optional CompanyId.
 */
using System;
using ServiceStack;
using EvnoTro.API.ServiceModel.Interfaces;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// Unlike most requests in this namespace, it carries no ApiResponse attributes, so the
    /// generated docs list no 401 or 403 outcome for it.
    /// </summary>
    [Route("/payment/payson/apisettings/test", "POST")]
    public class TestPaysonApiSettings : ICompany
    {
        /// <summary>
        /// Left null, the description says the logged-in user's company is used.
        /// </summary>
        [ApiMember(Description =
            "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// The credential fields are plain strings with no IsRequired flag, so the metadata marks
        /// none of them as mandatory.
        /// </summary>
        [ApiMember(Description = "The payson security user id")]
        public virtual string SecurityUserId { get; set; }

        [ApiMember(Description = "The payson security user password")]
        public virtual string SecurityPassword { get; set; }

        [ApiMember(Description = "The payson receiver email")]
        public virtual string ReceiverEmail { get; set; }

        [ApiMember(Description = "The payson receiver firstname")]
        public virtual string ReceiverFirstname { get; set; }

        [ApiMember(Description = "The payson receiver lastname")]
        public virtual string ReceiverLastname { get; set; }
    }
}
