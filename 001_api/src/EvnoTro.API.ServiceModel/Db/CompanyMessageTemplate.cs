/*
 * Message template owned by a company. It holds a sender, an optional title, a body and a
 * header/footer background colour, plus Default and Readonly flags.
 */
namespace EvnoTro.API.ServiceModel.Db
{
    public class CompanyMessageTemplate : BaseModel
    {
        /// <summary>
        /// Type carries both References and Ignore. It names MessageType as the referenced table
        /// but is not stored itself; TypeId holds the stored key.
        /// </summary>
        [ServiceStack.DataAnnotations.References(typeof(MessageType))]
        [ServiceStack.DataAnnotations.Ignore]
        public virtual MessageType Type { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual System.Guid CompanyId { get; set; }
        public virtual int Id { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual int TypeId { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Name { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Sender { get; set; }
        public virtual string Title { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Body { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual bool Default { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual bool Readonly { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string HeaderFooterBGColor { get; set; }
    }
}
