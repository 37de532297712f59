/*
 * Stores one attachment file URL for a company. CaseAttachmentRelation, not this row, ties it to a
 * support case.
 */
using System;

namespace EvnoTro.API.ServiceModel.Db
{
    public class CaseAttachment : BaseModel
    {
        [ServiceStack.DataAnnotations.Required]
        public virtual Guid CompanyId { get; set; }
        public virtual int Id { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string FileUrl { get; set; }
    }
}
