/*
 * Holds only the id of one schedule linked to a service.
 */
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class ServiceSchedule
    {
        [ApiMember(Description = "The schedule id")]
        public virtual int Id { get; set; }
    }
}
