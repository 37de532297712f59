/*
 * AutoQuery GET for the comments of one support case, reading CaseComment rows into
 * SupportCaseCommentsResponse items for a nullable company id.
 */
using EvnoTro.API.ServiceModel.Db;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;
using System.Net;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/support/cases/{supportcaseid}/comments", "GET")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    [ApiResponse(HttpStatusCode.Forbidden, "You have too low privilegies to call this service")]
    public class SupportCaseCommentQuery : QueryDb<CaseComment, SupportCaseCommentsResponse>, ICompany
    {
        [ApiMember(Description = "Enter the company id, if blank company id and you are an admin, your company id will be used.", IsRequired = true)]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// Bound from the {supportcaseid} route segment, which is matched to this property
        /// regardless of case.
        /// </summary>
        [ApiMember(Description = "The support case id", IsRequired = true, ParameterType = "path")]
        public virtual int SupportCaseId { get; set; }
    }
}
