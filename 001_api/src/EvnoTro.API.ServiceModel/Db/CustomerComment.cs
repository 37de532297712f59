/*
 * Note on a customer within a company, with required comment text, created and updated timestamps,
 * and an optional image URL. CustomerId is a Guid, matching the type of Customer.Id.
 */
using System;

namespace EvnoTro.API.ServiceModel.Db
{
    public class CustomerComment : BaseModel
    {
        [ServiceStack.DataAnnotations.Required]
        public virtual Guid CompanyId { get; set; }
        public virtual int Id { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual Guid CustomerId { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Comments { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual DateTime Updated { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual DateTime Created { get; set; }
        public virtual string ImageUrl { get; set; }
    }
}
