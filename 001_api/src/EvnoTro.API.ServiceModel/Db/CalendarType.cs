/*
 * Lookup entity for calendar types, with a name, a description and an Active flag, all marked
 * Required.
 */
namespace EvnoTro.API.ServiceModel.Db
{
    public class CalendarType : BaseModel
    {
        public virtual int Id { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Name { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Description { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual bool Active { get; set; }
    }
}
