using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// POST /messages/templates creates a template of the type given by TypeId; GET
    /// /messages/templates/types lists the valid ids. Sender is an email address for types whose
    /// send method is 1, and it cannot be set for SMS types.
    /// </summary>
    [Route("/messages/templates", "POST")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class CreateMessageTemplate : ICompany
    {
        /// <summary>
        /// The company id, if empty will use the company id for the user you are logged in with.
        /// </summary>
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// The message type id.
        /// </summary>
        [ApiMember(Description = "The message type id. See GET /messages/templates/types ", IsRequired = true)]
        public virtual int TypeId { get; set; }

        /// <summary>
        /// The message template name.
        /// </summary>
        [ApiMember(Description = "The message template name.", IsRequired = true)]
        public virtual string Name { get; set; }

        /// <summary>
        /// The message template title.
        /// </summary>
        [ApiMember(Description = "The message template title.", IsRequired = true)]
        public virtual string Title { get; set; }

        /// <summary>
        /// The message template body.
        /// </summary>
        [ApiMember(Description = "The message template title.", IsRequired = true)]
        public virtual string Body { get; set; }

        /// <summary>
        /// The message template sender.
        /// </summary>
        [ApiMember(Description = "The message template sender (an email for message types with sendmethod 1, for SMS this cannot be set).")]
        public virtual string Sender { get; set; }
    }
}
