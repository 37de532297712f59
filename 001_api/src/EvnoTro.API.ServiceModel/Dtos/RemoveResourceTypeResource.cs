/*
 * Wraps a single resource id inside RemoveResource's Resources list.
 */
using System.ComponentModel.DataAnnotations;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class RemoveResourceTypeResource
    {
        [ApiMember(Description = "The resource id")]
        public virtual int Id { get; set; }
    }
}
