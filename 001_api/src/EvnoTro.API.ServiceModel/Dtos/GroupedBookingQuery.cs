/*
 * AutoQuery request over Booking rows whose results come back as GroupedBookingQueryResponse
 * items. Each item pairs a CompanyId and a Date with a list of booking responses. Filter
 * properties narrow which bookings are read, and the Include flags ask for extra data on each
 * booking. The constructor fills every array filter with an empty array, so handlers see
 * zero-length filters instead of null when a client sends none.
 */
using EvnoTro.API.ServiceModel.Dtos.CustomFields;
using EvnoTro.API.ServiceModel.Dtos.Customers;
using EvnoTro.API.ServiceModel.Dtos.Schedules;
using EvnoTro.API.ServiceModel.Dtos.Services;
using EvnoTro.API.ServiceModel.Dtos.Companies;
using EvnoTro.API.ServiceModel.Dtos.Resources;
using EvnoTro.API.ServiceModel.Db;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace EvnoTro.API.ServiceModel.Dtos
{
	[Route("/bookings/grouped", "GET")]
	public class GroupedBookingQuery : QueryDb<Booking, GroupedBookingQueryResponse>
	{
		/// <summary>
		/// The DataMember attribute gives this property the serialized name BookedResourceIds, so
		/// clients use that name rather than the longer property name.
		/// </summary>
		[ApiMember(Description = "Query for specific Booked Resources, default is all resources", ParameterType = "query")]
		[DataMember(Name = "BookedResourceIds")]
		public virtual int[] BookingResourceRelationResourceIds { get; set; }

		/// <summary>
		/// Serialized as BookedResourceTypeIds. Like the resource ids, it starts as an empty array.
		/// </summary>
		[ApiMember(Description = "Query for specific Booked Resource types, default is all resource types", ParameterType = "query")]
		[DataMember(Name = "BookedResourceTypeIds")]
		public virtual int[] BookingResourceRelationResourceTypeIds { get; set; }

		[ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
		public virtual System.Guid? CompanyId { get; set; }

		[ApiMember(Description = "Id of the booking", ParameterType = "path")]
		public virtual int? Id { get; set; }

		[ApiMember(DataType = "dateTime", Description = "Start of interval to query for bookings. UTC+0 and parameter as defined by date-time - RFC3339", ParameterType = "query")]
		public virtual DateTime? BookingStart { get; set; }

		[ApiMember(DataType = "dateTime", Description = "End of interval to query for bookings. UTC+0 and parameter as defined by date-time - RFC3339", ParameterType = "query")]
		public virtual DateTime? BookingEnd { get; set; }

		/// <summary>
		/// Non-nullable, so it is false unless the client sets it.
		/// </summary>
		[ApiMember(DataType = "boolean", Description = "Set to true if you want to include all bookings for the company. Only administrators are allowed to do this.", ParameterType = "query")]
		public virtual bool CompanyBookings { get; set; }

		/// <summary>
		/// IncludeStatuses and StatusIds are two separate filters over the same status numbers, and
		/// both start as empty arrays.
		/// </summary>
		[ApiMember(Description = "Query for specific booking statuses. Valid statuses are TimeBooked = 1, TimeUnbooked = 2, TimeReserved = 3, TimeCanceled = 4. Default is 1,3 for active statuses.", ParameterType = "query")]
		public virtual int[] IncludeStatuses { get; set; }

		/// <summary>
		/// Every Include flag is a plain bool, so each extra section is left out unless the client
		/// asks for it.
		/// </summary>
		[ApiMember(DataType = "boolean", Description = "If you want to include the connected resourcetypes and resources", ParameterType = "query")]
		public virtual bool IncludeCustomFields { get; set; }

		[ApiMember(DataType = "boolean", Description = "If you want to include the connected custom fields", ParameterType = "query")]
		public virtual bool IncludeCustomFieldValues { get; set; }

		[ApiMember(DataType = "boolean", Description = "If you want to include the price information on the booking", ParameterType = "query")]
		public virtual bool IncludePriceInformation { get; set; }

		[ApiMember(DataType = "boolean", Description = "If you want to include booking status information", ParameterType = "query")]
		public virtual bool IncludeStatusInformation { get; set; }

		[ApiMember(DataType = "boolean", Description = "If you want to include the payment log on the booking", ParameterType = "query")]
		public virtual bool IncludePaymentLog { get; set; }

		[ApiMember(DataType = "boolean", Description = "If you want to include the checkouts for payson", ParameterType = "query")]
		public virtual bool IncludeCheckouts { get; set; }

		[ApiMember(DataType = "boolean", Description = "If you want to include the booked resourcetypes and it's booked resources", ParameterType = "query")]
		public virtual bool IncludeBookedResourceTypes { get; set; }

		[ApiMember(DataType = "boolean", Description = "If you want to include the company information for the booking", ParameterType = "query")]
		public virtual bool IncludeCompanyInformation { get; set; }

		[ApiMember(DataType = "boolean", Description = "If you want to include the customer information for the booking", ParameterType = "query")]
		public virtual bool IncludeCustomerInformation { get; set; }

		/// <summary>
		/// CreatedFrom and CreatedTo bound the creation time, separately from BookingStart and
		/// BookingEnd, which bound the booked interval. All four are nullable, so an omitted bound
		/// can be told apart from a given one.
		/// </summary>
		[ApiMember(DataType = "dateTime", Description = "Start of interval to query for bookings when they where created. UTC+0 and parameter as defined by date-time - RFC3339", ParameterType = "query")]
		public virtual DateTime? CreatedFrom { get; set; }

		[ApiMember(DataType = "dateTime", Description = "End of interval to query for bookings when they where created. UTC+0 and parameter as defined by date-time - RFC3339", ParameterType = "query")]
		public virtual DateTime? CreatedTo { get; set; }

		[ApiMember(Description = "Query for specific booking statuses. Valid statuses are TimeBooked = 1, TimeUnbooked = 2, TimeReserved = 3, TimeCanceled = 4, AwaitingPayment = 5, AwaitingPaymentNoTimeLimit = 6, BookedAndPayed = 7, 8 = AwaitingPaymentRequestFromAdmin, 9 = AwaitingPaymentFromProvider. Default is all.", ParameterType = "query")]
		public virtual int[] StatusIds { get; set; }

		[ApiMember(Description = "Query for specific customer", ParameterType = "query")]
		public virtual System.Guid? CustomerId { get; set; }


		/// <summary>
		/// Nullable, so an omitted limit stays null rather than becoming 0.
		/// </summary>
		[ApiMember(DataType = "int", Description = "The max limit of records you want to retrieve, default is 100", ParameterType = "query")]
		public virtual int? MaxLimit { get; set; }

		/// <summary>
		/// Empty arrays rather than null let a handler check Length or iterate without null checks.
		/// A client that sends values replaces these arrays.
		/// </summary>
		public GroupedBookingQuery()
		{
			BookingResourceRelationResourceIds = new int[0];
			BookingResourceRelationResourceTypeIds = new int[0];
			IncludeStatuses = new int[0];
			StatusIds = new int[0];
		}

		public virtual ResponseStatus ResponseStatus { get; set; }
	}

	/// <summary>
	/// One result item. The constructor creates an empty Bookings list, so a group with no bookings
	/// still serializes as an empty array.
	/// </summary>
	public class GroupedBookingQueryResponse
	{
		public GroupedBookingQueryResponse()
		{
			Bookings = new List<BookingQueryResponse>();
		}

		public virtual Guid CompanyId { get; set; }
		public virtual DateTime Date { get; set; }
		public virtual List<BookingQueryResponse> Bookings { get; set; }
	}
}
