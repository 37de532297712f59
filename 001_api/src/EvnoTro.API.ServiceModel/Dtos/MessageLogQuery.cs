using ServiceStack;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack.DataAnnotations;
using EvnoTro.API.ServiceModel.Db;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{

    /// <summary>
    /// Declares GET /messages/log as an AutoQuery over the MessageLog table, returning rows as
    /// MessageLogQueryResponse. Every filter is nullable, so one left out adds no condition and one
    /// that is given narrows the result. Through ICompany the request can carry a company id, which
    /// the description says falls back to the caller's company when empty.
    /// </summary>
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    [Route("/messages/log", "GET")]
    public class MessageLogQuery : QueryDb<MessageLog, MessageLogQueryResponse>, IReturn<QueryResponse<MessageLogQueryResponse>>, ICompany
    {
        [ApiMember(ParameterType = "path", Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// Sent filters on the sent flag, while SentDate below filters on when the message went
        /// out.
        /// </summary>
        [ApiMember(DataType = "boolean", ParameterType = "query", Description = "If you want to search on sent messages")]
        public virtual bool? Sent { get; set; }

        [ApiMember(DataType = "int", ParameterType = "query", Description = "Message Id")]
        public virtual int? Id { get; set; }

        [ApiMember(DataType = "int", ParameterType = "query", Description = "If you want to search on a messages for a specific booking")]
        public virtual int? BookingId { get; set; }

        /// <summary>
        /// A receiver is an email address or a mobile number, as the response's own description
        /// says.
        /// </summary>
        [ApiMember(DataType = "string", ParameterType = "query", Description = "If you want to search on a messages for a specific receiver")]
        public virtual string Receiver { get; set; }

        /// <summary>
        /// Matches on the creation date; SentDate below works the same way for the send date.
        /// </summary>
        [ApiMember(DataType = "datetime", ParameterType = "query", Description = "If you want to search on a messages created a specific date")]
        public virtual DateTime? Created { get; set; }

        [ApiMember(DataType = "datetime", ParameterType = "query", Description = "If you want to search on a messages sent a specific date")]
        public virtual DateTime? SentDate { get; set; }

        public virtual ResponseStatus ResponseStatus { get; set; }
    }
}
