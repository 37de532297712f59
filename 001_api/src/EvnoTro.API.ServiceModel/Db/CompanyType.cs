/*
 * Lookup entity for company types. Unlike the other int-keyed lookups in this set, its Id is also
 * marked Required.
 */
namespace EvnoTro.API.ServiceModel.Db
{
    public class CompanyType : BaseModel
    {
        [ServiceStack.DataAnnotations.Required]
        public virtual int Id { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Name { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Description { get; set; }
    }
}
