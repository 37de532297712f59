/*
 * AutoQuery request that reads BookingPrintout rows and returns them as
 * BookingPrintoutQueryResponse items, with the paging and ordering options inherited from QueryDb.
 */
using System;
using EvnoTro.API.ServiceModel.Db;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/bookings/reports/", "GET")]
    public class ReportQuery : QueryDb<BookingPrintout, BookingPrintoutQueryResponse>, IReturn<QueryResponse<BookingPrintoutQueryResponse>>, ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }
    }
}
