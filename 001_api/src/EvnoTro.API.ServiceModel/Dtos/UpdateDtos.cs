/*
 * Defines the request and response shapes for the API's update endpoints, built on ServiceStack.
 * Each request class is bound by a Route attribute to an HTTP PUT path, and placeholders such as
 * {id} or {companyid} fill the property of the same name, ignoring case, while the body supplies
 * the rest. ApiMember and ApiResponse attributes describe the endpoints for ServiceStack's
 * metadata and API documentation pages. Most requests implement ICompany and carry a nullable
 * CompanyId that, per the member descriptions, falls back to the caller's company when left empty.
 * The types hold no logic and share no state, and classes with list members create those lists in
 * their constructors.
 */
namespace EvnoTro.API.ServiceModel.Dtos
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Runtime.Serialization;
    using ServiceStack;
    using ServiceStack.DataAnnotations;
    using ServiceModel.Interfaces;

    /// <summary>
    /// Update existing booking printout configuration
    /// </summary>
    [Route("/reports/booking/printout/{id}", "PUT")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    public class UpdateBookingPrintout : ICompany
    {
        /// <summary>
        /// UpdateBookingPrintout (PUT /reports/booking/printout/{id}) carries the text of one
        /// booking printout: a name, left, middle and right header cells, one body cell, and left,
        /// middle and right footer cells. The route segment fills Id. CompanyId is documented as a
        /// query parameter and is nullable, so it may be left out for the fallback to the caller's
        /// company to apply.
        /// </summary>
        [ApiMember(Description = "Enter the company you want to see add a token for, if blank and you are an admin, your company id will be used", ParameterType = "query")]
        public virtual Guid? CompanyId { get; set; }
        /// <summary>
        /// Report id
        /// </summary>
        /// <example>1</example>
        [ApiMember(Description = "Report id", ParameterType = "path", IsRequired = true)]
        public virtual int Id { get; set; }

        /// <summary>
        /// Report Name
        /// </summary>
        /// <example>Report</example>
        [ApiMember(Description = "Report Name", IsRequired = true)]
        public virtual string Name { get; set; }

        /// <summary>
        /// Report header left cell content
        /// </summary>
        /// <example>Left header</example>
        [ApiMember(Description = "Report header left cell content", IsRequired = true)]
        public virtual string HeaderLeftCell { get; set; }

        /// <summary>
        /// Report header middle cell content
        /// </summary>
        /// <example>Middle header</example>
        [ApiMember(Description = "Report header middle cell content", IsRequired = true)]
        public virtual string HeaderMiddleCell { get; set; }


        /// <summary>
        /// Report header right cell content 
        /// </summary>
        /// <example>Right header</example>
        [ApiMember(Description = "Report header right cell content", IsRequired = true)]
        public virtual string HeaderRightCell { get; set; }


        /// <summary>
        /// Report body cell content
        /// </summary>
        /// <example>Booking id: 0</example>
        [ApiMember(Description = "Report body cell content", IsRequired = true)]
        public virtual string BodyCell { get; set; }

        /// <summary>
        /// Report footer left cell content
        /// </summary>
        /// <example>Left footer</example>
        [ApiMember(Description = "Report footer left cell content", IsRequired = true)]
        public virtual string FooterLeftCell { get; set; }
        /// <summary>
        /// Report footer middle cell content
        /// </summary>
        /// <example>Middle footer</example>
        [ApiMember(Description = "Report footer middle cell content", IsRequired = true)]
        public virtual string FooterMiddleCell { get; set; }

        /// <summary>
        /// Report footer right cell content
        /// </summary>
        /// <example>Right footer</example>
        [ApiMember(Description = "Report footer right cell content", IsRequired = true)]
        public virtual string FooterRightCell { get; set; }

    }

    /// <summary>
    /// UpdateCompany edits a company's profile, and the {companyid} route segment binds to
    /// CompanyId, so the company is named in the path rather than in the query. Every member is a
    /// reference type or a nullable value, so a body may leave out any of them and each then stays
    /// null.
    /// </summary>
    [Route("/companies/{companyid}", "PUT")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    public class UpdateCompany : ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// OrganisationNumber stays text, so formatting such as hyphens or leading zeros is kept as
        /// sent.
        /// </summary>
        public virtual string Name { get; set; }

        public virtual string OrganisationNumber { get; set; }

        /// <summary>
        /// Only the values 1 and 2 are described. The nullable int itself accepts any integer or
        /// none, so a range check is not made by this class.
        /// </summary>
        [ApiMember(Description = "What type of company. If it's used for personal use or as a company. 1 = Company use, 2 = Personal use", DataType = "int")]
        public virtual int? TypeId { get; set; }

        /// <summary>
        /// OpeningHours and Details are free text and are not parsed into times or structured data
        /// here.
        /// </summary>
        public virtual string OpeningHours { get; set; }

        public virtual string Details { get; set; }

        /// <summary>
        /// CategoryId is a nullable number, and the valid categories are not listed in this class.
        /// </summary>
        public virtual int? CategoryId { get; set; }

        /// <summary>
        /// LogoType is typed as Uri, while every other address and contact field of this class is a
        /// string.
        /// </summary>
        public virtual Uri LogoType { get; set; }

        /// <summary>
        /// The address is split into two street lines, zip code, city and country id, each of them
        /// optional.
        /// </summary>
        public virtual string Street1 { get; set; }

        public virtual string Street2 { get; set; }

        public virtual string ZipCode { get; set; }

        public virtual string City { get; set; }

        /// <summary>
        /// CountryId is a string, unlike the numeric TypeId and CategoryId.
        /// </summary>
        public virtual string CountryId { get; set; }

        /// <summary>
        /// Longitude and Latitude travel as strings. This class neither parses them as numbers nor
        /// checks their range.
        /// </summary>
        public virtual string Longitude { get; set; }

        public virtual string Latitude { get; set; }

        /// <summary>
        /// Phone, email, fax, homepage and site path are plain strings with no format checks in
        /// this class.
        /// </summary>
        public virtual string Phone { get; set; }

        public virtual string Email { get; set; }

        public virtual string Fax { get; set; }

        public virtual string Homepage { get; set; }

        public virtual string SitePath { get; set; }

    }

    /// <summary>
    /// UpdateCompanyCustomerRelation (PUT /customers/{id}/visible) sets one visibility flag on the
    /// link between a company and a customer. Id comes from the path and Visible from the body. It
    /// does not implement ICompany, and its CompanyId is a non-nullable Guid marked required, so
    /// unlike most requests here it cannot leave the company unset by sending null.
    /// </summary>
    [Route("/customers/{id}/visible", "PUT")]
    [ApiResponse(HttpStatusCode.BadRequest, "Returned if there is a validation error on the input parameters")]
    [ApiResponse(HttpStatusCode.Unauthorized, "Returned if the current user is not allowed to perform the action")]
    public class UpdateCompanyCustomerRelation
    {
        [ApiMember(IsRequired = true)]
        public virtual Guid CompanyId { get; set; }

        /// <summary>
        /// Id is filled from the {id} segment of the route.
        /// </summary>
        [ApiMember(IsRequired = true)]
        public virtual Guid Id { get; set; }

        /// <summary>
        /// Visible is a plain bool, so when the body omits it the property keeps false, and an
        /// absent flag reads the same as an explicit false.
        /// </summary>
        [ApiMember(IsRequired = true)]
        public virtual bool Visible { get; set; }
    }

    /// <summary>
    /// UpdateCompanyUser (PUT /administrators/{id}) edits an administrator's record. It carries
    /// name, phone and email strings, optional resource and worker ids, and a list of role entries.
    /// </summary>
    [Route("/administrators/{id}", "PUT")]
    [ApiResponse(HttpStatusCode.BadRequest, "Returned if there is a validation error on the input parameters")]
    [ApiResponse(HttpStatusCode.Unauthorized, "Returned if the current user is not allowed to perform the action")]
    public class UpdateCompanyUser : ICompany
    {
        /// <summary>
        /// The constructor gives Roles an empty list, so a request built in code can add roles
        /// straight away without a null check.
        /// </summary>
        public UpdateCompanyUser()
        {
            Roles = new List<AddCompanyUserRolesResponse>();
        }

        /// <summary>
        /// CompanyId and Id together locate the administrator. Id is a required, non-nullable Guid,
        /// while CompanyId may be left null.
        /// </summary>
        [ApiMember(Description = "Enter the company and id for the application user, if blank company id and you are an admin, your company id will be used.", ParameterType = "query")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// User Id
        /// </summary>
        /// <example>00000000-0000-0000-0000-000000000000</example>
        [ApiMember(Description = "Enter the user id for the administrator.", ParameterType = "query", IsRequired = true)]
        public virtual Guid Id { get; set; }

        /// <summary>
        /// Name, phone and email are plain strings, and this class checks neither their length nor
        /// their format.
        /// </summary>
        [ApiMember()]
        public virtual string Firstname { get; set; }

        [ApiMember()]
        public virtual string Lastname { get; set; }

        [ApiMember()]
        public virtual string Phone { get; set; }

        [ApiMember()]
        public virtual string Email { get; set; }

        /// <summary>
        /// ResourceId and WorkerId are nullable, so leaving them out is distinct from sending 0.
        /// </summary>
        [ApiMember()]
        public virtual int? ResourceId { get; set; }

        /// <summary>
        /// Roles uses AddCompanyUserRolesResponse as its element type, so each entry has the shape
        /// of that type.
        /// </summary>
        [ApiMember]
        public virtual List<AddCompanyUserRolesResponse> Roles { get; set; }

        [ApiMember()]
        public virtual int? WorkerId { get; set; }
    }

    /// <summary>
    /// UpdateCustomer (PUT /customers/{id}) edits a customer's names, pin code, phone, email and
    /// custom field values. Through IReturn&lt;UpdateCustomerResponse&gt; it names its reply type,
    /// which lets ServiceStack's typed clients deserialize the reply without the caller stating the
    /// type. It does not implement ICompany, though it still carries a nullable CompanyId.
    /// </summary>
    [Route("/customers/{id}", "PUT")]
    [ApiResponse(HttpStatusCode.BadRequest, "Returned if there is a validation error on the input parameters")]
    [ApiResponse(HttpStatusCode.Unauthorized, "Returned if the current user is not allowed to perform the action")]
    public class UpdateCustomer : IReturn<UpdateCustomerResponse>
    {
        /// <summary>
        /// The constructor starts CustomFields as an empty list, so a newly built request sends no
        /// custom field values rather than a null list.
        /// </summary>
        public UpdateCustomer()
        {
            CustomFields = new List<AddCustomField>();
        }

        /// <summary>
        /// Get the customers of a company, only valid to use if you are of role Administrator
        /// </summary>
        /// <example>34a8e521-6e88-4af6-840b-ab9500d876ba</example>
        [ApiMember(Description = "Enter the company and id for the customer, if blank company id and you are an admin, your company id will be used.", ParameterType = "query")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// The contact strings are not checked here, and any of them may be null.
        /// </summary>
        public virtual string Firstname { get; set; }

        public virtual string Lastname { get; set; }
        /// <summary>
        /// PinCode is a string, so a code such as 0123 keeps its leading zero, which a numeric type
        /// would drop to 123.
        /// </summary>
        public virtual string PinCode { get; set; }

        public virtual string Phone { get; set; }

        public virtual string Email { get; set; }

        /// <summary>
        /// Id of the customer you want to update
        /// </summary>
        [ApiMember(Description = "customer id", ParameterType = "query", IsRequired = true)]
        [ApiMember(IsRequired = true)]
        public virtual Guid Id { get; set; }

        /// <summary>
        /// Per the description, each AddCustomField entry pairs a custom field id with the value to
        /// store for it. An empty list carries no custom field changes.
        /// </summary>
        [ApiMember(Description = "If Custom Fields are added to the customer, here you will send the id and the value for each custom field to be updated")]
        public virtual List<AddCustomField> CustomFields { get; set; }
    }

    /// <summary>
    /// UpdateCustomerProfile has no Route, ApiMember or interface, so its own attributes bind it to
    /// no PUT path. It carries the four contact fields that UpdateCustomer also has, without ids,
    /// pin code or custom fields.
    /// </summary>
    public class UpdateCustomerProfile
    {
        public virtual string Firstname { get; set; }

        public virtual string Lastname { get; set; }

        public virtual string Phone { get; set; }

        public virtual string Email { get; set; }
    }

    /// <summary>
    /// UpdateCustomerResponse is the reply type named by UpdateCustomer's IReturn. Its ids and
    /// CreatedDate are nullable, so a reply can leave them out. ResponseStatus is typed as object
    /// rather than as a specific status class.
    /// </summary>
    public class UpdateCustomerResponse
    {
        public virtual object ResponseStatus { get; set; }

        /// <summary>
        /// FacebookUserName and ImageUrl appear only in this reply and are not members of the
        /// UpdateCustomer request.
        /// </summary>
        public virtual string FacebookUserName { get; set; }

        public virtual string ImageUrl { get; set; }

        public virtual Guid? Id { get; set; }

        /// <summary>
        /// The reply holds both Id and UserId as separate nullable Guids, and either may be absent.
        /// </summary>
        public virtual Guid? UserId { get; set; }

        public virtual Guid? CompanyId { get; set; }

        public virtual string Email { get; set; }

        public virtual string Firstname { get; set; }

        public virtual string Lastname { get; set; }

        public virtual string Phone { get; set; }

        public virtual DateTime? CreatedDate { get; set; }
    }

    /// <summary>
    /// UpdateCustomField (PUT /customfields/{id}) redefines one custom field: labels, icon, width,
    /// data type, default value, mandatory and regular-expression rules, visibility, dropdown
    /// values and linked services. FieldId, IconId, Width and MaxLength are plain ints, so each is
    /// 0 when the body omits it. The nullable bools let a caller leave a flag out.
    /// </summary>
    [Route("/customfields/{id}", "PUT")]
    [ApiResponse(HttpStatusCode.BadRequest, "Returned if there is a validation error on the input parameters")]
    [ApiResponse(HttpStatusCode.Unauthorized, "Returned if the current user is not allowed to perform the action")]
    public class UpdateCustomField : ICompany
    {
        /// <summary>
        /// Values and Services start as empty lists, so a newly built request has no dropdown
        /// values and no service links rather than null collections.
        /// </summary>
        public UpdateCustomField()
        {
            Values = new List<CustomFieldGroupValue>();
            Services = new List<CustomFieldServices>();
        }

        /// <summary>
        /// Customfield id to update
        /// </summary>
        /// <example>1</example>
        [ApiMember(Description = "Custom field id")]
        public virtual int Id { get; set; }
        /// <summary>
        /// If you are logged in as an administrator, you can send the object to another company or use null to save your own company 
        /// GET /companies for all companies. Use CompanyId to retreive what admins a company has. 
        /// For companyId use the following after selecting a company:
        /// GET /companies/{companyId}	For getting a full list of all admins belonging to that company. 
        /// GET /companies/{companyId}/{GUID}	For getting more detailed information on a special admin owned by the specified company
        /// </summary>
        /// <example>34a8e521-6e88-4af6-840b-ab9500d876ba</example>
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// GroupId is nullable, so a field may be sent without a group. FieldId below is a plain
        /// int and cannot be omitted that way.
        /// </summary>
        [ApiMember(Description = "Group id")]
        public virtual int? GroupId { get; set; }

        [ApiMember(Description = "Field id")]
        public virtual int FieldId { get; set; }

        [ApiMember(Description = "Configuration name. Example: 'Number of persons'.", IsRequired = true)]
        public virtual string Name { get; set; }

        [ApiMember(Description = "Custom field description. Example: 'For how many persons is this booking?'", IsRequired = true)]
        public virtual string Description { get; set; }

        /// <summary>
        /// IconId picks an icon by number from the list in its description, for example 13 for the
        /// star. As an int it accepts any value, including numbers outside that list.
        /// </summary>
        [ApiMember(Description = "Custom field icon id. Example: '1   House,2   Calendar,3   Building,4   Cart,5   Find,6   Blue flag,7   Green flag,8   Information,9   Lightning,10  Page edit,11  Pencil,12  Link,13  Star,14  User,15  Tick,16  Wrench,17  Clock'", IsRequired = true)]
        public virtual int IconId { get; set; }

        [ApiMember(Description = "Field width. Example: 20")]
        public virtual int Width { get; set; }

        /// <summary>
        /// Datatype is free text. Its description names TextBox and DropDown as the valid values,
        /// but the string type does not restrict it to those.
        /// </summary>
        [ApiMember(Description = "Data field of custom field. Valid values are: TextBox, DropDown Example: 'TextBox'")]
        public virtual string Datatype { get; set; }

        [ApiMember(Description = "Default value of the field. Example: '3'")]
        public virtual string DefaultValue { get; set; }

        /// <summary>
        /// IsMandatory works with MandatoryErrorMessage, which holds the text shown when a required
        /// field is left empty.
        /// </summary>
        [ApiMember(Description = "Determines if the field is required to have a value or not. Default is false")]
        public virtual bool? IsMandatory { get; set; }

        [ApiMember(Description = "Error message shown to the user if the field data is required but not entered")]
        public virtual string MandatoryErrorMessage { get; set; }

        /// <summary>
        /// MaxLength is a plain int, so a body that omits it leaves the property at 0.
        /// </summary>
        [ApiMember(Description = "Max lenght of the field. Default is 500", IsRequired = true)]
        public virtual int MaxLength { get; set; }

        [ApiMember(Description = "If the field should have multiple lines. Defualt is false")]
        public virtual bool? MultipleLineText { get; set; }

        /// <summary>
        /// RegExId refers to a regular expression by number rather than holding the pattern itself.
        /// RegExErrorMessage is the text shown when that check fails.
        /// </summary>
        [ApiMember(Description = "Regular expression used for validation of the field")]
        public virtual int? RegExId { get; set; }

        [ApiMember(Description = "Error message shown if the regular expression validation failed")]
        public virtual string RegExErrorMessage { get; set; }

        /// <summary>
        /// IsPublic and IsHidden are nullable, so null leaves each flag unstated rather than
        /// asserting false.
        /// </summary>
        [ApiMember(Description = "If the field is visible to the customer. Default is true")]
        public virtual bool? IsPublic { get; set; }

        [ApiMember(Description = "If the field should be hidden in lists. Default is false")]
        public virtual bool? IsHidden { get; set; }

        /// <summary>
        /// Per the description, Values matters when Datatype is DropDown, where it supplies the
        /// options to choose from.
        /// </summary>
        [ApiMember(Description = "The values to select from if Datatype is DropDown for this custom field")]
        public virtual List<CustomFieldGroupValue> Values { get; set; }

        [ApiMember(Description = "The services that is connected to the schedule. If null it will be connected to all services.")]
        public virtual List<CustomFieldServices> Services { get; set; }
    }

    /// <summary>
    /// UpdateDateSchedule (PUT /schedules/date/{id}) carries a new definition of a date-based
    /// schedule. It holds a name, description and active flag, how many days ahead the schedule
    /// stays valid, its time slots, and the resources and services it is tied to.
    /// </summary>
    [Route("/schedules/date/{id}", "PUT")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    public class UpdateDateSchedule : ICompany
    {
        /// <summary>
        /// The constructor creates all three lists empty, so ScheduleDates, Resources and Services
        /// are never null on a newly built request.
        /// </summary>
        public UpdateDateSchedule()
        {
            ScheduleDates = new List<AddDateScheduleDate>();
            Resources = new List<AddScheduleResource>();
            Services = new List<AddScheduleService>();
        }

        [ApiMember(Description = "Id of the schedule to update", ParameterType = "path", IsRequired = true)]
        public virtual int Id { get; set; }

        /// <summary>
        /// If you are logged in as an administrator, you can send the object to another company or use null to save your own company 
        /// GET /companies for all companies. Use CompanyId to retreive what admins a company has. 
        /// For companyId use the following after selecting a company:
        /// GET /companies/{companyId}	For getting a full list of all admins belonging to that company. 
        /// GET /companies/{companyId}/{GUID}	For getting more detailed information on a special admin owned by the specified company
        /// </summary>
        /// <example>22be4bac-93c0-45f0-84e6-a874017c5cbc</example>
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "The schedule name")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "The schedule description")]
        public virtual string Description { get; set; }

        /// <summary>
        /// Active is a plain bool, so a body that omits it arrives as false, the same as explicitly
        /// sending false.
        /// </summary>
        [ApiMember(Description = "If schedule is active or not")]
        public virtual bool Active { get; set; }

        /// <summary>
        /// NumberOfScheduleDays counts days forward from today's date. For example, 30 keeps the
        /// schedule valid for the next 30 days.
        /// </summary>
        [ApiMember(Description = "The number of days the schedule is valid from todays date", IsRequired = true)]
        public virtual int NumberOfScheduleDays { get; set; }

        [ApiMember(Description = "The dates for the schedule. This is the actual timeslots.")]
        public virtual List<AddDateScheduleDate> ScheduleDates { get; set; }

        /// <summary>
        /// Per the description, an empty Resources list means every resource uses the schedule, so
        /// the empty list set by the constructor is a meaningful value and not a missing one.
        /// </summary>
        [ApiMember(Description = "If the schedule is only connected to some resources, add them here. If empty, it will be used by all resources.")]
        public virtual List<AddScheduleResource> Resources { get; set; }

        [ApiMember(Description = "Set what services the schedule should be connected to.")]
        public virtual List<AddScheduleService> Services { get; set; }
    }

    /// <summary>
    /// UpdateHomepageImage (PUT /homepage/images/{id}) changes the title, description and URL of
    /// one homepage image, with Id taken from the path. Besides the unauthorized response, it
    /// documents a forbidden response for callers whose privileges are too low.
    /// </summary>
    [Route("/homepage/images/{id}", "PUT")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    [ApiResponse(HttpStatusCode.Forbidden, "You have too low privilegies to call this service")]
    public class UpdateHomepageImage : ICompany
    {
        [ApiMember(Description = "Enter the company id, if blank company id and you are an admin, your company id will be used.", IsRequired = true)]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "The homepage image id.", ParameterType = "path", IsRequired = true)]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The image title.")]
        public virtual string Title { get; set; }

        [ApiMember(Description = "The image description.")]
        public virtual string Description { get; set; }

        /// <summary>
        /// ImageUrl is typed as Uri, while Title and Description are strings.
        /// </summary>
        [ApiMember(Description = "The image url.")]
        public virtual Uri ImageUrl { get; set; }
    }

    /// <summary>
    /// UpdateHomepageMenu (PUT /homepage/menu) targets a company's menu as a whole, so its route
    /// has no id. Each of the seven menu items (home, services, book time, about us, contact us, my
    /// bookings and calendar) has a text string and a nullable hidden flag.
    /// </summary>
    [Route("/homepage/menu", "PUT")]
    public class UpdateHomepageMenu : ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "The text for home menu item")]
        public virtual string HomeText { get; set; }

        /// <summary>
        /// A null hidden flag differs from false: false states that the item is shown, while null
        /// leaves the flag unstated.
        /// </summary>
        [ApiMember(Description = "If the home menu item should be hidden")]
        public virtual bool? HomeHidden { get; set; }

        [ApiMember(Description = "The text for services menu item")]
        public virtual string ServicesText { get; set; }

        [ApiMember(Description = "If the services menu item should be hidden")]
        public virtual bool? ServicesHidden { get; set; }

        [ApiMember(Description = "The text for book time menu item")]
        public virtual string BookTimeText { get; set; }

        [ApiMember(Description = "If the book time menu item should be hidden")]
        public virtual bool? BookTimeHidden { get; set; }

        [ApiMember(Description = "The text for about us menu item")]
        public virtual string AboutUsText { get; set; }

        [ApiMember(Description = "If the about us menu item should be hidden")]
        public virtual bool? AboutUsHidden { get; set; }

        [ApiMember(Description = "The text for contact us menu item")]
        public virtual string ContactUsText { get; set; }

        [ApiMember(Description = "If the contact us menu item should be hidden")]
        public virtual bool? ContactUsHidden { get; set; }

        [ApiMember(Description = "The text for my bookings menu item")]
        public virtual string MyBookingsText { get; set; }

        [ApiMember(Description = "If the my bookings menu item should be hidden")]
        public virtual bool? MyBookingsHidden { get; set; }

        [ApiMember(Description = "The text for calender menu item")]
        public virtual string CalendarText { get; set; }

        [ApiMember(Description = "If the calendar menu item should be hidden")]
        public virtual bool? CalendarHidden { get; set; }
    }

    /// <summary>
    /// UpdateHomepageSchedulerSettings (PUT /homepage/scheduler/settings) configures a company's
    /// homepage scheduler. It sets whether the scheduler is active, which view and slot length to
    /// use, the start and end times, whether time exceptions show, whether booking is allowed, and
    /// which resources, services and fields appear.
    /// </summary>
    [Route("/homepage/scheduler/settings", "PUT")]
    public class UpdateHomepageSchedulerSettings : ICompany
    {
        /// <summary>
        /// The constructor creates the resource, service and field lists empty, so none of the
        /// three starts as null.
        /// </summary>
        public UpdateHomepageSchedulerSettings()
        {
            Resources = new List<HomepageSchedulerResource>();
            Services = new List<HomepageSchedulerService>();
            Fields = new List<HomepageScheduleField>();
        }

        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "If the user schedule is activated.")]
        public virtual bool? Active { get; set; }

        [ApiMember(Description = "If the user schedule views id.")]
        public virtual int? ScheduleViewId { get; set; }

        /// <summary>
        /// ScheduleTimeSlotMinutes is a count of minutes. For example, 15 splits each hour into
        /// four slots.
        /// </summary>
        [ApiMember(Description = "If the user schedule time slots in minutes.")]
        public virtual int? ScheduleTimeSlotMinutes { get; set; }

        /// <summary>
        /// StartTime and EndTime are TimeSpan values such as 08:00:00 and 17:00:00. This class does
        /// not check that StartTime is earlier than EndTime.
        /// </summary>
        [ApiMember(Description = "If the user schedule time start time.")]
        public virtual TimeSpan? StartTime { get; set; }

        [ApiMember(Description = "If the user schedule time end time.")]
        public virtual TimeSpan? EndTime { get; set; }

        [ApiMember(Description = "If the user schedule should contain time exceptions.")]
        public virtual bool? ShowTimeExceptions { get; set; }

        /// <summary>
        /// EnableBooking is separate from Active, so a scheduler can be shown while booking stays
        /// off.
        /// </summary>
        [ApiMember(Description = "If allow booking in the scheduler.")]
        public virtual bool? EnableBooking { get; set; }

        [ApiMember(Description = "What resources you want to be shown in scheduler.")]
        public virtual List<HomepageSchedulerResource> Resources { get; set; }

        [ApiMember(Description = "What services you want to be shown in scheduler.")]
        public virtual List<HomepageSchedulerService> Services { get; set; }

        [ApiMember(Description = "What fields you want to be shown in scheduler.")]
        public virtual List<HomepageScheduleField> Fields { get; set; }
    }

    /// <summary>
    /// UpdateHomepageSettings (PUT /homepage/settings) sets a company's homepage heading, the
    /// welcome and about-us page headings and bodies, the start page image and the template id.
    /// Every member is nullable or a reference type, so any of them can be left out.
    /// </summary>
    [Route("/homepage/settings", "PUT")]
    public class UpdateHomepageSettings : ICompany
    {
        [ApiMember(Description = "The company id")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "The text for homepage heading")]
        public virtual string HomepageHeading { get; set; }

        [ApiMember(Description = "The text for homepage startpage heading")]
        public virtual string WelcomePageHeading { get; set; }

        [ApiMember(Description = "The text for homepage startpage body")]
        public virtual string WelcomePageBody { get; set; }

        [ApiMember(Description = "The text for homepage about us page heading")]
        public virtual string AboutUsPageHeading { get; set; }

        [ApiMember(Description = "The text for homepage about us page body")]
        public virtual string AboutUsPageBody { get; set; }

        [ApiMember(Description = "The startpage image url")]
        public virtual Uri ImageUrl { get; set; }

        /// <summary>
        /// HomePageTemplateId selects a template by number and may be null to leave the template
        /// unstated.
        /// </summary>
        [ApiMember(Description = "The template for the homepage")]
        public virtual int? HomePageTemplateId { get; set; }
    }

    /// <summary>
    /// UpdateMessageTemplate (PUT /messages/templates/{id}) edits one message template, with Id
    /// taken from the path. TypeId ties the template to one of the message types listed by GET
    /// /messages/templates/types.
    /// </summary>
    [Route("/messages/templates/{id}", "PUT")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    public class UpdateMessageTemplate : ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "The message template id.", ParameterType = "path", IsRequired = true)]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The message type id. See GET /messages/templates/types ")]
        public virtual int? TypeId { get; set; }

        /// <summary>
        /// Default is nullable. Per the description, true makes this template the one used for its
        /// message type and sets Default to false on that type's other templates, while null leaves
        /// the choice unstated.
        /// </summary>
        [ApiMember(Description = "The message should be default and the one to be used. All other messages for the same message type will be set to Default = false")]
        public virtual bool? Default { get; set; }

        [ApiMember(Description = "The message template name.")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "The message template title.")]
        public virtual string Title { get; set; }

        [ApiMember(Description = "The message template title.")]
        public virtual string Body { get; set; }

        /// <summary>
        /// The meaning of Sender depends on the message type: it is an email address for types with
        /// send method 1, and per the description it cannot be set for SMS types.
        /// </summary>
        [ApiMember(Description = "The message template sender (an email for message types with sendmethod 1, for SMS this cannot be set).")]
        public virtual string Sender { get; set; }
    }

    /// <summary>
    /// UpdateNewsItem (PUT /news/{id}) edits a news entry: its heading, body, optional image URL
    /// and the window during which it is visible. Id comes from the path.
    /// </summary>
    [Route("/news/{id}", "PUT")]
    public class UpdateNewsItem : ICompany
    {
        /// <summary>
        /// If you are logged in as an administrator, you can send the object to another company or use null to save your own company 
        /// GET /companies for all companies. Use CompanyId to retreive what admins a company has. 
        /// For companyId use the following after selecting a company:
        /// GET /companies/{companyId}	For getting a full list of all admins belonging to that company. 
        /// GET /companies/{companyId}/{GUID}	For getting more detailed information on a special admin owned by the specified company
        /// </summary>
        /// <example>34a8e521-6e88-4af6-840b-ab9500d876ba</example>
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "Id of the newsitem to update", ParameterType = "path", IsRequired = true)]
        public virtual int Id { get; set; }

        /// <summary>
        /// The header to display
        /// </summary>
        /// <example>This is a enhancing header, keep it short and excited</example>
        [ApiMember(Description = "The news item header, keep this short and concise", IsRequired = true)]
        public virtual string Heading { get; set; }

        /// <summary>
        /// The news body text to promote the news
        /// </summary>
        /// <example>This is the full body of the news item. It can contain a lot of text depending on what it's about</example>
        [ApiMember(Description = "The news body text", IsRequired = true)]
        public virtual string Body { get; set; }

        /// <summary>
        /// ImageUrl is the only optional member here besides CompanyId. The From and To members
        /// that follow are required, non-nullable DateTime values named VisibleFrom and VisibleTo
        /// by their DataMember attributes. This class does not check that From is earlier than To.
        /// </summary>
        [ApiMember(Description = "Valid url to a image associated with the news")]
        public virtual Uri ImageUrl { get; set; }

        /// <summary>
        /// The timestamp from which the newsitem should be visible from
        /// </summary>
        /// <example>2017-05-31 09:06:40.057</example>
        [ApiMember(Description = "The timestamp from which the newsitem should be visible from", IsRequired = true)]
        [DataMember(Name = "VisibleFrom")]
        public virtual DateTime From { get; set; }

        /// <summary>
        /// The timestamp to which the newsitem should be visible to
        /// </summary>
        /// <example>2017-05-31 09:06:40.057</example>
        [ApiMember(Description = "The timestamp to which the newsitem should be visible to", IsRequired = true)]
        [DataMember(Name = "VisibleTo")]
        public virtual DateTime To { get; set; }
    }

    /// <summary>
    /// UpdateNewsletterTemplate (PUT /newsletter/templates/{id}) edits a newsletter template's
    /// heading, body, image URL, send method and email template, with Id taken from the path.
    /// </summary>
    [Route("/newsletter/templates/{id}", "PUT")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    public class UpdateNewsletterTemplate : ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "The newsletter template id.", ParameterType = "path", IsRequired = true)]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The newsletter template heading.")]
        public virtual string Heading { get; set; }

        [ApiMember(Description = "The newsletter template body.")]
        public virtual string Body { get; set; }

        /// <summary>
        /// Unlike the homepage and news image fields, this ImageUrl is a string rather than a Uri.
        /// </summary>
        [ApiMember(Description = "The newsletter template image url.")]
        public virtual string ImageUrl { get; set; }

        /// <summary>
        /// SendMethodId uses 1 for email and 2 for SMS, and a null value leaves the method
        /// unstated.
        /// </summary>
        [ApiMember(Description = "The newsletter template send method (1=email, 2=sms).")]
        public virtual int? SendMethodId { get; set; }

        /// <summary>
        /// EmailTemplateId is nullable, and its valid ids come from GET /newsletter/emailtemplates.
        /// </summary>
        [ApiMember(Description = "The email template id. Get valid email templates from GET /newsletter/emailtemplates")]
        public virtual int? EmailTemplateId { get; set; }
    }

    /// <summary>
    /// UpdatePaymentSettings (PUT /payment/settings/) holds one company's payment options. These
    /// are an on/off switch, an invoice fee, which of card, invoice and bank payment are allowed,
    /// refund on cancelled bookings, the default option for new bookings, and the provider. Every
    /// member is nullable, so a body can set only some of them.
    /// </summary>
    [Route("/payment/settings/", "PUT")]
    public class UpdatePaymentSettings : ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "The payment is enabled")]
        public virtual bool? Enabled { get; set; }

        /// <summary>
        /// InvoiceFee is a whole number, and the class states no currency or unit for it.
        /// </summary>
        [ApiMember(Description = "If there should be any fee added when customer selected invoice payment method")]
        public virtual int? InvoiceFee { get; set; }

        [ApiMember(Description = "If allow credit card payment")]
        public virtual bool? AllowCreditCardPayment { get; set; }

        [ApiMember(Description = "If allow invoice payment")]
        public virtual bool? AllowInvoicePayment { get; set; }

        [ApiMember(Description = "If allow bank payment")]
        public virtual bool? AllowBankPayment { get; set; }

        [ApiMember(Description = "Automatically refund customer on canceled booking")]
        public virtual bool? RefundOnCancelBooking { get; set; }

        /// <summary>
        /// DefaultPaymentOptionId and PaymentProviderId select an option and a provider by number.
        /// The valid ids are not listed in this class.
        /// </summary>
        [ApiMember(Description = "The default option when admin creates a new booking")]
        public virtual int? DefaultPaymentOptionId { get; set; }

        [ApiMember(Description = "What payment provider to use")]
        public virtual int? PaymentProviderId { get; set; }

    }

    /// <summary>
    /// UpdatePaysonApiSettings (PUT /payment/payson/apisettings/) carries the account details for
    /// the payment provider named in its route. These are a security user id and password, plus the
    /// receiver's email, first name and last name, all as plain strings.
    /// </summary>
    [Route("/payment/payson/apisettings/", "PUT")]
    public class UpdatePaysonApiSettings : ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "The payson security user id")]
        public virtual string SecurityUserId { get; set; }

        [ApiMember(Description = "The payson security user password")]
        public virtual string SecurityPassword { get; set; }

        [ApiMember(Description = "The payson receiver email")]
        public virtual string ReceiverEmail { get; set; }

        [ApiMember(Description = "The payson receiver firstname")]
        public virtual string ReceiverFirstname { get; set; }

        [ApiMember(Description = "The payson receiver lastname")]
        public virtual string ReceiverLastname { get; set; }
    }
}
