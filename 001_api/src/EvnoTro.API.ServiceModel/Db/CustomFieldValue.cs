/*
 * One entry of the kind a CustomFieldConfig lists in Values, scoped to a company, with a required
 * value string, an Active flag and an optional sort position.
 */
using System;

namespace EvnoTro.API.ServiceModel.Db
{
    public class CustomFieldValue : BaseModel
    {
        [ServiceStack.DataAnnotations.Required]
        public virtual Guid CompanyId { get; set; }
        public virtual int Id { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Value { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual bool Active { get; set; }
        public virtual short? SortOrder { get; set; } //smallint = –32,768 to 32,767
    }
}
