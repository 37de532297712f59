/*
 * AutoQuery request for the comments on one customer. GET /customers/{customerid}/comments runs
 * ServiceStack's generated query over CustomerComment and projects each row into a
 * CustomerCommentsResponse.
 */
using EvnoTro.API.ServiceModel.Db;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// The route variable customerid binds to CustomerId, since ServiceStack matches route
    /// variables to properties without regard to case.
    /// </summary>
    [Route("/customers/{customerid}/comments", "GET")]
    [ApiResponse(400, "Returned if there is a validation error on the input parameters")]
    [ApiResponse(401, "Returned if the current user is not allowed to perform the action")]
    public class CustomerCommentsQuery : QueryDb<CustomerComment, CustomerCommentsResponse>, IReturn<QueryResponse<CustomerCommentsResponse>>, ICompany
    {
        [ApiMember(IsRequired = true)]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(IsRequired = true)]
        public virtual Guid CustomerId { get; set; }
    }

    public class CustomerCommentsResponse
    {
        public virtual int Id { get; set; }
        public virtual Guid CustomerId { get; set; }
        public virtual string Comments { get; set; }
        public virtual DateTime Updated { get; set; }
        public virtual DateTime Created { get; set; }
        public virtual Uri ImageUrl { get; set; }
    }
}
