/*
 * Defines a GET /reports/booking/printout AutoQuery request that reads BookingPrintout rows and
 * returns them as printout layouts. Each layout has a name and seven content cells: left, middle
 * and right header cells, one body cell, and left, middle and right footer cells. CompanyId can be
 * omitted to fall back to the caller's company, and Id narrows the result to a single report.
 */
using EvnoTro.API.ServiceModel.Db;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/reports/booking/printout","Get")]
    public class BookingPrintoutQuery : QueryDb<BookingPrintout, BookingPrintoutQueryResponse>, IReturn<QueryResponse<BookingPrintoutQueryResponse>>, ICompany
    {
        [ApiMember(ParameterType = "query", Description = "Enter the company you want to see add a token for, if blank and you are an admin, your company id will be used")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// Id is nullable, so when it is left out AutoQuery adds no id filter and returns every
        /// printout the query otherwise matches.
        /// </summary>
        [ApiMember(ParameterType = "query", Description = "Report id")]
        public virtual int? Id { get; set; }
    }

    public class BookingPrintoutQueryResponse
    {
        [ApiMember(Description = "Report id")]
        public virtual Int32 Id { get; set; }

        [ApiMember(Description = "Report Name")]
        public virtual string Name { get; set; }

        /// <summary>
        /// IsRequired on these response fields is API metadata only; the attributes themselves do
        /// not check the values.
        /// </summary>
        [ApiMember(IsRequired = true, Description = "Report header left cell content")]
        public virtual string HeaderLeftCell { get; set; }

        [ApiMember(IsRequired = true, Description = "Report header middle cell content")]
        public virtual string HeaderMiddleCell { get; set; }

        [ApiMember(IsRequired = true, Description = "Report header right cell content")]
        public virtual string HeaderRightCell { get; set; }

        [ApiMember(IsRequired = true, Description = "Report body cell content")]
        public virtual string BodyCell { get; set; }

        [ApiMember(IsRequired = true, Description = "Report footer left cell content")]
        public virtual string FooterLeftCell { get; set; }

        [ApiMember(IsRequired = true, Description = "Report footer middle cell content")]
        public virtual string FooterMiddleCell { get; set; }

        [ApiMember(IsRequired = true, Description = "Report footer right cell content")]
        public virtual string FooterRightCell { get; set; }
    }
}
