/*
 * AutoQuery request over Service rows that returns GroupedServiceQueryResponse items. Each item is
 * a named Group with an integer SortOrder and a list of service responses. The file also defines
 * HomepageImageQueryResponse, the result shape that HomepageImagesQuery uses.
 */
using EvnoTro.API.ServiceModel.Db;
using EvnoTro.API.ServiceModel.Dtos.Companies;
using EvnoTro.API.ServiceModel.Dtos.Resources;
using ServiceStack;
using System;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Dtos
{
	[Route("/services/grouped", "GET")]
	public class GroupedServiceQuery : QueryDb<Service, GroupedServiceQueryResponse>
	{
		[ApiMember(Description = "Company to show services for", ParameterType = "query")]
		public virtual System.Guid? CompanyId { get; set; }

		/// <summary>
		/// Nullable, so an omitted status stays null and stays distinct from an explicit false.
		/// </summary>
		[ApiMember(DataType = "boolean", Description = "Service status", ParameterType = "query")]
		public virtual bool? Active { get; set; }

		/// <summary>
		/// The Include flags default to false, so resources, schedules, custom fields and prices
		/// are added only on request.
		/// </summary>
		[ApiMember(Description = "If you want to include the connected resourcetypes and resources", ParameterType = "query")]
		public virtual bool IncludeResources { get; set; }

		[ApiMember(DataType = "boolean", Description = "If you want to include the connected schedules", ParameterType = "query")]
		public virtual bool IncludeSchedules { get; set; }

		[ApiMember(DataType = "boolean", Description = "If you want to include the connected custom fields", ParameterType = "query")]
		public virtual bool IncludeCustomFields { get; set; }

		[ApiMember(DataType = "boolean", Description = "If you want to include the connected resourcetypes and resources", ParameterType = "query")]
		public virtual bool IncludeCustomFieldValues { get; set; }

		[ApiMember(DataType = "boolean", Description = "If you want to include the connected custom fields needs to be entered when booking a new time on the service", ParameterType = "query")]
		public virtual bool IncludeBookingCustomFields { get; set; }

		[ApiMember(DataType = "boolean", Description = "If you want to include the connected custom fields for the customers", ParameterType = "query")]
		public virtual bool IncludeCustomerCustomFields { get; set; }

		[ApiMember(DataType = "boolean", Description = "If you want to include the service prices", ParameterType = "query")]
		public virtual bool IncludePrices { get; set; }

		/// <summary>
		/// PriceDate and PriceTime are separate nullable values, a DateTime and a TimeSpan, so a
		/// client can give a day without a time of day.
		/// </summary>
		[ApiMember(DataType = "dateTime", Description = "If you have selected to include the prices, here you can set the date to show the prices for", ParameterType = "query")]
		public virtual DateTime? PriceDate { get; set; }

		[ApiMember(DataType = "timeSpan", Description = "If you have selected to include the prices, here you can set the datetime to show the exact price", ParameterType = "query")]
		public virtual TimeSpan? PriceTime { get; set; }
	}

	/// <summary>
	/// Items starts as an empty list, so a group without services still serializes an array.
	/// ResponseStatus carries error details in ServiceStack's convention.
	/// </summary>
	public class GroupedServiceQueryResponse
	{
		public GroupedServiceQueryResponse()
		{
			Items = new List<ServiceQueryResponse>();
		}

		public virtual string Group { get; set; }
		public virtual int SortOrder { get; set; }

		public virtual List<ServiceQueryResponse> Items { get; set; }
		
		public virtual ResponseStatus ResponseStatus { get; set; }
	}

	/// <summary>
	/// Flat description of one homepage image, produced for each HomepageImage row that
	/// HomepageImagesQuery reads. ImageUrl is typed Uri.
	/// </summary>
	public class HomepageImageQueryResponse
	{
		[ApiMember(Description = "The company id.")]
		public virtual System.Guid CompanyId { get; set; }

		[ApiMember(Description = "The homepage image id.")]
		public virtual int Id { get; set; }

		[ApiMember(Description = "The image title.")]
		public virtual string Title { get; set; }

		[ApiMember(Description = "The image description.")]
		public virtual string Description { get; set; }

		[ApiMember(Description = "The image url.")]
		public virtual Uri ImageUrl { get; set; }
	}
}
