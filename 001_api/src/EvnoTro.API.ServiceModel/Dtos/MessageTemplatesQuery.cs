/*
 * Declares GET /messages/templates as an AutoQuery over the CompanyMessageTemplate table,
 * returning each template as MessageTemplatesQueryResponse. Nullable filters narrow by template
 * id, message type, send method and default status; one left out adds no condition. A plain bool
 * flag asks for message type details, which the response holds in a nested
 * MessageTypeQueryResponse. Through ICompany the request can carry a company id, and the
 * description says an empty one falls back to the caller's company.
 */
using EvnoTro.API.ServiceModel.Db;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    [Route("/messages/templates", "GET")]
    public class MessageTemplatesQuery : QueryDb<CompanyMessageTemplate, MessageTemplatesQueryResponse>, IReturn<QueryResponse<MessageTemplatesQueryResponse>>, ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "The message template id.")]
        public virtual int? Id { get; set; }

        [ApiMember(Description = "The message type id. See GET /messages/templates/types ")]
        public virtual int? TypeId { get; set; }

        /// <summary>
        /// The send method numbers are 1 for email and 2 for SMS.
        /// </summary>
        [ApiMember(Description = "The message send method id.1 = Email and 2 = SMS. See GET /messages/templates/types ")]
        public virtual int? MessageTypeSendMethodId { get; set; }

        /// <summary>
        /// Filters on the Default column that the response also returns.
        /// </summary>
        [ApiMember(Description = "If you only want to retrieve active message templates (not inactive).")]
        public virtual bool? Default { get; set; }

        /// <summary>
        /// A plain bool, so leaving it out gives false.
        /// </summary>
        [ApiMember(DataType = "boolean", ParameterType = "query", Description = "If you want to include the message type information")]
        public virtual bool IncludeMessageTypeInformation { get; set; }
    }

    public class MessageTemplatesQueryResponse
    {
        [ApiMember(Description = "The message template id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The message template name.")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "The message template title.")]
        public virtual string Title { get; set; }

        [ApiMember(Description = "The message template title.")]
        public virtual string Body { get; set; }

        /// <summary>
        /// Holds an email address for email templates; SMS templates carry no sender.
        /// </summary>
        [ApiMember(Description = "The message template sender (an email for message types with sendmethod 1, for SMS this cannot be set).")]
        public virtual string Sender { get; set; }

        [ApiMember(Description = "If the message template is the default message currently in use.")]
        public virtual bool Default { get; set; }

        /// <summary>
        /// The same type that GET /messages/templates/types returns, nested here for one template.
        /// </summary>
        [ApiMember(Description = "If the message type information.")]
        public virtual MessageTypeQueryResponse MessageType { get; set; }
    }
}
