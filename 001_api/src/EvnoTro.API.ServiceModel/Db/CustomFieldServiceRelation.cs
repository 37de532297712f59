/*
 * Join row that assigns a CustomFieldConfig to a Service under a company.
 * CustomFieldConfig.CustomFieldServiceRelation holds lists of these rows.
 */
using System;

namespace EvnoTro.API.ServiceModel.Db
{
    public class CustomFieldServiceRelation : BaseModel
    {
        [ServiceStack.DataAnnotations.Required]
        public virtual Guid CompanyId { get; set; }
        public virtual int Id { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual int CustomFieldConfigId { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual int ServiceId { get; set; }
    }
}
