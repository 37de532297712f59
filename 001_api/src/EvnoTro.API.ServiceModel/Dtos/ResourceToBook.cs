/*
 * Names one resource to book by its resource type id and resource id.
 */
namespace EvnoTro.API.ServiceModel.Dtos
{
    public class ResourceToBook
    {
        public virtual int ResourceTypeId { get; set; }

        public virtual int ResourceId { get; set; }
    }
}
