/*
 * Declares GET /messages/templates/types as an AutoQuery over the MessageType table, with optional
 * filters on type id and send method. Each type comes back with its body length limit, its fixed
 * default text and its send method.
 */
using EvnoTro.API.ServiceModel.Db;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    [Route("/messages/templates/types", "GET")]
    public class MessageTypeQuery : QueryDb<MessageType, MessageTypeQueryResponse>, IReturn<QueryResponse<MessageTypeQueryResponse>>
    {
        [ApiMember(Description = "The message type id.")]
        public virtual int? Id { get; set; }

        [ApiMember(Description = "The message send method id. 1 = Email, 2 = SMS")]
        public virtual int? SendMethodId { get; set; }
    }

    public class MessageTypeQueryResponse
    {

        [ApiMember(Description = "The message type id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The message type name.")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "The message type description.")]
        public virtual string Description { get; set; }

        /// <summary>
        /// The limit applies to the message body written with this type.
        /// </summary>
        [ApiMember(Description = "The maximum number of charachters that can be entered into message body using this type.")]
        public virtual int MaxCharacters { get; set; }

        /// <summary>
        /// This text is always added to messages of this type, so it takes room on top of what the
        /// template body holds.
        /// </summary>
        [ApiMember(Description = "The default text that is always included when sending messages of this type.")]
        public virtual string DefaultText { get; set; }

        /// <summary>
        /// The type's send method: 1 for email, 2 for SMS.
        /// </summary>
        [ApiMember(Description = "The send method for this type. 1 = Email, 2 = SMS.")]
        public virtual int SendMethodId { get; set; }
    }
}
