/*
 * Booking status lookup row with required name, description, colour and icon strings; Booking
 * refers to it through StatusId and a BookingStatus object.
 */
using EvnoTro.API.ServiceModel;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace EvnoTro.API.ServiceModel.Db
{
	public class BookingStatus : BaseModel
    {
		public virtual int Id { get; set; }
		[Required]
		public virtual string Name { get; set; }
		[Required]
		public virtual string Description { get; set; } 
		[Required]
		public virtual string Color { get; set; } 
		[Required]
		public virtual string Icon { get; set; } 
    }
}
