/*
 * Join row between a company and a customer, both keyed by Guids. IsActiveUser records whether
 * that customer is active for that company.
 */
using System;

namespace EvnoTro.API.ServiceModel.Db
{
    public class CompanyCustomerRelation : BaseModel
    {
        [ServiceStack.DataAnnotations.Required]
        public virtual Guid CompanyId { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual Guid CustomerId { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual bool IsActiveUser { get; set; }
        public virtual int Id { get; set; }
    }
}
