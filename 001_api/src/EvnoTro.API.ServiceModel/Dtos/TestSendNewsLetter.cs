using System;
using ServiceStack;
using EvnoTro.API.ServiceModel.Interfaces;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// Test send of newsletter content to one Receiver. SendMethodId decides how Receiver is read:
    /// 1 expects an email address and 2 a mobile number. As a plain int, an omitted value arrives
    /// as 0, which matches neither.
    /// </summary>
    [Route("/newsletter/templates/test", "POST")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class TestSendNewsLetter : ICompany
    {
        [ApiMember(Description =
            "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// The send method (1 = Email, 2 = SMS)
        /// </summary>
        [ApiMember(Description = "Send Method. 1 = Email, 2 = SMS")]
        public virtual int SendMethodId { get; set; }

        /// <summary>
        /// The email recepient to receive the newsletter
        ///
        /// For templates with send method SMS you need to enter a valid mobile phone number and send method Email a valid Email must be provided.
        /// </summary>
        [ApiMember(Description = "The email recepient to receive the newsletter. For templates with send method SMS you need to enter a valid mobile phone number and send method Email a valid Email must be provided.")]
        public virtual string Receiver { get; set; }

        /// <summary>
        /// The newsletter template heading
        /// </summary>
        [ApiMember(Description = "The newsletter template heading.")]
        public virtual string Heading { get; set; }
        
        /// <summary>
        /// The newsletter template body
        /// </summary>
        [ApiMember(Description = "The newsletter template body.")]
        public virtual string Body { get; set; }
        
        /// <summary>
        /// The newsletter template image url
        /// </summary>
        [ApiMember(Description = "The newsletter template image url.")]
        public virtual string ImageUrl { get; set; }
        
        /// <summary>
        /// The email template id to use
        /// </summary>
        [ApiMember(Description = "The email template id. Get valid email templates from GET /newsletter/emailtemplates")]
        public virtual int? EmailTemplateId { get; set; }
    }
}
