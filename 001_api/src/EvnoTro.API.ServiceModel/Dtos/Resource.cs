using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/resource", "POST")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    [ApiResponse(Description = "You have too low privilegies to call this service", StatusCode = 403)]
    public class CreateResource : ICompany
    {
        public CreateResource()
        {
            this.CustomFields = new List<AddCustomField>();
            this.Active = true;
        }
        /// <summary>
        /// The company id
        /// </summary>
        [ApiMember(Description = "Enter the company id, if blank company id and you are an admin, your company id will be used.", IsRequired = true)]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// Name of the resource
        /// </summary>
        [ApiMember(Description = "The resource name")]
        public virtual string Name { get; set; }

        /// <summary>
        /// Description of the resource
        /// </summary>
        [ApiMember(Description = "The resource description")]
        public virtual string Description { get; set; }

        /// <summary>
        /// Active switch of the resource
        /// </summary>
        [ApiMember(Description = "If resource is active or not. Default is active.")]
        public virtual bool Active { get; set; }

        /// <summary>
        /// The resources color
        /// </summary>
        [ApiMember(Description = "The resource color in scheduler")]
        public virtual string Color { get; set; }

        /// <summary>
        /// Email of the resource
        /// </summary>
        [ApiMember(Description = "The email of the resource")]
        public virtual string Email { get; set; }

        /// <summary>
        /// Image url of the resource
        /// </summary>
        [ApiMember(Description = "The image url of the resource")]
        public virtual Uri ImageUrl { get; set; }

        /// <summary>
        /// Mobile phone number of the resource
        /// </summary>
        [ApiMember(Description = "The mobile phone number of the resource")]
        public virtual string MobilePhone { get; set; }

        /// <summary>
        /// Email notification of the resource
        /// </summary>
        [ApiMember(Description = "If the resource should receive email notification when booked")]
        public virtual bool? EmailNotification { get; set; }

        /// <summary>
        /// SMS notification of the resource
        /// </summary>
        [ApiMember(Description = "If the resource should receive SMS notification when booked")]
        public virtual bool? SMSNotification { get; set; }

        /// <summary>
        /// Email reminders of the resource
        /// </summary>
        [ApiMember(Description = "If the resource should receive email reminders on bookings")]
        public virtual bool? SendEmailReminder { get; set; }

        /// <summary>
        /// SMS reminders of the resource
        /// </summary>
        [ApiMember(Description = "If the resource should receive SMS reminders on bookings")]
        public virtual bool? SendSMSReminder { get; set; }

        /// <summary>
        /// Custom fields
        /// </summary>
        [ApiMember(Description = "If Custom Fields are added to the resource, here you will send the id and the value for each custom field to be saved")]
        public virtual List<AddCustomField> CustomFields { get; set; }
    }
}
