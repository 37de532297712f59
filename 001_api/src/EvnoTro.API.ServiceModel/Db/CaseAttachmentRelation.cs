/*
 * Join row that pairs a CaseAttachment Id with a SupportCaseId under a company. CaseAttachment has
 * no case key of its own, so this pairing is stored here.
 */
using System;

namespace EvnoTro.API.ServiceModel.Db
{
    public class CaseAttachmentRelation : BaseModel
    {
        [ServiceStack.DataAnnotations.Required]
        public virtual Guid CompanyId { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual int CaseAttachmentId { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual int SupportCaseId { get; set; }
        public virtual int Id { get; set; }
    }
}
