/*
 * One resource listed under a resource type in a service reply. It holds identity and contact
 * details, a display color and image, a priority, and four flags for email and SMS notifications
 * and reminders.
 */
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class ServiceResourceTypeResource
    {
        [ApiMember(Description = "The resource id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The resource name")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "The resource description")]
        public virtual string Description { get; set; }

        [ApiMember(Description = "The resource email")]
        public virtual string Email { get; set; }

        [ApiMember(Description = "The resource phone")]
        public virtual string Phone { get; set; }

        [ApiMember(Description = "The resource color")]
        public virtual string Color { get; set; }

        [ApiMember(Description = "The resource image")]
        public virtual Uri ImageUrl { get; set; }

        [ApiMember(Description = "The priority of the resource")]
        public virtual int Priority { get; set; }

        /// <summary>
        /// The four notification flags are independent booleans. A resource can, for example, get
        /// email reminders while SMS notifications are off, and each flag is false unless it is
        /// set.
        /// </summary>
        [ApiMember(Description = "If the resource want to receive email notifications")]
        public virtual bool EmailNotification { get; set; }

        [ApiMember(Description = "If the resource want to receive sms notifications")]
        public virtual bool SMSNotification { get; set; }

        [ApiMember(Description = "If the resource want to receive email reminders")]
        public virtual bool EmailReminder { get; set; }

        [ApiMember(Description = "If the resource want to receive sms reminders")]
        public virtual bool SMSReminder { get; set; }
    }
}
