/*
 * Output shape with the same three members as HomepageScheduleField: an Id and two display flags.
 */
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
	public class HomepageSchedulerFieldResponse
	{

		[ApiMember(Description = "The field id.")]
		public virtual int Id { get; set; }


		[ApiMember(Description = "If the field should be shown on booking.")]
		public virtual bool ShowOnBooking { get; set; }


		[ApiMember(Description = "If the field should be shown on tooltip.")]
		public virtual bool ShowOnTooltip { get; set; }
	}
}
