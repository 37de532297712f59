/*
 * Plain holder for id, name and description, not derived from BaseModel; BookingSettings keeps a
 * list of these.
 */
using EvnoTro.API.ServiceModel;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace EvnoTro.API.ServiceModel.Db
{
	public class BookingStatusOptions
    {
		public virtual int Id { get; set; }
		public virtual string Name { get; set; }
		public virtual string Description { get; set; } 
    }
}
