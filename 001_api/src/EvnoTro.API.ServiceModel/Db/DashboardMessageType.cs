/*
 * Lookup for kinds of dashboard message, each with name, description, image, colour and icon
 * strings. ApplicationMessage is nullable, so it can also be left unset, besides true and false.
 */
namespace EvnoTro.API.ServiceModel.Db
{
    public class DashboardMessageType : BaseModel
    {
        public virtual int Id { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Name { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Description { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Image { get; set; }
        public virtual bool? ApplicationMessage { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Color { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Icon { get; set; }
    }
}
