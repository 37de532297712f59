/*
 * Describes a service for display, adding a name, a description and a Uri-typed image address to
 * the Id that HomepageSchedulerService carries.
 */
using System;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
	public class HomepageSchedulerServiceResponse
	{

		[ApiMember(Description = "The service id.")]
		public virtual int Id { get; set; }


		[ApiMember(Description = "The service name.")]
		public virtual string Name { get; set; }


		[ApiMember(Description = "The service description.")]
		public virtual string Description { get; set; }


		[ApiMember(Description = "The service image url.")]
		public virtual Uri ImageUrl { get; set; }
	}
}
