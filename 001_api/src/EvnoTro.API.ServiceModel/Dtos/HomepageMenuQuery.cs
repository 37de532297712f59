/*
 * AutoQuery request for a company's homepage menu settings, plus the flat response that describes
 * them. The response covers seven menu items, each given as a text property paired with a hidden
 * flag.
 */
using EvnoTro.API.ServiceModel.Db;
using EvnoTro.API.ServiceModel.Dtos.Companies;
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
	/// <summary>
	/// CompanyId is the only filter property, so results are narrowed by company alone.
	/// </summary>
	[Route("/homepage/menu", "GET")]
	public class HomepageMenuQuery : QueryDb<HomepageMenu, HomepageMenuQueryResponse>
	{
		[ApiMember(Description = "Enter the company you want to see news for, if blank and you are an admin, your company id will be used", ParameterType = "query")]
		public virtual System.Guid? CompanyId { get; set; }
	}

	/// <summary>
	/// The Hidden flags are non-nullable bools, so an item is not hidden unless its flag is set to
	/// true. Each Text property is null when it is unset.
	/// </summary>
	public class HomepageMenuQueryResponse
	{
		[ApiMember(Description = "The company id")]
		public virtual Guid CompanyId { get; set; }

		[ApiMember(Description = "The text for home menu item")]
		public virtual string HomeText { get; set; }

		[ApiMember(Description = "If the home menu item should be hidden")]
		public virtual bool HomeHidden { get; set; }

		[ApiMember(Description = "The text for services menu item")]
		public virtual string ServicesText { get; set; }

		[ApiMember(Description = "If the services menu item should be hidden")]
		public virtual bool ServicesHidden { get; set; }

		[ApiMember(Description = "The text for book time menu item")]
		public virtual string BookTimeText { get; set; }

		[ApiMember(Description = "If the book time menu item should be hidden")]
		public virtual bool BookTimeHidden { get; set; }

		[ApiMember(Description = "The text for about us menu item")]
		public virtual string AboutUsText { get; set; }

		[ApiMember(Description = "If the about us menu item should be hidden")]
		public virtual bool AboutUsHidden { get; set; }

		[ApiMember(Description = "The text for contact us menu item")]
		public virtual string ContactUsText { get; set; }

		[ApiMember(Description = "If the contact us menu item should be hidden")]
		public virtual bool ContactUsHidden { get; set; }

		[ApiMember(Description = "The text for my bookings menu item")]
		public virtual string MyBookingsText { get; set; }

		[ApiMember(Description = "If the my bookings menu item should be hidden")]
		public virtual bool MyBookingsHidden { get; set; }

		[ApiMember(Description = "The text for calender menu item")]
		public virtual string CalendarText { get; set; }

		[ApiMember(Description = "If the calendar menu item should be hidden")]
		public virtual bool CalendarHidden { get; set; }

		/// <summary>
		/// Carries error details on failure, following ServiceStack's ResponseStatus convention.
		/// </summary>
		public virtual ResponseStatus ResponseStatus { get; set; }
	}
}
