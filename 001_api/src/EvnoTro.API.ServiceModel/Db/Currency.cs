/*
 * Currency lookup keyed by a string Id, which Country.CurrencyId references. It holds a display
 * name, a CurrencySign and an Active flag.
 */
namespace EvnoTro.API.ServiceModel.Db
{
    public class Currency : BaseModel
    {
        [ServiceStack.DataAnnotations.Required]
        public virtual string Id { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Name { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string CurrencySign { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual bool Active { get; set; }
    }
}
