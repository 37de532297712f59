/*
 * Request DTO posted to the messages route to send one email, carrying the receiver address, a
 * title, a body and a send time. The ApiResponse attribute only documents the 401 reply and does
 * not check access itself.
 */
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;
using System.Net;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/messages/sendemail", "POST")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    public class SendEmail : ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.", ParameterType = "path")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "The message receiver email.")]
        public virtual string Receiver { get; set; }

        [ApiMember(Description = "Nessage Title.")]
        public virtual string MessageTitle { get; set; }

        [ApiMember(Description = "Nessage Body.")]
        public virtual string MessageBody { get; set; }

        /// <summary>
        /// DateTime is not nullable here, so a request that omits it gets default(DateTime), which
        /// is DateTime.MinValue, rather than null.
        /// </summary>
        [ApiMember(Description = "When the message will be sent.")]
        public virtual DateTime ToSendDate { get; set; }
    }
}
