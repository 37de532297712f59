/*
 * GET request for a company's homepage scheduler settings, answered with
 * HomepageSchedulerSettingsQueryResponse. Its flags fall into two groups. One group asks for the
 * services, resources and fields already connected. The other asks for the lists a client can
 * choose from, including schedule views.
 */
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
	[Route("/homepage/scheduler/settings", "GET")]
	public class HomepageSchedulerSettingsQuery : IReturn<HomepageSchedulerSettingsQueryResponse>, ICompany
	{
		[ApiMember(Description = "Enter the company you want to see news for, if blank and you are an admin, your company id will be used", ParameterType = "query")]
		public virtual System.Guid? CompanyId { get; set; }


		/// <summary>
		/// Every flag is a non-nullable bool, so a bare request asks for none of the extra
		/// sections, and each must be set to true to be included.
		/// </summary>
		[ApiMember(DataType = "boolean", Description = "If you want to include the services that is connected", ParameterType = "query")]
		public virtual bool IncludeServices { get; set; }

		[ApiMember(DataType = "boolean", Description = "If you want to include the resources that is connected", ParameterType = "query")]
		public virtual bool IncludeResources { get; set; }

		[ApiMember(DataType = "boolean", Description = "If you want to include the scheduler fields that is connected", ParameterType = "query")]
		public virtual bool IncludeFields { get; set; }


		/// <summary>
		/// The option flags are independent of the connected flags above, so a client can fetch the
		/// choices without the current selection, or both together.
		/// </summary>
		[ApiMember(DataType = "boolean", Description = "If you want to include the service to select from", ParameterType = "query")]
		public virtual bool IncludeServiceOptions { get; set; }

		[ApiMember(DataType = "boolean", Description = "If you want to include the resources to select from", ParameterType = "query")]
		public virtual bool IncludeResourceOptions { get; set; }

		[ApiMember(DataType = "boolean", Description = "If you want to include the scheduler fields to select from", ParameterType = "query")]
		public virtual bool IncludeFieldOptions { get; set; }

		[ApiMember(DataType = "boolean", Description = "If you want to include the schedule views to select from", ParameterType = "query")]
		public virtual bool IncludeScheduleViewOptions { get; set; }
	}
}
