/*
 * Input shape that selects one scheduler field by Id, with two flags for showing it on bookings
 * and on their tooltips. Both flags default to false.
 */
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
	public class HomepageScheduleField
	{
		[ApiMember(Description = "The field id.", IsRequired = true)]
		public virtual int Id { get; set; }


		[ApiMember(Description = "If the field showed on the booking.", IsRequired = true)]
		public virtual bool ShowOnBooking { get; set; }


		[ApiMember(Description = "If the field showed on the bookings tooltip.", IsRequired = true)]
		public virtual bool ShowOnTooltip { get; set; }
	}
}
