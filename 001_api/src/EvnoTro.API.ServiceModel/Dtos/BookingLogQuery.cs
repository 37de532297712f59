/*
 * Defines a GET /bookinglog AutoQuery request that reads the BookingLog rows for one booking of a
 * company. Each row is returned as a BookingLogQueryResponse with the event type id and its
 * expanded type record, comments, the acting user's name and the time. Unauthorized and Forbidden
 * are the documented failure statuses.
 */
using EvnoTro.API.ServiceModel.Db;
using ServiceStack;
using System;
using System.Net;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/bookinglog", "GET")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    [ApiResponse(HttpStatusCode.Forbidden, "You have too low privilegies to call this service")]
    public class BookingLogQuery : QueryDb<BookingLog, BookingLogQueryResponse>, IReturn<QueryResponse<BookingLogQueryResponse>>
    {
        [ApiMember(ParameterType = "query", Description = "Enter the company and booking id you want to see log for, if blank company id and you are an admin, your company id will be used", IsRequired = true)]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// BookingId is a non-nullable int, so leaving it out of the query string yields 0 rather
        /// than an absent value.
        /// </summary>
        [ApiMember(ParameterType = "query", Description = "Enter the booking id you want to get the log", IsRequired = true)]
        public virtual int BookingId { get; set; }
    }

    public class BookingLogQueryResponse
    {
        [ApiMember(Description = "The booking log id")]
        public virtual Int32 Id { get; set; }

        [ApiMember(Description = "The booking id")]
        public virtual Int32 BookingId { get; set; }

        /// <summary>
        /// EventTypeId holds the raw key and EventType the expanded type record; both describe the
        /// same event.
        /// </summary>
        [ApiMember(Description = "The type of event")]
        public virtual Int32 EventTypeId { get; set; }

        [ApiMember(Description = "The type of event")]
        public virtual BookingLogEventTypeResponse EventType { get; set; }

        [ApiMember(Description = "Comments that could be added to the event log item")]
        public virtual string Comments { get; set; }

        [ApiMember(Description = "The user created the event")]
        public virtual string UserName { get; set; }

        [ApiMember(Description = "Then date when the event occured")]
        public virtual DateTime Created { get; set; }
    }
}
