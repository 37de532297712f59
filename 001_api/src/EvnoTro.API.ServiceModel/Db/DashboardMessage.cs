/*
 * Dashboard message for a company with a title, a body, an importance flag and a visibility
 * window. It is typed through DashboardMessageType and can optionally be tied to a support case.
 */
using System;

namespace EvnoTro.API.ServiceModel.Db
{
    public class DashboardMessage : BaseModel
    {
        /// <summary>
        /// MessageTypeId is the stored key that references DashboardMessageType, and MessageType
        /// holds the loaded object.
        /// </summary>
        [ServiceStack.DataAnnotations.References(typeof(DashboardMessageType))]
        public virtual int MessageTypeId { get; set; }
        public virtual DashboardMessageType MessageType { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual Guid CompanyId { get; set; }
        public virtual int Id { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Title { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Body { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual bool Important { get; set; }
        /// <summary>
        /// VisibleFrom and VisibleTo bound the display window. The class itself sets no ordering
        /// rule between them.
        /// </summary>
        [ServiceStack.DataAnnotations.Required]
        public virtual DateTime VisibleFrom { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual DateTime VisibleTo { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual DateTime Created { get; set; }
        public virtual int? SupportCaseId { get; set; }
    }
}
