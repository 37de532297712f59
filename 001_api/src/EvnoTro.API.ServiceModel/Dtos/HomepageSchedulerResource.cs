/*
 * Refers to a resource by Id alone, with no other data.
 */
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
	public class HomepageSchedulerResource
	{

		[ApiMember(Description = "The resource id.")]
		public virtual int Id { get; set; }
	}
}
