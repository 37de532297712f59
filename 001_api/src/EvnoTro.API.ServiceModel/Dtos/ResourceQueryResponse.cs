/*
 * Shape of each resource returned by ResourceQuery: its identity, display color and image, contact
 * details, notification and reminder settings, access group, category and relay lead time,
 * timestamps, and four lists for time exceptions, bookings, custom fields and custom field values,
 * which ResourceQuery's Include flags name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class ResourceQueryResponse
    {
        /// <summary>
        /// All four lists start empty, so a response for which no extras were gathered still
        /// carries empty arrays rather than nulls.
        /// </summary>
        public ResourceQueryResponse()
        {
            this.CustomFields = new List<CustomFieldConfigData>();
            this.CustomFieldValues = new List<CustomFieldData>();
            this.Exceptions = new List<TimeException>();
            this.Bookings = new List<BookedTime>();
        }

        [ApiMember(Description = "The resource id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The resource name")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "The resource description")]
        public virtual string Description { get; set; }

        [ApiMember(Description = "If resource is active or not")]
        public virtual bool Active { get; set; }

        /// <summary>
        /// Stored as a string, so the leading # and six hex digits are kept as given; nothing here
        /// checks the format.
        /// </summary>
        [ApiMember(Description = "The resource color in scheduler in hexadecimal color code. Example: #00b0f0 for blue.")]
        public virtual string Color { get; set; }

        [ApiMember(Description = "The email of the resource")]
        public virtual string Email { get; set; }

        [ApiMember(Description = "The image url of the resource")]
        public virtual Uri ImageUrl { get; set; }

        [ApiMember(Description = "Used by example code locks to know what access group the resource is assigned to")]
        public string AccessGroup { get; set; }

        [ApiMember(Description = "The resource category")]
        public string ResourceCategory { get; set; }

        /// <summary>
        /// Null means no lead time is set. A value of 10 for a booking starting at 14:00 would
        /// start the relay at 13:50.
        /// </summary>
        [ApiMember(Description = "How many minutes before the booking the relay should start")]
        public int? RelayStartsBeforeMinutes { get; set; }

        [ApiMember(Description = "The mobile phone number of the resource")]
        public virtual string MobilePhone { get; set; }

        [ApiMember(Description = "If the resource should receive email notification when booked")]
        public virtual bool EmailNotification { get; set; }

        [ApiMember(Description = "If the resource should receive SMS notification when booked")]
        public virtual bool SMSNotification { get; set; }

        /// <summary>
        /// The reminder settings are bool?, while the notification ones above are plain bool, so
        /// only the reminders can be left unset.
        /// </summary>
        [ApiMember(Description = "If the resource should receive email reminders on bookings")]
        public virtual bool? SendEmailReminder { get; set; }

        [ApiMember(Description = "If the resource should receive SMS reminders on bookings")]
        public virtual bool? SendSMSReminder { get; set; }

        [ApiMember(Description = "The resource time exceptions")]
        public virtual List<TimeException> Exceptions { get; set; }

        [ApiMember(Description = "The resource bookings")]
        public virtual List<BookedTime> Bookings { get; set; }

        [ApiMember(Description = "Then date when the resource was created")]
        public virtual DateTime Created { get; set; }

        [ApiMember(Description = "Then date when the resource was updated")]
        public virtual DateTime Updated { get; set; }

        /// <summary>
        /// CustomFields and CustomFieldValues carry no ApiMember metadata, so API documentation
        /// generated from attributes shows them without a description.
        /// </summary>
        public virtual List<CustomFieldConfigData> CustomFields { get; set; }

        public virtual List<CustomFieldData> CustomFieldValues { get; set; }
    }
}
