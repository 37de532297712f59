using System;
using System.Collections.Generic;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// POST /services creates a bookable service. Duration, PauseAfterBooking and MaxPaymentTime
    /// are in minutes. The book and unbook cutoffs are each split into day, hour and minute
    /// members. ScheduleTypeId is required and picks the schedule kind: 1 for recurring, 2 for date
    /// schedules. TotalSpots is the number of spots per timeslot, and LockSpotsToBooking only
    /// matters when TotalSpots is above 1. MaxNumberOfSpotsPerBooking caps the spots one booking
    /// can take. MinNumberOfResourcesToBook and MaxNumberOfResourcesToBook bound how many resources
    /// a booking gets when resource types are linked.
    /// </summary>
    [Route("/services", "POST")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class CreateService : ICompany
    {
        /// <summary>
        /// Schedules is not set here, so it stays null unless the client sends it, and code that
        /// reads it must allow for null.
        /// </summary>
        public CreateService()
        {
            // ResourceTypes links resource types to the service by id and display order.
            this.ResourceTypes = new List<AddResourceTypeService>();
            // CustomFields carries an id and a value for each custom field added to the service.
            this.CustomFields = new List<AddCustomField>();
        }

        /// <summary>
        /// The company id
        /// </summary>
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// Name of the service
        /// </summary>
        [ApiMember(Description = "The service name")]
        public virtual string Name { get; set; }

        /// <summary>
        /// Description of the service
        /// </summary>
        [ApiMember(Description = "The service description")]
        public virtual string Description { get; set; }

        /// <summary>
        /// Group of the service
        /// </summary>
        [ApiMember(Description = "The service group")]
        public virtual string Group { get; set; }

        /// <summary>
        /// If the service should be published or not
        /// </summary>
        [ApiMember(Description = "If service is active or not")]
        public virtual bool Active { get; set; }

        /// <summary>
        /// Pause after a booking on this service
        /// </summary>
        [ApiMember(Description = "Pause after each booking on this service in minutes")]
        public virtual int PauseAfterBooking { get; set; }

        /// <summary>
        /// Days where unbook should not be allowed
        /// </summary>
        [ApiMember(Description = "Last time to unbook service in days")]
        public virtual int UnbookBeforeDays { get; set; }

        /// <summary>
        /// Hours where unbook should not be allowed
        /// </summary>
        [ApiMember(Description = "Last time to unbook service in hours")]
        public virtual int UnbookBeforeHours { get; set; }

        /// <summary>
        /// Minutes where unbook should not be allowed
        /// </summary>
        [ApiMember(Description = "Last time to unbook service in minutes")]
        public virtual int UnbookBeforeMinutes { get; set; }

        /// <summary>
        /// Days where new bookings should not be allowed
        /// </summary>
        [ApiMember(Description = "Last time to book service in days")]
        public virtual int BookBeforeDays { get; set; }

        /// <summary>
        /// Hours where new bookings should not be allowed
        /// </summary>
        [ApiMember(Description = "Last time to book service in hours")]
        public virtual int BookBeforeHours { get; set; }

        /// <summary>
        /// Minutes where new bookings should not be allowed
        /// </summary>
        [ApiMember(Description = "Last time to book service in minutes")]
        public virtual int BookBeforeMinutes { get; set; }

        /// <summary>
        /// Service duration in minutes
        /// </summary>
        [ApiMember(Description = "The duration of the service")]
        public virtual int Duration { get; set; }

        /// <summary>
        /// If the person that makes the booking should pay for the reservation or the service itself
        /// </summary>
        [ApiMember(Description = "The duration of the service")]
        public virtual bool ShouldPayReservationCost { get; set; }

        /// <summary>
        /// If the person that makes the booking should pay for the reservation or the service itself
        /// </summary>
        [ApiMember(Description = "Setting if the service must be payed with full cost")]
        public virtual bool ShouldPayFullCost { get; set; }

        /// <summary>
        /// Number of spots made available to book on each schedule timeslot that is part of this service.
        /// </summary>
        [ApiMember(Description = "The number of spots on the service")]
        public virtual int TotalSpots { get; set; }

        /// <summary>
        /// If number of spots is greater than 1, setting to lock the remaning spots to be booked by other customers.
        /// </summary>
        [ApiMember(Description = "If this setting is turned on the remaining spots (if Totalspots > 1) is locked from be booked by another customer.")]
        public virtual bool LockSpotsToBooking { get; set; }

        /// <summary>
        /// Maximum number of spots possible to select per booking.
        /// </summary>
        [ApiMember(Description = "Maximum number of spots that could selected when creating a booking on the service")]
        public virtual int MaxNumberOfSpotsPerBooking { get; set; }

        /// <summary>
        /// If resource groups are linked to this service, how many resources from each group that should get assigned to the timeslot to book.
        /// </summary>
        [ApiMember(Description = "Minimum number of resources that could selected when creating a booking on the service")]
        public virtual int MinNumberOfResourcesToBook { get; set; }

        /// <summary>
        /// If resource groups are linked to this service, the maximum number of resources that can be selected to be assigned for the timeslot to book.
        /// </summary>
        [ApiMember(Description = "Maximum number of resources that could selected when creating a booking on the service")]
        public virtual int MaxNumberOfResourcesToBook { get; set; }

        /// <summary>
        /// The sortorder of the service.
        /// </summary>
        [ApiMember(Description = "SortOrder")]
        public virtual int? SortOrder { get; set; }

        /// <summary>
        /// Determines if the service should be hidden from non-admins.
        /// </summary>
        [ApiMember(Description = "If the service only is bookable by admins")]
        public virtual bool OnlyVisibleByAdmin { get; set; }

        /// <summary>
        /// Determines if the service supports payment through payson
        /// </summary>
        [ApiMember(Description = "If payson payment should be enabled on the service")]
        public virtual bool IsPaymentEnabled { get; set; }

        /// <summary>
        /// Determines the time the customer has to pay payment before the payment is automaticlaly removed and booking unbooked.
        /// </summary>
        [ApiMember(Description = "Maximum numbers of minutes the booking payment must be completed before automatically umbooked")]
        public virtual int MaxPaymentTime { get; set; }

        /// <summary>
        /// Image url of the service
        /// </summary>
        [ApiMember(Description = "The service image")]
        public virtual Uri ImageUrl { get; set; }

        /// <summary>
        /// What type of schedule should be attached to this service
        /// </summary>
        [ApiMember(Description = "What type of schedule is connected to the service.  RecurringSchedule = 1, DateSchedule = 2", IsRequired = true)]
        public virtual int ScheduleTypeId { get; set; }

        /// <summary>
        /// Link resourcetype by id and displayorder to this service.
        /// </summary>
        [ApiMember(Description = "The resourcetypes to be added")]
        public virtual List<AddResourceTypeService> ResourceTypes { get; set; }

        /// <summary>
        /// Link Schedule by id and displayorder to this service.
        /// </summary>
        [ApiMember(Description = "The schedules to be added")]
        public virtual AddSchedulesToService Schedules { get; set; }

        /// <summary>
        /// Custom Field Data
        /// </summary>
        [ApiMember(Description = "If Custom Fields are added to the service, here you will send the id and the value for each custom field to be added")]
        public virtual List<AddCustomField> CustomFields { get; set; }
    }
}
