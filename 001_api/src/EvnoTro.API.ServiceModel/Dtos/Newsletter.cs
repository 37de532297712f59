using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// POST /newsletter/templates creates a newsletter template. SendMethodId uses 1 for email and
    /// 2 for SMS. EmailTemplateId is nullable, and GET /newsletter/emailtemplates lists its valid
    /// ids. ImageUrl here is a plain string, unlike the Uri used by the news and service requests.
    /// </summary>
    [Route("/newsletter/templates", "POST")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class CreateNewsletterTemplate : ICompany
    {
        /// <summary>
        /// The company id, if empty will use the company id for the user you are logged in with.
        /// </summary>
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// The newsletter template heading.
        /// </summary>
        [ApiMember(Description = "The newsletter template heading.")]
        public virtual string Heading { get; set; }

        /// <summary>
        /// The newsletter template body.
        /// </summary>
        [ApiMember(Description = "The newsletter template body.")]
        public virtual string Body { get; set; }

        /// <summary>
        /// The newsletter template image url.
        /// </summary>
        [ApiMember(Description = "The newsletter template image url.")]
        public virtual string ImageUrl { get; set; }

        /// <summary>
        /// The newsletter template send method.  Email = 1, SMS = 2.
        /// </summary>
        [ApiMember(Description = "The newsletter template send method (1=email, 2=sms).")]
        public virtual int SendMethodId { get; set; }

        /// <summary>
        /// The newsletter email template id.
        /// </summary>
        [ApiMember(Description = "The email template id. Get valid email templates from GET /newsletter/emailtemplates")]
        public virtual int? EmailTemplateId { get; set; }

    }
}
