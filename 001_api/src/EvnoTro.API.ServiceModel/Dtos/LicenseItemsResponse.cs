/*
 * Names one item a license grants and the number of that item it allows.
 */
namespace EvnoTro.API.ServiceModel.Dtos
{
    public class LicenseItemsResponse
    {
        public virtual int Id { get; set; }

        public virtual string Name { get; set; }

        public virtual int AllowedItems { get; set; }
    }
}
