/*
 * Declares the request and response contracts for the booking, billing, invoice, category,
 * license, trial, coordinate and collision endpoints of a ServiceStack service. Classes deriving
 * from QueryDb<TTable, TResponse> are AutoQuery requests: ServiceStack reads rows of the first
 * type, applies request properties that match its fields as filters, and maps each row into the
 * second type. Classes implementing IReturn<T> name their response type for typed clients. Route
 * attributes bind each request to an HTTP verb and path, while ApiMember and ApiResponse only feed
 * the generated API metadata. Constructors pre-fill collections with empty instances so handlers
 * and clients can iterate or append without null checks.
 */
using EvnoTro.API.ServiceModel.Db;
using EvnoTro.API.ServiceModel.Enums;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// GET /bookings maps to this AutoQuery request, so ServiceStack selects Booking rows and maps
    /// each into a BookingQueryResponse. Nullable filters that are left null do not constrain the
    /// query. The Include flags further down select optional related data rather than naming
    /// Booking fields, so the code handling this request has to read them itself.
    /// </summary>
    [Route("/bookings", "GET")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class BookingQuery : QueryDb<Booking, BookingQueryResponse>
    {
        /// <summary>
        /// The C# name stays long while DataMember declares BookedResourceIds as the external name
        /// for serializers that honour it. Renaming the property is invisible to such clients, but
        /// changing the DataMember name breaks them.
        /// </summary>
        [ApiMember(Description = "Query for specific Booked Resources, default is all resources"
            , ParameterType = "query")]
        [DataMember(Name = "BookedResourceIds")]
        public virtual int[] BookingResourceRelationResourceIds { get; set; }

        /// <summary>
        /// This works like the resource id filter above, with BookedResourceTypeIds as its external
        /// name. The constructor defaults it to an empty array, which the description treats as all
        /// resource types.
        /// </summary>
        [ApiMember(Description = "Query for specific Booked Resource types, default is all resource types"
            , ParameterType = "query")]
        [DataMember(Name = "BookedResourceTypeIds")]
        public virtual int[] BookingResourceRelationResourceTypeIds { get; set; }

        /// <summary>
        /// The type is nullable so that an omitted company can be told apart from Guid.Empty, which
        /// is a real Guid value.
        /// </summary>
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// The type is nullable, so leaving it out is different from asking for id 0.
        /// </summary>
        [ApiMember(Description = "Id of the booking", ParameterType = "path")]
        public virtual int? Id { get; set; }

        /// <summary>
        /// BookingStart and BookingEnd bound the booked time rather than the creation time. Each
        /// side is nullable, so a client can send one bound without the other.
        /// </summary>
        [ApiMember(Description = "Start of interval to query for bookings. UTC+0 and parameter as defined by date-time - RFC3339",
            ParameterType = "query", DataType = "dateTime")]
        public virtual DateTime? BookingStart { get; set; }

        [ApiMember(Description = "End of interval to query for bookings. UTC+0 and parameter as defined by date-time - RFC3339",
            ParameterType = "query", DataType = "dateTime")]
        public virtual DateTime? BookingEnd { get; set; }

        /// <summary>
        /// CreatedFrom and CreatedTo bound the moment a booking was recorded, which corresponds to
        /// CreatedDate on the response. They are a separate window from BookingStart and
        /// BookingEnd.
        /// </summary>
        [ApiMember(Description = "Start of interval to query for bookings when they where created. UTC+0 and parameter as defined by date-time - RFC3339",
            ParameterType = "query", DataType = "dateTime")]
        public virtual DateTime? CreatedFrom { get; set; }

        [ApiMember(Description = "End of interval to query for bookings when they where created. UTC+0 and parameter as defined by date-time - RFC3339",
            ParameterType = "query", DataType = "dateTime")]
        public virtual DateTime? CreatedTo { get; set; }

        /// <summary>
        /// This is a plain bool, so omitting it is the same as sending false. According to its
        /// description, false limits the result to the caller's own bookings.
        /// </summary>
        [ApiMember(Description = "Set to true if you want to include the bookings for the company you are logged in as administrator on, if false only bookings for the logged in user will be retrieved. Only administrators are allowed to do this."
            , ParameterType = "query", DataType = "boolean")]
        public virtual bool CompanyBookings { get; set; }

        [ApiMember(Description = "Query for specific services."
            , ParameterType = "query")]
        public virtual int[] ServiceIds { get; set; }

        /// <summary>
        /// The ids can be looked up with their names, icons and colours through BookingStatusQuery
        /// on GET /bookings/status, so clients do not have to hard-code them. An empty array, the
        /// constructor default, means every status.
        /// </summary>
        [ApiMember(Description = "Query for specific booking statuses. Valid statuses are TimeBooked = 1, TimeUnbooked = 2, TimeReserved = 3, TimeCanceled = 4, AwaitingPayment = 5, AwaitingPaymentNoTimeLimit = 6, BookedAndPayed = 7, 8 = AwaitingPaymentRequestFromAdmin, 9 = AwaitingPaymentFromProvider. Default is all."
            , ParameterType = "query")]
        public virtual int[] StatusIds { get; set; }

        [ApiMember(Description = "Query for specific customer", ParameterType = "query")]
        public virtual Guid? CustomerId { get; set; }

        /// <summary>
        /// Each Include flag is a plain bool that defaults to false, so a bare request asks for no
        /// related data. The matching list fields on BookingQueryResponse still come back as empty
        /// lists rather than null, because its constructor creates them.
        /// </summary>
        [ApiMember(Description = "If you want to include the connected resourcetypes and resources",
            ParameterType = "query", DataType = "boolean")]
        public virtual bool IncludeCustomFields { get; set; }

        [ApiMember(Description = "If you want to include the connected custom fields",
            ParameterType = "query", DataType = "boolean")]
        public virtual bool IncludeCustomFieldValues { get; set; }

        [ApiMember(Description = "If you want to include the booked resources",
            ParameterType = "query", DataType = "boolean")]
        public virtual bool IncludeBookedResourceTypes { get; set; }

        /// <summary>
        /// Company, Service and Customer on the response are single objects and are not created by
        /// its constructor. When these flags are false, those fields stay null.
        /// </summary>
        [ApiMember(Description = "If you want to include the company information for the booking",
            ParameterType = "query", DataType = "boolean")]
        public virtual bool IncludeCompanyInformation { get; set; }

        [ApiMember(Description = "If you want to include the service information for the booking",
            ParameterType = "query", DataType = "boolean")]
        public virtual bool IncludeServiceInformation { get; set; }

        [ApiMember(Description = "If you want to include the customer information for the booking",
            ParameterType = "query", DataType = "boolean")]
        public virtual bool IncludeCustomerInformation { get; set; }

        [ApiMember(Description = "If you want to include the log of all events on the booking",
            ParameterType = "query", DataType = "boolean")]
        public virtual bool IncludeLog { get; set; }

        [ApiMember(Description = "If you want to include the payment log on the booking",
            ParameterType = "query", DataType = "boolean")]
        public virtual bool IncludePaymentLog { get; set; }

        [ApiMember(Description = "If you want to include the checkouts for payson",
            ParameterType = "query", DataType = "boolean")]
        public virtual bool IncludeCheckoutLog { get; set; }

        [ApiMember(Description = "If you want to include the quantity and price information on the booking",
            ParameterType = "query", DataType = "boolean")]
        public virtual bool IncludeQuantityInformation { get; set; }

        [ApiMember(Description = "If you want to include google calendar sync status",
            ParameterType = "query", DataType = "boolean")]
        public virtual bool IncludeCalendarExportStatus { get; set; }

        [ApiMember(Description = "If you want to include booking status information",
            ParameterType = "query", DataType = "boolean")]
        public virtual bool IncludeStatusInformation { get; set; }

        /// <summary>
        /// The type is nullable so that an omitted limit can fall back to the default of 100 given
        /// in the description, instead of being read as zero.
        /// </summary>
        [ApiMember(Description = "The max limit of records you want to retrieve, default is 100",
            ParameterType = "query", DataType = "int")]
        public virtual int? MaxLimit { get; set; }

        public virtual ResponseStatus ResponseStatus { get; set; }

        /// <summary>
        /// The array filters are set to Array.Empty&lt;int&gt;() so they are never null when a
        /// client omits them. Array.Empty returns one shared zero-length instance, so nothing is
        /// allocated per request. Arrays cannot grow, so code must assign a new array rather than
        /// add to this one.
        /// </summary>
        public BookingQuery()
        {
            BookingResourceRelationResourceIds = Array.Empty<int>();
            BookingResourceRelationResourceTypeIds = Array.Empty<int>();
            ServiceIds = Array.Empty<int>();
            StatusIds = Array.Empty<int>();
        }
    }

    /// <summary>
    /// Each instance describes one booking. The scalar fields are always present, while the lists
    /// and nested objects carry the optional data chosen by the Include flags on BookingQuery.
    /// </summary>
    public class BookingQueryResponse
    {
        public virtual int Id { get; set; }

        public virtual Guid CompanyId { get; set; }

        public virtual DateTime From { get; set; }

        public virtual DateTime To { get; set; }

        /// <summary>
        /// Status holds the typed enum form, and StatusId and StatusName hold a plain number and
        /// text. StatusInfo holds the fuller BookingStatusQueryResponse with description, icon and
        /// colour.
        /// </summary>
        public virtual BookingStatusEnum Status { get; set; }

        public virtual int StatusId { get; set; }

        public virtual string StatusName { get; set; }

        public virtual BookingStatusQueryResponse StatusInfo { get; set; }

        public virtual bool SendEmailReminder { get; set; }

        public virtual bool SendSmsReminder { get; set; }

        public virtual bool SendSmsConfirmation { get; set; }

        public virtual bool SendEmailConfirmation { get; set; }

        /// <summary>
        /// This field is nullable, so a booking can have no unbooking deadline at all. Clients must
        /// treat null as its own case and not as a date in the past.
        /// </summary>
        public virtual DateTime? LastTimeToUnBook { get; set; }
        public virtual List<CustomFieldConfigData> CustomFields { get; set; }
        public virtual List<CustomFieldData> CustomFieldValues { get; set; }

        public virtual List<BookedResourceType> BookedResourceTypes { get; set; }

        public virtual BookedCompany Company { get; set; }

        public virtual BookedCustomer Customer { get; set; }

        public virtual List<BookedQuantity> Quantities { get; set; }

        public virtual ServiceInfoResponse Service { get; set; }

        public virtual DateTime? PaymentExpiration { get; set; }

        public virtual List<BookingLogQueryResponse> Log { get; set; }

        public virtual List<BookingPaymentLogQueryResponse> PaymentLog { get; set; }

        public virtual List<BookingCheckoutQueryResponse> CheckoutLog { get; set; }

        public virtual ResponseStatus ResponseStatus { get; set; }

        public virtual BookingCalendarExportStatus CalendarExportStatus { get; set; }

        /// <summary>
        /// This field is nullable, so callers that compute durations should check it before use. A
        /// booking from 10:00 to 11:30 would carry 90 if the field is filled.
        /// </summary>
        public virtual int? LengthInMinutes { get; set; }

        public virtual string BookedBy { get; set; }

        public virtual string BookedComments { get; set; }

        public virtual string UnbookedComments { get; set; }

        public virtual string CommentsToCustomer { get; set; }

        /// <summary>
        /// CreatedDate is a non-nullable DateTime, so it always holds a value, defaulting to
        /// DateTime.MinValue when unset. UnbookedOn is nullable and stays null until a value is
        /// assigned.
        /// </summary>
        public virtual DateTime CreatedDate { get; set; }

        public virtual DateTime? UnbookedOn { get; set; }

        public virtual string CancellationCode { get; set; }

        /// <summary>
        /// The constructor creates only the list fields, so they are never null. StatusInfo,
        /// Company, Customer, Service and CalendarExportStatus stay null unless assigned, so
        /// clients must null-check those but can enumerate the lists directly.
        /// </summary>
        public BookingQueryResponse()
        {
            CustomFields = new List<CustomFieldConfigData>();
            CustomFieldValues = new List<CustomFieldData>();
            BookedResourceTypes = new List<BookedResourceType>();
            Quantities = new List<BookedQuantity>();
            Log = new List<BookingLogQueryResponse>();
            PaymentLog = new List<BookingPaymentLogQueryResponse>();
            CheckoutLog = new List<BookingCheckoutQueryResponse>();
        }
    }

    public class BookingReportFieldTranslationResponse
    {
        [ApiMember(Description = "The field translation id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The field translation code.")]
        public virtual string Code { get; set; }

        [ApiMember(Description = "The field translation name.")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "The field translation description.")]
        public virtual string Description { get; set; }

        [ApiMember(Description = "The field translation group.")]
        public virtual string Group { get; set; }
    }

    /// <summary>
    /// AutoQuery reads FieldTranslation rows and maps them into
    /// BookingReportFieldTranslationResponse. Id and Group narrow the result when they are set.
    /// Group is a string, so null leaves it unconstrained.
    /// </summary>
    [Route("/reports/booking/printout/fieldtranslations", "GET")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class BookingReportFieldTranslationsQuery : QueryDb<FieldTranslation, BookingReportFieldTranslationResponse>
    {

        [ApiMember(Description = "The field translation id.")]
        public virtual int? Id { get; set; }

        [ApiMember(Description = "The field translation group")]
        public virtual string Group { get; set; }
    }

    /// <summary>
    /// The body is empty, so there are no request-specific filters and AutoQuery returns
    /// BookingStatus rows mapped into BookingStatusQueryResponse.
    /// </summary>
    [Route("/bookings/status", "GET")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class BookingStatusQuery : QueryDb<BookingStatus, BookingStatusQueryResponse>
    { }

    public class BookingStatusQueryResponse
    {
        public virtual int Id { get; set; }

        public virtual string Name { get; set; }

        public virtual string Description { get; set; }

        public virtual string Icon { get; set; }

        public virtual string Color { get; set; }
    }

    /// <summary>
    /// The {id} segment of the DELETE route binds to Id by name. Id is a non-nullable int, so a
    /// value that fails to bind leaves it at 0.
    /// </summary>
    [Route("/licenses/company/{id}", "DELETE")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class CancelLicense : ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "Id of the license", ParameterType = "path", IsRequired = true)]
        public virtual int Id { get; set; }
    }

    /// <summary>
    /// GET /billing/company maps BillingInformation rows into BillingMethodQueryResponse. When
    /// true, IncludeBillingMethodOptions asks the handler to add the methods a company can choose
    /// from.
    /// </summary>
    [Route("/billing/company", "GET")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class CompanyBillingInformation : QueryDb<BillingInformation, BillingMethodQueryResponse>
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "If you want to include the billing methods to select from",
            ParameterType = "query", DataType = "boolean")]
        public virtual bool IncludeBillingMethodOptions { get; set; }
    }

    /// <summary>
    /// This class has no route, so it is a payload embedded in other responses rather than an
    /// endpoint. Its bools default to false and its strings to null.
    /// </summary>
    public class CompanyBookingSettings
    {
        public virtual bool EnableMobileApp { get; set; }

        public virtual string BookingReceiptMessage { get; set; }

        public virtual bool ShowFreeTimesLeft { get; set; }

        public virtual string BookingAgreement { get; set; }

        /// <summary>
        /// The type is a plain int, so nothing in the type itself rejects values outside the four
        /// codes listed. Consumers that switch on it need a default branch.
        /// </summary>
        [ApiMember(Description = "The settings for how to display week number. 1 = ShowWeekNumberFromDate, 2 = ShowWeekNumberToDate, 3 = ShowWeekNumberFromToDate, 4 = DontShowWeekNumber  "
            , DataType = "int")]
        public virtual int WeekNumberSetting { get; set; }

        public virtual bool ShowBookedTimes { get; set; }

        [ApiMember(Description = "The payment provider id. 1 = Payson Checkout 1.0, 2= Payson Checkout 2.0 ... To get the full payment provider for the company call GET /payment/settings")]
        public virtual int PaymentProviderId { get; set; }
    }

    /// <summary>
    /// Street, zip code, city and country go in, and longitude and latitude come back. IsRequired
    /// on ApiMember is documentation metadata and does not reject a request that lacks these
    /// fields.
    /// </summary>
    [Route("/companies/coordinates", "GET")]
    public class CompanyCoordinatesQuery : IReturn<CompanyCoordinatesQueryResponse>
    {
        [ApiMember(Description = "Street adress", ParameterType = "query", IsRequired = true)]
        public virtual string Street1 { get; set; }

        [ApiMember(Description = "Street adress", ParameterType = "query")]
        public virtual string Street2 { get; set; }

        [ApiMember(Description = "Street zip code", ParameterType = "query", IsRequired = true)]
        public virtual string ZipCode { get; set; }

        [ApiMember(Description = "City", ParameterType = "query", IsRequired = true)]
        public virtual string City { get; set; }

        [ApiMember(Description = "Country Id (Example SE= Sweden)", ParameterType = "query", IsRequired = true)]
        public virtual string CountryId { get; set; }
    }

    /// <summary>
    /// Both coordinates are non-nullable doubles, so a response that was never filled reads as 0,0,
    /// which is a valid point on the globe. Clients cannot tell it from a real result by value
    /// alone.
    /// </summary>
    public class CompanyCoordinatesQueryResponse
    {
        public virtual double Longitude { get; set; }

        public virtual double Latitude { get; set; }
    }

    /// <summary>
    /// AutoQuery maps CreditCard rows into CompanyCreditCardQueryResponse. Active and IsValid are
    /// plain bools, so omitting either is the same as sending false.
    /// </summary>
    [Route("/billing/company/creditcard", "GET")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class CompanyCreditCardInformation : QueryDb<CreditCard, CompanyCreditCardQueryResponse>, ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "If you want to include only active credit cards",
            ParameterType = "query", DataType = "boolean")]
        public virtual bool Active { get; set; }

        [ApiMember(Description = "If you want to include only valid credit cards (not expired and valid)",
            ParameterType = "query", DataType = "boolean")]
        public virtual bool IsValid { get; set; }
    }

    /// <summary>
    /// IsValid combines being active with not being expired, so a card can be Active yet not valid.
    /// ExpYear and ExpMonth are strings, so comparing expiry dates means parsing them first.
    /// </summary>
    public class CompanyCreditCardQueryResponse
    {
        [ApiMember(Description = "The credit card id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The credit card name")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "If the credit card is active")]
        public virtual bool Active { get; set; }

        [ApiMember(Description = "If the credit card is valid (active and not expired)")]
        public virtual bool IsValid { get; set; }

        [ApiMember(Description = "The credit card type")]
        public virtual string Type { get; set; }

        [ApiMember(Description = "The credit card expiration Year")]
        public virtual string ExpYear { get; set; }

        [ApiMember(Description = "The credit card expiration month")]
        public virtual string ExpMonth { get; set; }

        [ApiMember(Description = "The credit card ticket name. This is secret information and won't be displayed")]
        public virtual string TicketId { get; set; }

        [ApiMember(Description = "The date when the credit card was saved.")]
        public virtual DateTime? Created { get; set; }

        [ApiMember(Description = "The date when the credit card was updated.")]
        public virtual DateTime? Updated { get; set; }
    }

    /// <summary>
    /// AutoQuery maps Invoice rows into CompanyInvoiceQueryResponse. The three Include flags select
    /// invoice lines, currency details and status details.
    /// </summary>
    [Route("/billing/company/invoices", "GET")]
    public class CompanyInvoiceQuery : QueryDb<Invoice, CompanyInvoiceQueryResponse>, ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "Id of the invoice")]
        public virtual int? Id { get; set; }

        [ApiMember(Description = "Id of the invoice")]
        public virtual int? StatusId { get; set; }

        [ApiMember(Description = "If you want to include the invoice lines",
            ParameterType = "query", DataType = "boolean")]
        public virtual bool IncludeInvoiceLines { get; set; }

        [ApiMember(Description = "If you want to include the currency information",
            ParameterType = "query", DataType = "boolean")]
        public virtual bool IncludeCurrencyInformation { get; set; }

        [ApiMember(Description = "If you want to include the invoice status information",
            ParameterType = "query", DataType = "boolean")]
        public virtual bool IncludeInvoiceStatusInformation { get; set; }
    }

    /// <summary>
    /// TotalAmount and Rounding are double while VAT is decimal. C# has no implicit conversion
    /// between the two, so arithmetic across them needs an explicit cast.
    /// </summary>
    public class CompanyInvoiceQueryResponse
    {
        [ApiMember(Description = "The invoice id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "Status of the invoice")]
        public virtual int StatusId { get; set; }

        [ApiMember(Description = "Date of the invoice")]
        public virtual DateTime InvoiceDate { get; set; }

        [ApiMember(Description = "Due date of the invoice")]
        public virtual DateTime? DueDate { get; set; }

        [ApiMember(Description = "What start date of the invoice period")]
        public virtual DateTime PeriodFrom { get; set; }

        [ApiMember(Description = "What end date of the invoice period")]
        public virtual DateTime PeriodTo { get; set; }

        [ApiMember(Description = "The total amount of the invoice")]
        public virtual double TotalAmount { get; set; }

        [ApiMember(Description = "The rounding of the total amount")]
        public virtual double Rounding { get; set; }

        [ApiMember(Description = "The VAT")]
        public virtual decimal VAT { get; set; }

        [ApiMember(Description = "The VAT registration number")]
        public virtual string VATRegistrationNo { get; set; }

        [ApiMember(Description = "The company registration number")]
        public virtual string RegistrationNumber { get; set; }

        [ApiMember(Description = "The company name")]
        public virtual string CompanyName { get; set; }

        [ApiMember(Description = "The company contact person")]
        public virtual string ContactPerson { get; set; }

        [ApiMember(Description = "The company street")]
        public virtual string Street1 { get; set; }

        [ApiMember(Description = "The company street")]
        public virtual string Street2 { get; set; }

        [ApiMember(Description = "The company city")]
        public virtual string City { get; set; }

        [ApiMember(Description = "The company zip")]
        public virtual string Zip { get; set; }

        [ApiMember(Description = "The company country")]
        public virtual string Country { get; set; }

        [ApiMember(Description = "The invoice currency")]
        public virtual string CurrencyId { get; set; }

        [ApiMember(Description = "The invoice created date")]
        public virtual DateTime? Created { get; set; }

        [ApiMember(Description = "The invoice updated date")]
        public virtual DateTime? Updated { get; set; }

        [ApiMember(Description = "The reference to promikbook invoice")]
        public virtual int? PromikBookInvoiceId { get; set; }

        [ApiMember(Description = "Any invoice message")]
        public virtual string Message { get; set; }
        [ApiMember(Description = "The currency information")]

        public virtual CurrencyInfoResponse CurrencyInfo { get; set; }

        [ApiMember(Description = "The currency information")]
        public virtual InvoiceStatusResponse InvoiceStatus { get; set; }

        [ApiMember(Description = "The currency information")]
        public virtual List<InvoiceLineResponse> InvoiceLines { get; set; }

        /// <summary>
        /// Only InvoiceLines is created here, so it is never null. CurrencyInfo and InvoiceStatus
        /// stay null unless assigned, so clients must check them before use.
        /// </summary>
        public CompanyInvoiceQueryResponse()
        {
            InvoiceLines = new List<InvoiceLineResponse>();
        }
    }

    /// <summary>
    /// AutoQuery maps CompanyCategory rows into CategoryQueryResponse. Leaving Id null returns
    /// categories without an id filter.
    /// </summary>
    [Route("/categories", "GET")]
    public class CategoryQuery : QueryDb<CompanyCategory, CategoryQueryResponse>
    {
        [ApiMember(Description = "Id of the category")]
        public virtual int? Id { get; set; }
    }

    public class CategoryQueryResponse
    {
        public virtual int Id { get; set; }

        public virtual string Name { get; set; }

        public virtual string Description { get; set; }

        public virtual string Header { get; set; }

        /// <summary>
        /// ImageUrl is a Uri rather than a string, so a value must be a well-formed URI to be
        /// assigned. It can still be null.
        /// </summary>
        public virtual Uri ImageUrl { get; set; }

        public virtual bool Active { get; set; }

        public virtual ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// The {id} segment of the PUT route binds to Id. The body names a resource type, the resource
    /// currently on the booking and its replacement. For example, ResourceTypeId 2, ResourceId 5
    /// and NewResourceId 8 ask to swap resource 5 for resource 8 within type 2.
    /// </summary>
    [Route("/bookings/{id}/resource", "PUT")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    [ApiResponse(Description = "You have too low privilegies to call this service", StatusCode = 403)]
    public class ChangeResourceOnBooking : ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "Id of the booking", ParameterType = "path", IsRequired = true)]
        public virtual int? Id { get; set; }

        [ApiMember(Description = "The resource type id")]
        public virtual int ResourceTypeId { get; set; }

        [ApiMember(Description = "The resource id you want to replace")]
        public virtual int ResourceId { get; set; }

        [ApiMember(Description = "The resource id to be replaced with")]
        public virtual int NewResourceId { get; set; }
    }

    /// <summary>
    /// TrialTypeId is a non-nullable int, so an omitted value arrives as 0 rather than null.
    /// CompanyId is nullable, so a missing company can be told apart from Guid.Empty.
    /// </summary>
    [Route("/trials/company/check", "GET")]
    public class CheckCompanyTrial : ICompany
    {
        [ApiMember(Description = "Enter the company and id you want to see the information for a resource, if blank company id and you are an admin, your company id will be used. If blank id, all resources will be shown ",
            ParameterType = "query")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "The TrialType you want to check",
            ParameterType = "query", IsRequired = true)]
        public virtual int TrialTypeId { get; set; }
    }

    /// <summary>
    /// This class uses IReturn instead of QueryDb, so AutoQuery does not implement it and a
    /// hand-written service has to. It describes a proposed time exception and asks which existing
    /// bookings on ResourceIds would fall inside it.
    /// </summary>
    [Route("/timeexceptions/collidingevents", "GET")]
    [ApiResponse(Description = "The request parameters was not valid", StatusCode = 400)]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    [ApiResponse(Description = "You have too low privilegies to call this service", StatusCode = 403)]
    public class CollidingBookingQuery : IReturn<CollidingBookingQueryResponse>
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "Resource ids of the resource that should be matched against booked events")]
        public virtual int[] ResourceIds { get; set; }

        /// <summary>
        /// From and To are non-nullable, so both bounds always have a value, defaulting to
        /// DateTime.MinValue when unset. FromTime and ToTime give the time of day applied within
        /// that range.
        /// </summary>
        [ApiMember(Description = "Time exception starting date")]
        public virtual DateTime From { get; set; }

        [ApiMember(Description = "Time exception ending date")]
        public virtual DateTime To { get; set; }

        [ApiMember(Description = "This value indicates the time of day when the time exception begins. Example: 10:00. If Recurring this will be the startime for each recurring day.")]
        public virtual TimeSpan FromTime { get; set; }

        [ApiMember(Description = "This value indicates the time of day when the time exception ends. Example: 12:00. If Recurring this will be the endtime for each recurring day.")]
        public virtual TimeSpan ToTime { get; set; }

        /// <summary>
        /// The numbering here runs from 1 for Monday to 7 for Sunday, while System.DayOfWeek uses 0
        /// for Sunday and 1 for Monday. Converting between the two must map 7 to 0. For example,
        /// [1, 3] means Mondays and Wednesdays.
        /// </summary>
        [ApiMember(Description = "A comma separated list of which days this day exception belongs to, 1 = Monday .. 7 = Sunday")]
        public virtual int[] DaysOfWeek { get; set; }

        [ApiMember(Description = "If you want to include the service information for the booking",
            ParameterType = "query", DataType = "boolean")]
        public virtual bool IncludeServiceInformation { get; set; }

        [ApiMember(Description = "If you want to include the customer information for the booking",
            ParameterType = "query", DataType = "boolean")]
        public virtual bool IncludeCustomerInformation { get; set; }

        /// <summary>
        /// Both arrays start as the shared empty instance, so handlers can enumerate them without
        /// null checks even when a client omits them.
        /// </summary>
        public CollidingBookingQuery()
        {
            ResourceIds = Array.Empty<int>();
            DaysOfWeek = Array.Empty<int>();
        }
    }

    /// <summary>
    /// ResourceIds holds the resources the check covered, and Bookings holds the collisions found.
    /// An empty Bookings list means nothing collided.
    /// </summary>
    public class CollidingBookingQueryResponse
    {
        [ApiMember(Description = "Resource id of the resource that owns this exception")]
        public virtual int[] ResourceIds { get; set; }

        [ApiMember(Description = "A list of bookings that would collide with the time exception")]
        public virtual List<BookingIntervalResponse> Bookings { get; set; }

        public virtual ResponseStatus ResponseStatus { get; set; }

        /// <summary>
        /// Both collections are created up front, so a response with no collisions still serializes
        /// empty collections rather than nulls.
        /// </summary>
        public CollidingBookingQueryResponse()
        {
            ResourceIds = Array.Empty<int>();
            Bookings = new List<BookingIntervalResponse>();
        }
    }
}
