/*
 * Lookup row for booking log event kinds, referenced by BookingLog.EventTypeId; id, name and
 * description are all required.
 */
using EvnoTro.API.ServiceModel;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace EvnoTro.API.ServiceModel.Db
{
	public class BookingLogEventType:BaseModel
    {
		[Required]
		public virtual int Id { get; set; }
		[Required]
		public virtual string Name { get; set; }
		[Required]
		public virtual string Description { get; set; }
	}
}
