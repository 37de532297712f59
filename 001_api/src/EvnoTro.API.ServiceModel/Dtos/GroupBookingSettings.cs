/*
 * Settings shape for group bookings: an on/off flag with integer Min and Max.
 */
namespace EvnoTro.API.ServiceModel.Dtos
{
	public class GroupBookingSettings
	{
		public virtual bool Active { get; set; }

		public virtual int Min { get; set; }

		public virtual int Max { get; set; }
	}
}
