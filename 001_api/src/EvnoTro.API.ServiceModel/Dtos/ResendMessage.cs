/*
 * Request to send again a message already in the message log; the message is picked by the id
 * segment of the PUT route, which ServiceStack binds to Id.
 */
using System.Net;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/messages/log/{id}/resend", "PUT")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    public class ResendMessage : ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.", ParameterType = "path")]
        public virtual System.Guid? CompanyId { get; set; }

        [ApiMember(DataType = "int", Description = "Message Id", ParameterType = "path")]
        public virtual int Id { get; set; }
    }
}
