/*
 * Declares the ServiceStack request and response contracts for a group of API endpoints, most of
 * them DELETE routes that remove one record picked out by an id in the URL path. ServiceStack uses
 * each Route attribute to map an HTTP verb and path to its request class. It fills path
 * placeholders such as {Id} into same-named properties, and the remaining properties from the
 * query string or body. ApiMember and ApiResponse attributes only feed the generated metadata and
 * API docs and do no validation, so IsRequired is a documentation hint that code receiving these
 * requests must enforce itself. The types hold no logic or shared state; ServiceStack picks the
 * service to run by request type, and the two QueryDb subclasses are AutoQuery contracts whose
 * filtering and result mapping rest on matching property names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ServiceStack;
using EvnoTro.API.ServiceModel.Db;
using EvnoTro.API.ServiceModel.Dtos;
using EvnoTro.API.ServiceModel.Interfaces;

namespace EvnoTro.API.ServiceModel.Dtos {
    /// <summary>
    /// Uses PUT rather than DELETE, so a declined booking is addressed as an update of
    /// /bookings/{Id}. Id is int? and the notification flags are bool?, so an absent value arrives
    /// as null instead of a default.
    /// </summary>
    [Route("/bookings/{Id}/decline", "PUT")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    [ApiResponse(HttpStatusCode.Forbidden, "You have too low privilegies to call this service")]
    public class DeclineBooking {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }
        [ApiMember(Description = "Id of the booking", ParameterType = "path", IsRequired = true)]
        public virtual int? Id { get ; set; }
        [ApiMember(Description = "Any comment logged to the booking history")]
        public virtual string Comment { get; set; }
        [ApiMember(Description = "Any comment sent to user if SendSmsConfirmation or SendEmailConfirmation")]
        public virtual string Message { get; set; }
        /// <summary>
        /// Kept nullable so that leaving the field out differs from sending false. A plain bool
        /// would turn an omitted value into false and lose the fallback to the booking's own
        /// setting that the description promises.
        /// </summary>
        [ApiMember(Description = "If you want to send SMS confirmation. If null, it will take the default value of the bookings SendSMSConfirmation.")]
        public virtual bool? SendSmsConfirmation { get; set; }
        [ApiMember(Description = "If you want to send Email confirmation. If null, it will take the default value of the bookings SendEmailConfirmation.")]
        public virtual bool? SendEmailConfirmation { get; set; }
    }

    /// <summary>
    /// Carries no CompanyId and does not implement ICompany, so this request names the booking by
    /// Id alone.
    /// </summary>
    [Route("/bookings/{Id}", "DELETE")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]    
    public class DeleteBooking  {
        [ApiMember(Description = "Id of the booking", ParameterType = "path")]
        public virtual int? Id { get; set; }
        [ApiMember(Description = "If you want to add comments when canceling a booking you can add them here and it will be saved to the log")]
        public virtual string UnBookedComments { get; set; }
        [ApiMember(Description = "Any comment sent to user if SendSmsConfirmation or SendEmailConfirmation")]
        public virtual string Message { get; set; }
        [ApiMember(Description = "If you want to send SMS confirmation. If null, it will take the default value of the bookings SendSMSConfirmation.")]
        public virtual bool? SendSmsConfirmation { get; set; }
        [ApiMember(Description = "If you want to send Email confirmation. If null, it will take the default value of the bookings SendEmailConfirmation.")]
        public virtual bool? SendEmailConfirmation { get; set; }
    }

    /// <summary>
    /// Id is a non-nullable int here, so a value that is not supplied binds as 0 rather than null.
    /// CancellationCode travels beside it in the query or body, and, unlike DeleteBooking, this
    /// contract declares no Unauthorized response and no notification flags.
    /// </summary>
    [Route("/bookings/deletebycode/{Id}", "DELETE")]
    public class DeleteBookingByCode {
        [ApiMember(Description = "Id of the booking", ParameterType = "path", IsRequired = true)]
        public virtual int Id { get; set; }
        [ApiMember(Description = "If you want to add comments when canceling a booking you can add them here and it will be saved to the log")]
        public virtual string UnBookedComments { get; set; }
        [ApiMember(Description = "The unique cancelation code for that booking", IsRequired = true)]
        public virtual string CancellationCode { get; set; }
    }

    [Route("/reports/booking/printout/{Id}", "DELETE")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    public class DeleteBookingPrintout : ICompany {
        [ApiMember(Description = "Enter the company you want to see add a token for, if blank and you are an admin, your company id will be used", ParameterType = "query")]
        public virtual Guid? CompanyId { get; set; }
        [ApiMember(Description = "Report id", ParameterType = "path", IsRequired = true)]
        public virtual int Id { get; set; }
    }
    /// <summary>
    /// Id is a Guid here, unlike the int ids of most records in this file, so the path segment must
    /// parse as a Guid for binding to succeed. For example, /administrators/42 cannot bind.
    /// </summary>
    [Route("/administrators/{Id}", "DELETE")]
    [ApiResponse(HttpStatusCode.BadRequest, "Returned if there is a validation error on the input parameters")]
    [ApiResponse(HttpStatusCode.Unauthorized, "Returned if the current user is not allowed to perform the action")]
    public class DeleteCompanyUser : ICompany {
        [ApiMember(Description = "Enter the company and id for the application user, if blank company id and you are an admin, your company id will be used.", ParameterType = "query")]
        public virtual Guid? CompanyId { get; set; }
        [ApiMember(Description = "Enter the user id for the administrator.",  ParameterType = "query", IsRequired = true )]
        public virtual Guid Id { get; set; }
    }
    /// <summary>
    /// Customers are keyed by Guid, as are administrators above; a numeric path segment will not
    /// bind to Id.
    /// </summary>
    [Route("/customers/{Id}", "DELETE")]
    [ApiResponse(HttpStatusCode.BadRequest, "Returned if there is a validation error on the input parameters")]
    [ApiResponse(HttpStatusCode.Unauthorized, "Returned if the current user is not allowed to perform the action")]
    public class DeleteCustomer {
        [ApiMember(Description = "Enter the company and id for the customer, if blank company id and you are an admin, your company id will be used.", ParameterType = "query")]
        public virtual Guid? CompanyId { get; set; }
        [ApiMember(Description = "customer id",  ParameterType = "query", IsRequired = true )]
        public virtual Guid Id { get; set; }
    }

    /// <summary>
    /// Both path placeholders bind: CustomerId as a Guid and Id as an int comment id. CompanyId can
    /// only come from the query string or body because the route has no placeholder for it.
    /// </summary>
    [Route("/customers/{CustomerId}/comments/{Id}", "DELETE")]
    [ApiResponse(HttpStatusCode.BadRequest, "Returned if there is a validation error on the input parameters")]
    [ApiResponse(HttpStatusCode.Unauthorized, "Returned if the current user is not allowed to perform the action")]
    public class DeleteCustomerComments : ICompany {
        [ApiMember(IsRequired = true)]
        public virtual int Id { get; set; }
        [ApiMember]
        public virtual Guid? CompanyId { get; set; }
        [ApiMember(IsRequired = true)]
        public virtual Guid CustomerId { get; set; }
    }
    /// <summary>
    /// Same shape as most single-record deletes here: an optional company and an int Id taken from
    /// the path.
    /// </summary>
    [Route("/customfields/{Id}", "DELETE")]
    public class DeleteCustomField : ICompany {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }
        [ApiMember(Description = "Id of the custom field to delete", IsRequired = true)]
        public virtual int Id { get; set; }
    }

    /// <summary>
    /// DeleteDateSchedule and DeleteRecurringSchedule have identical properties and differ only in
    /// route, so the request type alone decides which kind of schedule the call targets.
    /// </summary>
    [Route("/schedules/date/{Id}", "DELETE")]
    public class DeleteDateSchedule : ICompany {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }
        [ApiMember(Description = "The schedule id", IsRequired = true, ParameterType = "path")]
        public virtual int Id { get; set; }
    }

    /// <summary>
    /// IReturnVoid tells typed ServiceStack clients to expect no response body. CompanyId is a
    /// non-nullable Guid, so an omitted value arrives as Guid.Empty, not null, and the route has no
    /// placeholder for it.
    /// </summary>
    [Route("/users/favorite", "DELETE")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    [ApiResponse(HttpStatusCode.Forbidden, "You have too low privilegies to call this service")]
    public class DeleteFavorite : IReturnVoid {
        [ApiMember(Description = "Id of the company", ParameterType = "path", IsRequired = true)]
        public virtual Guid CompanyId { get; set; }
    }
    /// <summary>
    /// CompanyId is typed Guid?, so a caller can still leave it out despite IsRequired; the
    /// attribute does not reject such requests.
    /// </summary>
    [Route("/homepage/images/{Id}", "DELETE")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    [ApiResponse(HttpStatusCode.Forbidden, "You have too low privilegies to call this service")]
    public class DeleteHomePageImage : ICompany {
        [ApiMember(Description = "Enter the company id, if blank company id and you are an admin, your company id will be used.", IsRequired = true )]
        public virtual Guid? CompanyId { get; set; }
        [ApiMember(Description = "The homepage image id.", ParameterType = "path", IsRequired = true)]
        public virtual int Id { get; set; }
    }

    /// <summary>
    /// Removes a batch of customers named in the body rather than one id in the path.
    /// </summary>
    [Route("/gdpr/customers/inactive", "DELETE")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    public class DeleteInactiveCustomers : ICompany {
        /// <summary>
        /// Creating the list up front means a request body that omits Customers leaves an empty
        /// list rather than null for whatever reads it.
        /// </summary>
        public DeleteInactiveCustomers() {
            Customers = new List<Guid>();
        }
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }
        /// <summary>
        /// The list is taken as sent: nothing here removes duplicate ids or limits its length.
        /// </summary>
        [ApiMember(Description = "The customer ids to delete.", IsRequired = true)]
        public virtual List<Guid> Customers { get; set; }
    }

    [Route("/messages/templates/{Id}", "DELETE")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    public class DeleteMessageTemplate : ICompany {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }
        [ApiMember(Description = "The message template id.", ParameterType = "path", IsRequired = true)]
        public virtual int Id { get; set; }
    }

    [Route("/news/{Id}", "DELETE")]
    public class DeleteNewsItem : ICompany {
        /// <summary>
        /// The empty constructor behaves like the implicit default one, so CompanyId starts as null
        /// and Id as 0.
        /// </summary>
        public DeleteNewsItem() {
        }

        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "Id of the newsitem to delete", IsRequired = true)]
        public virtual int Id { get; set; }
    }

    [Route("/newsletter/templates/{Id}", "DELETE")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    public class DeleteNewsletterTemplate : ICompany {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }
        [ApiMember(Description = "The newsletter template id.", ParameterType = "path", IsRequired = true)]
        public virtual int Id { get; set; }
    }
    [Route("/schedules/recurring/{Id}", "DELETE")]
    public class DeleteRecurringSchedule : ICompany {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }
        [ApiMember(Description = "The schedule id", IsRequired = true, ParameterType = "path")]
        public virtual int Id { get; set; }
    }

    /// <summary>
    /// Besides the usual authorization responses, this contract documents Conflict for a resource
    /// that still has bookings, which is where Force comes in.
    /// </summary>
    [Route("/resource/{Id}", "DELETE")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    [ApiResponse(HttpStatusCode.Forbidden, "You have too low privilegies to call this service")]
    [ApiResponse(HttpStatusCode.Conflict, "Bookings exists that needs to be unbooked before creating this time exceptions, use the /timeexceptions/collidingevents to find which bookings and use the booking service to unbook them")]
    public class DeleteResource : ICompany {
        [ApiMember(Description = "Enter the company id, if blank company id and you are an admin, your company id will be used.", IsRequired = true )]
        public virtual Guid? CompanyId { get; set; }
        [ApiMember(Description = "Id of the resource to delete", IsRequired = true )]
        public virtual int Id { get; set; }
        /// <summary>
        /// A plain bool, so an omitted Force binds as false and the request is treated as an
        /// ordinary delete attempt.
        /// </summary>
        [ApiMember(Description = "If this equals true it will force to set the resource as active = false, this is used when bookings exists on the resource and it can't be deleted. ")]
        public virtual bool Force { get; set; }
    }

    [Route("/timeexceptions/{Id}", "DELETE")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    [ApiResponse(HttpStatusCode.Forbidden, "You have too low privilegies to call this service")]
    public class DeleteResourceTimeException : ICompany {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }
        /// <summary>
        /// No IsRequired and no path ParameterType in its metadata, yet Id is still bound from the
        /// {Id} route segment.
        /// </summary>
        [ApiMember(Description = "Time exception id to be deleted")]
        public virtual int Id { get; set; }
    }

    /// <summary>
    /// Has only an Id: no CompanyId and no ICompany, so the request carries no company scope of its
    /// own.
    /// </summary>
    [Route("/resourcetypes/{Id}", "DELETE")]
    public class DeleteResourceType  {
        [ApiMember(Description = "Id of the resource to delete", IsRequired = true )]
        public virtual int Id { get; set; }
    }

    [Route("/services/{Id}", "DELETE")]
    public class DeleteService : ICompany {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }
        [ApiMember(Description = "Id of the service to delete", IsRequired = true )]
        public virtual int Id { get; set; }
    }
    /// <summary>
    /// Its three path segments keep it apart from /services/{Id}. A DELETE to /services/prices with
    /// no id would instead match DeleteService, with "prices" failing to parse into its int Id.
    /// </summary>
    [Route("/services/prices/{Id}", "DELETE")]
    public class DeleteServicePrice {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }
        [ApiMember(Description = "The price id")]
        public virtual int Id { get; set; }
    }

    /// <summary>
    /// ServiceStack matches route variables to properties without regard to case, so the lowercase
    /// {id} placeholder binds to Id.
    /// </summary>
    [Route("/support/cases/{SupportCaseId}/comments/{id}", "DELETE")]
    public class DeleteSupportCaseComment : ICompany {
        [ApiMember(Description = "Enter the company id, if blank company id and you are an admin, your company id will be used.", IsRequired = true)]
        public virtual Guid? CompanyId { get; set; }
        [ApiMember(Description = "The support case id", ParameterType = "path")]
        public virtual int SupportCaseId { get; set; }
        [ApiMember(Description = "The support case comment id", ParameterType = "path")]
        public virtual int Id { get; set; }
    }
    [Route("/licenses/dibscallback/", "POST")]
    public class DibsCallbackDto {
        [ApiMember(DataType = "string", Description = "The company id to save the credit card to", IsRequired = true)]
        public virtual Guid CompanyId { get; set; }
        [ApiMember(DataType = "string", Description = "The dibs card expiration date (yymm)", IsRequired = true)]
        public virtual string cardexpdate { get; set; }
        [ApiMember(DataType = "string", Description = "The dibs transact id", IsRequired = true)]
        public virtual string transact { get; set; }
        [ApiMember(DataType = "string", Description = "The dibs card number (masked)", IsRequired = true)]
        public virtual string cardnomask { get; set; }
        [ApiMember(DataType = "string", Description = "The dibs paytype", IsRequired = true)]
        public virtual string paytype { get; set; }
        [ApiMember(DataType = "string", Description = "The dibs currency", IsRequired = true)]
        public virtual string currency { get; set; }
        [ApiMember(DataType = "string", Description = "The dibs acquirer", IsRequired = true)]
        public virtual string acquirer { get; set; }
        [ApiMember(DataType = "string", Description = "The dibs approval code", IsRequired = true)]
        public virtual string approvalcode { get; set; }
        [ApiMember(DataType = "string", Description = "The dibs status code", IsRequired = true)]
        public virtual string statuscode { get; set; }
        [ApiMember(DataType = "string", Description = "The dibs amount", IsRequired = true)]
        public virtual string amount { get; set; }
        /// <summary>
        /// Typed as string although documented as a uri, so binding does no URI format check.
        /// </summary>
        [ApiMember(DataType = "uri", Description = "The redirect url to send user back to after added creditcard", IsRequired = true)]
        public virtual string RedirectUrl { get; set; }
        /// <summary>
        /// Token binds like any other field; nothing in this contract compares it against an
        /// expected value.
        /// </summary>
        [ApiMember(DataType = "string", Description = "The unique token for this request", IsRequired = true)]
        public virtual string Token { get; set;  }
    }
    /// <summary>
    /// Ends licenses through a DELETE on the company-level licenses path. Deactivate is a plain
    /// bool, so leaving it out means false.
    /// </summary>
    [Route("/licenses/company", "DELETE")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    public class EndAllLicenses : ICompany {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }
        [ApiMember(Description = "If you want to deactivate the account the booking system also (will not be working during your period of notice).")]
        public virtual bool Deactivate{ get; set; }
    }


    /// <summary>
    /// Has no Route or ApiMember attributes, so it is a plain data record rather than a request. It
    /// pairs a text calendar id with an int exception id, and Synced is nullable so it can be unset
    /// as well as true or false.
    /// </summary>
    public class ExceptionCalendarExportStatus {
        public virtual string CalendarId { get; set; }

        public virtual int ExceptionId { get; set; }
        public virtual bool? Synced { get; set; }
    }
    /// <summary>
    /// GET request with the invoice chosen by the {InvoiceId} path segment and the company
    /// optionally given in the query.
    /// </summary>
    [Route("/billing/company/invoices/{InvoiceId}", "GET")]
    public class ExportInvoice : ICompany {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }
        [ApiMember(Description = "Id of the invoice", ParameterType = "path", IsRequired = true)]
        public virtual int InvoiceId { get; set; }
    }

    /// <summary>
    /// Both BookingId and ReportId come from the path, so a request needs both segments to match
    /// this route.
    /// </summary>
    [Route("/bookings/{BookingId}/reports/{ReportId}", "GET")]
    public class ExportReport {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }
        [ApiMember(Description = "Id of the booking", ParameterType = "path", IsRequired = true)]
        public virtual int BookingId { get; set; }
        [ApiMember(Description = "Id of the report", ParameterType = "path", IsRequired = true)]
        public virtual int ReportId { get; set; }
    }
    /// <summary>
    /// Serves as the Into type of FieldTranslationsQuery: AutoQuery copies values from
    /// FieldTranslation rows into it by matching property names, so renaming a property here stops
    /// that value from being filled.
    /// </summary>
    public class FieldTranslationResponse {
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
    [Route("/messages/fieldtranslations", "GET")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    public class FieldTranslationsQuery : QueryDb<FieldTranslation, FieldTranslationResponse> {
        [ApiMember(Description = "The field translation id.")]
        public virtual int? Id { get; set; }
        [ApiMember(Description = "The field translation group")]
        public virtual string Group { get; set; }
    }
    [Route("/users/forgotpassword", "POST")]
    [ApiResponse(HttpStatusCode.BadRequest, "Returned if there is a validation error on the input parameters")]
    [ApiResponse(HttpStatusCode.Unauthorized, "Returned if the current user is not allowed to perform the action")]
    public class ForgotUserPassword : IReturn<ForgotUserPasswordResponse> {
        [ApiMember(IsRequired = true)]
        public virtual string Email { get; set; }
    }

    /// <summary>
    /// ResponseStatus is typed object here, while the responses later in this file use
    /// ServiceStack's ResponseStatus class; clients reading error details from this reply must
    /// handle the looser type.
    /// </summary>
    public class ForgotUserPasswordResponse {
        public virtual string Email { get; set; }
        public virtual object ResponseStatus { get; set; }
    }


}
namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// AutoQuery contract over DateSchedule rows projected into DateScheduleQueryResponse. A filter
    /// property only takes effect where DateSchedule has a field of the same name. The Include
    /// flags are plain bools, so an omitted flag reads as false, while Active is nullable and adds
    /// no condition when null.
    /// </summary>
    [Route("/schedules/date", "GET")]
    public class DateScheduleQuery : QueryDb<EvnoTro.API.ServiceModel.Db.DateSchedule, DateScheduleQueryResponse>
    {
        [ApiMember(Description = "Enter the company you want to see news for, if blank and you are an admin, your company id will be used", ParameterType = "query")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "Enter the From Date you want to see news from, only allowed if admin", ParameterType = "query", DataType = "dateTime", IsRequired = false)]
        public virtual DateTime? ValidFrom { get; set; }

        [ApiMember(Description = "Enter the To Date you want to see news to, only allowed if admin", ParameterType = "query", DataType = "dateTime", IsRequired = false)]
        public virtual DateTime? ValidTo { get; set; }

        [ApiMember(Description = "If you want to include the connected dates for the schedule", ParameterType = "query", DataType = "bool", IsRequired = false)]
        public virtual bool IncludeScheduleDates { get; set; }

        [ApiMember(Description = "If you want to include the connected resources for the schedule", ParameterType = "query", DataType = "bool", IsRequired = false)]
        public virtual bool IncludeConnectedResources { get; set; }

        [ApiMember(Description = "If you want to include the connected services for the schedule", ParameterType = "query", DataType = "bool", IsRequired = false)]
        public virtual bool IncludeConnectedServices { get; set; }

        [ApiMember(Description = "Use this parameter if you want to only show active news", DataType = "boolean", IsRequired = false)]
        public virtual bool? Active { get; set; }

    }

    public class DateScheduleQueryResponse
    {
        /// <summary>
        /// Creating the three lists up front means a response that nobody fills still serializes
        /// them as empty arrays rather than nulls.
        /// </summary>
        public DateScheduleQueryResponse()
        {
            ScheduleDates = new List<DateScheduleDateResponse>();
            Resources = new List<Dtos.ScheduleResources>();
            Services = new List<Dtos.ScheduleServices>();
        }
        [ApiMember(Description = "The schedule id")]
        public virtual int Id { get; set; }
        [ApiMember(Description = "Name of the schedule")]
        public virtual string Name { get; set; }
        [ApiMember(Description = "Description of the schedule")]
        public virtual string Description { get; set; }

        [ApiMember(Description = "If the schedule is active or not")]
        public virtual bool Active { get; set; }

        /// <summary>
        /// Nullable, so it stays null unless something sets it, which clients must tell apart from
        /// false.
        /// </summary>
        [ApiMember(Description = "If the schedule is only connected to some specific resources. Note: You must have IncludeResources property to see this.", IsRequired = true)]
        public virtual bool? IsResourceSpecific { get; set; }
        /// <summary>
        /// Each entry is one From–To span belonging to this schedule.
        /// </summary>
        [ApiMember(Description = "Schedule dates")]
        public virtual List<DateScheduleDateResponse> ScheduleDates { get; set; }

        [ApiMember(Description = "The resources that is connected to the schedule")]
        public virtual List<Dtos.ScheduleResources> Resources { get; set; }

        [ApiMember(Description = "The services that is connected to the schedule")]
        public virtual List<Dtos.ScheduleServices> Services { get; set; }

        /// <summary>
        /// UpdatedDate and CreatedDate are non-nullable DateTime, so an unset value shows up as
        /// DateTime.MinValue rather than null.
        /// </summary>
        [ApiMember(Description = "The timestamp when the schedule was updated", IsRequired = true)]
        public virtual DateTime UpdatedDate { get; set; }
        [ApiMember(Description = "The timestamp when the schedule was created", IsRequired = true)]
        public virtual DateTime CreatedDate { get; set; }


        /// <summary>
        /// ServiceStack fills a property with this name and type with the error code, message and
        /// field errors when the request fails, so clients should look here for failure details.
        /// </summary>
        public virtual ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// One dated span of a schedule; it carries its own ResponseStatus in the same form as its
    /// parent response.
    /// </summary>
    public class DateScheduleDateResponse
    {
        public virtual int Id { get; set; }
        public virtual DateTime From { get; set; }
        public virtual DateTime To { get; set; }
        public virtual ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Describes a dashboard message shown between VisibleFrom and VisibleTo. SupportCaseId is null
    /// when the message is not tied to a support case, and MessageType nests the type details as a
    /// DasboardMessageTypeResponse object.
    /// </summary>
    public class DashboardMessageQueryResponse
    {
        [ApiMember(Description = "The message id")]
        public virtual int Id { get; set; }
        [ApiMember(Description = "The message title.")]
        public virtual string Title { get; set; }
        [ApiMember(Description = "The message body.")]
        public virtual string Body { get; set; }
        [ApiMember(Description = "If the message is important.")]
        public virtual bool Important { get; set; }

        [ApiMember(Description = "If the message visible from date.")]
        public virtual DateTime VisibleFrom { get; set; }
        [ApiMember(Description = "If the message visible to date.")]
        public virtual DateTime VisibleTo { get; set; }

        [ApiMember(Description = "If the message created date.")]

        public virtual DateTime Created { get; set; }

        [ApiMember(Description = "If the message type id.")]
        public virtual int MessageTypeId { get; set; }

        [ApiMember(Description = "If the message is connected to a support case.")]
        public virtual int? SupportCaseId { get; set; }


        [ApiMember(Description = "If the message type information.")]
        public virtual DasboardMessageTypeResponse MessageType { get; set; }
    }

    /// <summary>
    /// Holds two separate integer ids for one weekday side by side with its text name; nothing here
    /// converts between the two numberings, so callers must pick the one their code expects.
    /// </summary>
    public class DayOfWeekDto {
        public virtual int DayOfWeekId { get; set; }
        public virtual int DotNetDayOfWeekId { get; set; }
        public virtual string DayOfWeek { get; set; }
    }
}
