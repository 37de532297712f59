/*
 * Names one kind of booking log event by id, with a name and a description.
 */
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class BookingLogEventTypeResponse
    {
        [ApiMember(Description = "The event type id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The event type name")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "The event type description")]
        public virtual string Description { get; set; }
    }
}
