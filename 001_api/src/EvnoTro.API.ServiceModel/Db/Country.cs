/*
 * Country lookup keyed by a string Id, with a Culture string and a string CurrencyId that
 * references Currency. CurrencyInfo holds the referenced Currency object once it is loaded.
 */
namespace EvnoTro.API.ServiceModel.Db
{
    public class Country : BaseModel
    {
        [ServiceStack.DataAnnotations.References(typeof(Currency))]
        public virtual string CurrencyId { get; set; }
        public virtual Currency CurrencyInfo { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Id { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Name { get; set; }
        public virtual string Culture { get; set; }
    }
}
