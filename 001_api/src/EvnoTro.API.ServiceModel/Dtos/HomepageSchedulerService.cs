/*
 * Refers to a service by Id alone, with no other data.
 */
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
	public class HomepageSchedulerService
	{

		[ApiMember(Description = "The service id.")]
		public virtual int Id { get; set; }
	}
}
