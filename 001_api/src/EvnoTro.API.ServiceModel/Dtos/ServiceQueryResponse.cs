/*
 * Describes one service as returned by the services query. It holds basic details, spot and
 * resource limits, the windows for booking and unbooking, the schedule type, and settings for
 * group booking, payment and visibility. It also holds the related custom fields, prices,
 * schedules and resource types that the query's Include flags ask for. The constructor starts
 * every list-valued part empty, while Schedules, GroupBooking and MultipleResource are single
 * objects that stay null until they are set.
 */
using EvnoTro.API.ServiceModel.Enums;
using ServiceStack;
using System;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class ServiceQueryResponse
    {
        /// <summary>
        /// Creates the six lists empty so readers can iterate them without null checks. Schedules
        /// is not created here and can still be null.
        /// </summary>
        public ServiceQueryResponse()
        {
            CustomFields = new List<CustomFieldConfigData>();
            CustomFieldValues = new List<CustomFieldData>();
            BookingCustomFields = new List<CustomFieldConfigData>();
            CustomerCustomFields = new List<CustomFieldConfigData>();
            Prices = new List<ServicePriceResponse>();
            ResourceTypes = new List<ServiceResourceTypeResponse>();
        }

        public virtual int Id { get; set; }
        public virtual string Name { get; set; }
        public virtual string Description { get; set; }
        public virtual Uri ImageUrl { get; set; }

        public virtual int TotalSpots { get; set; }

        /// <summary>
        /// Nullable, so a service can leave this unset. As its own description says, it concerns
        /// only services whose TotalSpots is above 1.
        /// </summary>
        [ApiMember(Description = "If this setting is turned on the remaining spots (if Totalspots > 1) is locked from be booked by another customer.")]
        public virtual bool? LockSpotsToBooking { get; set; }

        public virtual int MaxNumberOfSpotsPerBooking { get; set; }
        public virtual int MinNumberOfResourcesToBook { get; set; }
        public virtual int MaxNumberOfResourcesToBook { get; set; }

        /// <summary>
        /// The unbook window is kept as three separate counts. For example, 1, 2 and 30 read
        /// together as 1 day, 2 hours and 30 minutes, which is 1590 minutes. The BookBefore fields
        /// below use the same split.
        /// </summary>
        public virtual int UnbookBeforeDays { get; set; }
        public virtual int UnbookBeforeHours { get; set; }
        public virtual int UnbookBeforeMinutes { get; set; }

        /// <summary>
        /// ScheduleType holds the choice as the enum and ScheduleTypeId holds the same choice as a
        /// number, 1 for recurring and 2 for date schedules, so clients can read either form.
        /// </summary>
        [ApiMember(Description = "What type of schedule is connected to the service.  RecurringSchedule = 1, DateSchedule = 2")]
        public virtual ScheduleType ScheduleType { get; set; }

        [ApiMember(Description = "What type of schedule is connected to the service.  RecurringSchedule = 1, DateSchedule = 2")]
        public virtual int ScheduleTypeId { get; set; }

        public virtual int BookBeforeDays { get; set; }
        public virtual int BookBeforeHours { get; set; }
        public virtual int BookBeforeMinutes { get; set; }

        public virtual string Group { get; set; }
        public virtual int SortOrder { get; set; }
        public virtual bool Active { get; set; }

        public virtual bool IsGroupBooking { get; set; }
        public virtual GroupBookingSettings GroupBooking { get; set; }
        public virtual MultipleResourceSettings MultipleResource { get; set; }

        public virtual bool IsPaymentEnabled { get; set; }

        /// <summary>
        /// Counted in minutes. For example, 30 gives half an hour to finish the payment before the
        /// booking is released.
        /// </summary>
        [ApiMember(Description = "Maximum numbers of minutes the booking payment must be completed before automatically umbooked")]
        public virtual int MaxPaymentTime { get; set; }

        public virtual bool OnlyVisibleByAdmin { get; set; }
        /// <summary>
        /// LengthInMinutes and Duration are both nullable ints, so either can be absent.
        /// PauseAfterBooking is a plain int and is 0 when not set.
        /// </summary>
        public virtual int? LengthInMinutes { get; set; }
        public virtual int? Duration { get; set; }
        public virtual int PauseAfterBooking { get; set; }

        public virtual List<CustomFieldConfigData> CustomFields { get; set; }
        public virtual List<CustomFieldData> CustomFieldValues { get; set; }
        public virtual List<CustomFieldConfigData> BookingCustomFields { get; set; }
        public virtual List<CustomFieldConfigData> CustomerCustomFields { get; set; }
        public virtual List<ServicePriceResponse> Prices { get; set; }
        public virtual ServiceSchedules Schedules { get; set; }
        public virtual List<ServiceResourceTypeResponse> ResourceTypes { get; set; }

        /// <summary>
        /// Containing errormessage for validation errors.
        /// </summary>
        public virtual ResponseStatus ResponseStatus { get; set; }
    }
}
