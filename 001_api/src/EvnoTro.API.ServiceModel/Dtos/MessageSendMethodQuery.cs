/*
 * Declares GET /messages/templates/sendmethods as an AutoQuery over the SendMethod table. An
 * optional id narrows it to one method, and each row comes back as an id, a name and a
 * description.
 */
using EvnoTro.API.ServiceModel.Db;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    [Route("/messages/templates/sendmethods", "GET")]
    public class MessageSendMethodQuery : QueryDb<SendMethod, MessageSendMethodQueryResponse>, IReturn<QueryResponse<MessageSendMethodQueryResponse>>
    {
        [ApiMember(Description = "The send method id.")]
        public virtual int? Id { get; set; }
    }

    public class MessageSendMethodQueryResponse
    {

        [ApiMember(Description = "The send method id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The send method name.")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "The send method description.")]
        public virtual string Description { get; set; }
    }
}
