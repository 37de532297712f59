/*
 * Links one recurring schedule to one resource by their integer ids within a company. Id is this
 * row's own key, not either linked id.
 */
using System;
using EvnoTro.API.ServiceModel.Enums;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace EvnoTro.API.ServiceModel.Db
{
    public class RecurringScheduleResourceRelation : BaseModel
    {
        [Required]
        public virtual Guid CompanyId { get; set; }
        [Required]
        public virtual int RecurringScheduleId { get; set; }
        [Required]
        public virtual int ResourceId { get; set; }
        public virtual int Id { get; set; }
    }
}
