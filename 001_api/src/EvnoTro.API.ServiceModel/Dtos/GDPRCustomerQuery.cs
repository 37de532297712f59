/*
 * Defines the GET request that returns everything held about one customer, and the response that
 * bundles it. The {customerid} route segment binds to CustomerId, while CompanyId comes from the
 * query string. The handler answers with one GDPRCustomerQueryResponse whose lists start out
 * empty.
 */
using ServiceStack;
using System;
using System.Collections.Generic;
using EvnoTro.API.ServiceModel.Dtos.Admin;
using EvnoTro.API.ServiceModel.Interfaces;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/gdpr/customers/{customerid}", "GET")]
    public class GDPRCustomerQuery : IReturn<GDPRCustomerQueryResponse>, ICompany
    {
        [ApiMember(Description = "Enter the company and id you want to see the information for a resource, if blank company id and you are an admin, your company id will be used. If blank id, all resources will be shown ", ParameterType = "query", IsRequired = true)]
        public virtual Guid? CompanyId { get; set; }
        [ApiMember(Description = "Id of the customer")]
        public virtual Guid CustomerId { get; set; }
    }

    public class GDPRCustomerQueryResponse
    {
        /// <summary>
        /// Creating every list up front means a customer with no rows serializes as empty arrays,
        /// and callers can add items without null checks. UserProfile and Customer stay null until
        /// they are assigned.
        /// </summary>
        public GDPRCustomerQueryResponse()
        {
            Bookings = new List<GDPRCustomerBookingsResponse>();
            MessageLog = new List<GDPRCustomerMessageLogResponse>();
            CustomerComment = new List<GDPRCustomerCommentsResponse>();
            NewsletterLog = new List<GDPRCustomerNewsletterLogResponse>();
        }
        public virtual List<GDPRCustomerBookingsResponse> Bookings { get; set; }
        public virtual List<GDPRCustomerMessageLogResponse> MessageLog { get; set; }
        public virtual UserProfileResponse UserProfile { get; set; }
        public virtual GDPRCustomerInfoResponse Customer { get; set; }

        public virtual List<GDPRCustomerCommentsResponse>
            CustomerComment { get; set; }

        public virtual List<GDPRCustomerNewsletterLogResponse> NewsletterLog { get; set; }

        /// <summary>
        /// Carries error details on failure, following ServiceStack's ResponseStatus convention.
        /// </summary>
        public virtual ResponseStatus ResponseStatus { get; set; }
    }
}
