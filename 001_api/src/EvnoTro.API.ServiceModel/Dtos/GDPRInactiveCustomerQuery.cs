/*
 * Request for a company's customers who count as inactive since a given date, answered with
 * InactiveCustomerResponse.
 */
using System;
using EvnoTro.API.ServiceModel.Dtos.Admin;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/gdpr/customers/inactive", "GET")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class GDPRInactiveCustomerQuery : IReturn<InactiveCustomerResponse>, ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "Inactive customers since the date. Inactive means they haven't done any bookings since that date.", IsRequired = true)]
        public virtual DateTime InactiveSince { get; set; }

        [ApiMember(Description = "If you want to include the full customer information in the response")]
        public virtual bool IncludeCustomerInformation { get; set; }
    }
}
