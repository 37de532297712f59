/*
 * Stored card record for a company. It holds a name, a type, expiry month and year as strings, an
 * Active flag and a required TicketId.
 */
using System;

namespace EvnoTro.API.ServiceModel.Db
{
    public class CreditCard : BaseModel
    {
        /// <summary>
        /// IsValid is marked Ignore, so it is not mapped to storage and holds only what the loading
        /// code sets.
        /// </summary>
        [ServiceStack.DataAnnotations.Ignore]
        public virtual bool IsValid { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual Guid CompanyId { get; set; }
        public virtual int Id { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Name { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual bool Active { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Type { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string ExpYear { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string ExpMonth { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string TicketId { get; set; }
        /// <summary>
        /// Updated and Created are nullable here, unlike the required timestamps on most other
        /// entities.
        /// </summary>
        public virtual DateTime? Updated { get; set; }
        public virtual DateTime? Created { get; set; }
    }
}
