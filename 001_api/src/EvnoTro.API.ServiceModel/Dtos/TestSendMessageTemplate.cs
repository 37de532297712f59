using System;
using ServiceStack;
using EvnoTro.API.ServiceModel.Interfaces;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// Sends title and body to one Receiver as a test. Receiver must match the send method of the
    /// type chosen by TypeId: a mobile number for SMS, an email address for Email.
    /// </summary>
    [Route("/messages/templates/test", "POST")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class TestSendMessageTemplate : ICompany
    {
        [ApiMember(Description =
            "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// The email recepient to receive the newsletter
        ///
        /// For templates with send method SMS you need to enter a valid mobile phone number and send method Email a valid Email must be provided.
        /// </summary>
        [ApiMember(Description = "The email recepient to receive the newsletter. For templates with send method SMS you need to enter a valid mobile phone number and send method Email a valid Email must be provided." )]
        public virtual string Receiver { get; set; }

        /// <summary>
        /// The message template title
        /// </summary>
        [ApiMember(Description = "The message template title.")]
        public virtual string Title { get; set; }
        
        /// <summary>
        /// The newsletter template body
        /// </summary>
        [ApiMember(Description = "The newsletter template body.")]
        public virtual string Body { get; set; }
        
        /// <summary>
        /// The message type
        /// </summary>
        [ApiMember(Description = "The message type id. See GET /messages/templates/types ")]
        public virtual int TypeId { get; set; }
    }
}
