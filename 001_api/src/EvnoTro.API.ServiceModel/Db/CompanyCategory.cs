/*
 * Category lookup with Header and Description text, an optional image Uri and an Active flag.
 * Because SortOrder is nullable, a category can have no explicit position.
 */
using System;

namespace EvnoTro.API.ServiceModel.Db
{
    public class CompanyCategory : BaseModel
    {
        public virtual int Id { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Name { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Header { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Description { get; set; }
        public virtual Uri ImageUrl { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual bool Active { get; set; }
        public virtual int? SortOrder { get; set; }
    }
}
