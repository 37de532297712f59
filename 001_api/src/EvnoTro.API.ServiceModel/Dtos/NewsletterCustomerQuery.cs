/*
 * Declares GET /newsletter/customers, which picks newsletter recipients by booking count range,
 * services booked, a time span and a record cap. It is a plain IReturn request rather than an
 * AutoQuery, so each of these criteria is handled by the service that answers it. Through ICompany
 * the request can carry a company id, and the description says an empty one falls back to the
 * caller's company.
 */
using ServiceStack;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack.DataAnnotations;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    [Route("/newsletter/customers", "GET")]
    public class NewsletterCustomerQuery : IReturn<NewsletterCustomerQueryResponse>, ICompany
    {
        /// <summary>
        /// BookedServiceIds starts as an empty array, so code reading it can loop over it without a
        /// null check.
        /// </summary>
        public NewsletterCustomerQuery()
        {
            BookedServiceIds = new int[] { };
        }

        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// Minimum and maximum are separate nullable values, so either end of the range can be left
        /// open.
        /// </summary>
        [ApiMember(Description = "Search for customer has done minimum number of bookings.")]
        public virtual int? CustomerMinBookings { get; set; }

        [ApiMember(Description = "Search for customer has done maximum number of bookings.")]
        public virtual int? CustomerMaxBookings { get; set; }

        /// <summary>
        /// A customer matches by having booked any one of these services.
        /// </summary>
        [ApiMember(Description = "Search for customer has booked any of the service in the list (List contain service id's).")]
        public virtual int[] BookedServiceIds { get; set; }

        [ApiMember(Description = "Search interval From datetime .")]
        public virtual DateTime? From { get; set; }

        [ApiMember(Description = "Search interval To datetime .")]
        public virtual DateTime? To { get; set; }

        [ApiMember(Description = "The max number of records you want to collect")]
        public virtual int? MaxRecords { get; set; }

        /// <summary>
        /// A plain bool, so leaving it out gives false.
        /// </summary>
        [ApiMember(Description = "If you want to include the full customer information in the response")]
        public virtual bool IncludeCustomerInformation { get; set; }
    }
}
