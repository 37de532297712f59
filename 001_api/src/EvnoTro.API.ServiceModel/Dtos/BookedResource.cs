/*
 * Holds a resource attached to a booking: identity, colour, image, contact details, separate email
 * and SMS notification and reminder flags, access group, and its custom field definitions
 * alongside their values.
 */
using System;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class BookedResource
    {
        /// <summary>
        /// Both custom field lists start empty, so a resource with no custom fields serializes them
        /// as [] instead of null.
        /// </summary>
        public BookedResource()
        {
            this.CustomFields = new List<CustomFieldConfigData>();
            this.CustomFieldValues = new List<CustomFieldData>();
        }

        public virtual int Id { get; set; }
        public virtual string Name { get; set; }
        public virtual string Color { get; set; }
        public virtual Uri ImageUrl { get; set; }
        public virtual string Email { get; set; }
        public virtual string MobilePhone { get; set; }
        public virtual bool EmailNotification { get; set; }
        public virtual bool SMSNotification { get; set; }
        public virtual bool EmailReminder { get; set; }
        public virtual bool SMSReminder { get; set; }
        public virtual string AccessGroup { get; set; }
        public virtual List<CustomFieldConfigData> CustomFields { get; set; }
        public virtual List<CustomFieldData> CustomFieldValues { get; set; }

    }
}
