/*
 * One resource as listed inside a resource type: identity, status, contact details, color, image,
 * a priority number, and four separate switches for email and SMS notifications and reminders.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class ResourceTypeResource
    {
        [ApiMember(Description = "The resource id")]
        public virtual int Id { get; set; }
        
        [ApiMember(Description = "The resource name")]
        public virtual String Name { get; set; }

        [ApiMember(Description = "The resource status")]
        public virtual bool Active { get; set; }

        [ApiMember(Description = "The resource description")]
        public virtual String Description { get; set; }

        [ApiMember(Description = "The resource email")]
        public virtual String Email { get; set; }

        [ApiMember(Description = "The resource phone")]
        public virtual String Phone { get; set; }

        [ApiMember(Description = "The resource color")]
        public virtual String Color { get; set; }

        [ApiMember(Description = "The resource image")]
        public virtual Uri ImageUrl { get; set; }

        /// <summary>
        /// A plain int with no range given here; an unset value reads as 0.
        /// </summary>
        [ApiMember(Description = "The priority of the resource")]
        public virtual int Priority { get; set; }

        /// <summary>
        /// These four switches are plain bool, unlike the nullable reminder settings on
        /// ResourceQueryResponse, so here an unset value reads as false and can't be told apart
        /// from an explicit false.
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
