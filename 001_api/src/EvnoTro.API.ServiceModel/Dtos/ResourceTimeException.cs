using System;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// If existing bookings collide, the request returns 409 unless Force is true.
    /// /timeexceptions/collidingevents lists those bookings so they can be unbooked first. With
    /// Force, they are cancelled and their customers get CancelMessage, by SMS or email as set by
    /// the two nullable confirmation flags. Through IReturn, typed ServiceStack clients get a
    /// ResourceTimeExceptionQueryResponse back.
    /// </summary>
    [ApiResponse(Description = "Bookings exists that needs to be unbooked before creating this time exceptions, use the /timeexceptions/collidingevents to find which bookings and use the booking service to unbook them", StatusCode = 409)]
    [Route("/timeexceptions", "POST")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    [ApiResponse(Description = "You have too low privilegies to call this service", StatusCode = 403)]
    public class CreateResourceTimeException : IReturn<ResourceTimeExceptionQueryResponse>, ICompany
    {
        /// <summary>
        /// Only the date part of From and To is used; the times of day come from FromTime and
        /// ToTime. For example, a From of 15:30 on some day counts as that whole day. When
        /// recurring, FromTime 10:00 and ToTime 12:00 give that window on each recurring day.
        /// </summary>
        public CreateResourceTimeException()
        {
            // ResourceIds starts as an empty array, and the caller adds the resources that own the
            // exception.
            this.ResourceIds = new int[] { };
            // DaysOfWeek starts empty; its values run from 1 = Monday to 7 = Sunday.
            this.DaysOfWeek = new int[] { };
        }

        /// <summary>
        /// The company id
        /// </summary>
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// The start date of the time exception 
        /// </summary>
        [ApiMember(Description = "Time exception starting datestamp, only the date of day part is used of this value", IsRequired = true)]
        public virtual DateTime From { get; set; }

        /// <summary>
        /// The end date of the time exception 
        /// </summary>
        [ApiMember(Description = "Time exception ending datestamp, only the date of day part is used of this value", IsRequired = true)]
        public virtual DateTime To { get; set; }

        /// <summary>
        /// Resource id of the resource that owns this exception
        /// </summary>
        [ApiMember(Description = "Resource id of the resource that owns this exception", IsRequired = true)]
        public virtual int[] ResourceIds { get; set; }

        /// <summary>
        /// The start time of the time exception (if the exception only concerns a certain time of day) (Example 10:00:00) 
        /// </summary>
        [ApiMember(Description = "This value indicates the time of day when the time exception begins. Example: 10:00. If Recurring this will be the startime for each recurring day.")]
        public virtual TimeSpan FromTime { get; set; }

        /// <summary>
        /// The end time of the time exception (if the exception only concerns a certain time of day) (Example 16:00:00) 
        /// </summary>
        [ApiMember(Description = "This value indicates the time of day when the time exception ends. Example: 12:00. If Recurring this will be the endtime for each recurring day.")]
        public virtual TimeSpan ToTime { get; set; }

        /// <summary>
        /// Comma separated list of which days of the week this day exception belongs to. 1 = Monday .. 7 = Sunday.
        /// </summary>
        [ApiMember(Description = "A comma separated list of which days this day exception belongs to, 1 = Monday .. 7 = Sunday")]
        public virtual int[] DaysOfWeek { get; set; }

        /// <summary>
        /// The reason of the time exception
        /// </summary>
        [ApiMember(Description = "The reason of the time exception, example: Vacation, doctors appointment, ...", IsRequired = true)]
        public virtual string ReasonText { get; set; }

        /// <summary>
        /// The public reason of the time exception
        /// </summary>
        [ApiMember(Description = "The reason of the time exception that could be public to customers, example: Vacation, Closed, Sick leave, ...")]
        public virtual string ReasonTextPublic { get; set; }

        /// <summary>
        /// What hexadecimal color code the exception should have in the scheduler
        /// </summary>
        [ApiMember(Description = "What hexadecimal color code the exception should have in the scheduler")]
        public virtual string Color { get; set; }

        /// <summary>
        /// Setting if the schedule should be blocked or not during this timeperiod
        /// </summary>
        [ApiMember(Description = "If the time exception should block the time in the scheduler so it's not avaialable to book")]
        public virtual bool BlockTime { get; set; }

        /// <summary>
        /// Private setting that indicates whether the reason text should only be visible to conncted resources, or it will be visible to all resources
        /// </summary>
        [ApiMember(Description = "If the ReasonText should only be visible to conncted resources. If false, all resources will be able to see it")]
        public virtual bool Private { get; set; }

        /// <summary>
        /// Force to only create the time exception. Any bookings that collides with the timeexceptions will be unbooked and notified with the set CancelMessage.
        /// </summary>
        [ApiMember(Description = "If this equals true it will force to cancel all bookings that are colliding with the timeexception. ")]
        public virtual bool Force { get; set; }

        /// <summary>
        /// The message sent if Force is set to true to create the time exceptions. All existing bookings will be canceled automatically.
        /// </summary>
        [ApiMember(Description = "When Force=true and colliding bookings exsists, this message is the message that are sent to the users when canceling their bookings.")]
        public virtual string CancelMessage { get; set; }

        /// <summary>
        /// Confirmation if an SMS confirmation cancelmessage should be sent
        /// </summary>
        [ApiMember(Description = "When Force=true and colliding bookings exsists, send cancelmessage as SMS Confirmation")]
        public virtual bool? SendSmsConfirmation { get; set; }

        /// <summary>
        /// Confirmation if an email confirmation cancelmessage should be sent
        /// </summary>
        [ApiMember(Description = "When Force=true and colliding bookings exsists, send cancelmessage as Email Confirmation")]
        public virtual bool? SendEmailConfirmation { get; set; }

    }

}
