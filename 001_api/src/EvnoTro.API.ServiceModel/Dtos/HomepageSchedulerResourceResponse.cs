/*
 * Describes a resource for display, adding a name, a description and a Uri-typed image address to
 * the Id that HomepageSchedulerResource carries.
 */
using System;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
	public class HomepageSchedulerResourceResponse
	{

		[ApiMember(Description = "The resource id.")]
		public virtual int Id { get; set; }


		[ApiMember(Description = "The resource name.")]
		public virtual string Name { get; set; }


		[ApiMember(Description = "The resource description.")]
		public virtual string Description { get; set; }


		[ApiMember(Description = "The resource image url.")]
		public virtual Uri ImageUrl { get; set; }
	}
}
