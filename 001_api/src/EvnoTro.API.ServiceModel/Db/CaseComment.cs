/*
 * Comment on a support case, scoped by CompanyId and SupportCaseId, that records its text, its
 * author as a string, and its creation time.
 */
using System;

namespace EvnoTro.API.ServiceModel.Db
{
    public class CaseComment : BaseModel
    {
        [ServiceStack.DataAnnotations.Required]
        public virtual Guid CompanyId { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual int SupportCaseId { get; set; }
        public virtual int Id { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Comment { get; set; }
        /// <summary>
        /// Deletion is a stored Required flag on the row, so code that lists comments must filter
        /// on it if deleted ones should be hidden.
        /// </summary>
        [ServiceStack.DataAnnotations.Required]
        public virtual bool Deleted { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string CreatedBy { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual DateTime Created { get; set; }
    }
}
