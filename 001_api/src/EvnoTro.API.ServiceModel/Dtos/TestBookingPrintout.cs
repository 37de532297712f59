/*
 * Defines a POST request that sends sample content for a booking printout: three header cells
 * (left, middle, right), one body cell and three footer cells. It implements ICompany, so the
 * shared company-resolution logic can read CompanyId from it. That CompanyId is optional and falls
 * back to the caller's company.
 */
using ServiceStack;
using System;
using EvnoTro.API.ServiceModel.Interfaces;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// Only a 401 response is documented here, unlike the support endpoints, which also list 403.
    /// </summary>
    [Route("/reports/booking/printout/test", "POST")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class TestBookingPrintout : ICompany
    {
        /// <summary>
        /// Nullable so that the caller can leave it out. It is documented as a query-string
        /// parameter even though the route is POST, so the generated docs show it outside the body.
        /// </summary>
        [ApiMember(ParameterType = "query", Description = "Enter the company you want to see add a token for, if blank and you are an admin, your company id will be used")]
        public virtual Guid? CompanyId { get; set; }
        /// <summary>
        /// IsRequired on these cell properties only marks them as required in the generated API
        /// documentation; this class does not reject a null cell.
        /// </summary>
        [ApiMember(Description = "Report header left cell content", IsRequired = true)]
        public virtual string HeaderLeftCell { get; set; }
        [ApiMember(Description = "Report header middle cell content", IsRequired = true)]
        public virtual string HeaderMiddleCell { get; set; }
        [ApiMember(Description = "Report header right cell content", IsRequired = true)]
        public virtual string HeaderRightCell { get; set; }
        [ApiMember(Description = "Report body cell content", IsRequired = true)]
        public virtual string BodyCell { get; set; }
        [ApiMember(Description = "Report footer left cell content", IsRequired = true)]
        public virtual string FooterLeftCell { get; set; }
        [ApiMember(Description = "Report footer middle cell content", IsRequired = true)]
        public virtual string FooterMiddleCell { get; set; }
        [ApiMember(Description = "Report footer right cell content", IsRequired = true)]
        public virtual string FooterRightCell { get; set; }
        
    }
}
