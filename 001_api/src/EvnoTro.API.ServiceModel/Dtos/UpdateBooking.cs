using System;
using System.Collections.Generic;
using EvnoTro.API.ServiceModel.Enums;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// The {id} route variable binds to Id. Most fields are nullable, so a field left out of the
    /// request can be told apart from one set to a value.
    /// </summary>
    [Route("/bookings/{id}", "PUT")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class UpdateBooking : INullableInterval
    {
        public UpdateBooking()
        {
            // Starts as an empty list so callers can add custom field values without a null check.
            CustomFields = new List<AddCustomField>();
        }

        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// The booking id to update
        /// </summary>
        [ApiMember(Description = "Id of the booking", 
            ParameterType = "path")]
        public virtual int? Id { get; set; }

        /// <summary>
        /// Change the from time for the booking.
        /// </summary>
        public virtual DateTime? From { get; set; }

        /// <summary>
        /// Change the to time for the booking.
        /// </summary>
        public virtual DateTime? To { get; set; }

        /// <summary>
        /// Change the booking status
        /// </summary>
        public virtual BookingStatusEnum? Status { get; set; }

        /// <summary>
        /// If the booking payment is updated, set the new expiration time for this booking
        /// </summary>
        public virtual DateTime? PaymentExpiration { get; set; }

        /// <summary>
        /// If the booking LastTimeToUnbook is to be updated and the customers can no longer do this themselves,
        /// you can set the expiration time for the customer use here.
        /// </summary>
        public virtual DateTime? LastTimeToUnBook { get; set; }

        /// <summary>
        /// Comments sent to the customer when canceling the booking
        /// </summary>
        [ApiMember(Description =
            "If you want to add comments when canceling a booking you can add them here, this comments are send in the confirmation to the customer")]
        public virtual string UnbookedComments { get; set; }

        /// <summary>
        /// Comments received by the company related to the booking
        /// </summary>
        [ApiMember(Description =
            "If you want to add comments to a booking you can add them here, this comments are never shared with the customer")]
        public virtual string BookedComments { get; set; }

        /// <summary>
        /// Comments generated from the company for the customer
        /// </summary>
        [ApiMember(Description =
            "If you want to add comments to the booking that is sent to the customer, you can add them here. Comments will be sent in the booking confirmation")]
        public virtual string CommentsToCustomer { get; set; }

        /// <summary>
        /// The new settings for the custom fields
        /// </summary>
        [ApiMember(Description =
            "If Custom Fields are added to the booking, here you will send the id and the value for each custom field to be updated")]
        public virtual List<AddCustomField> CustomFields { get; set; }

        /// <summary>
        /// If you want to change the resources
        /// </summary>
        [ApiMember(Description = "Resources you want to change, leave it empty if no changes to the booked resources")]
        public virtual ResourceToUpdate Resources { get; set; }
        
        /// <summary>
        /// Plain bool, so it is false unless sent. The description limits true to administrators,
        /// but nothing in this type checks that.
        /// </summary>
        [ApiMember(Description = "If want to allow to book outside the service schedules. " +
                    "This means you can book a time after the schedule opening hours as long as the resource are available. " +
                    "This is only allowed by administrators")]
        public virtual bool AllowBookingOutsideSchedules { get; set; }

        [ApiMember(Description = "Any comment to save to the log when changing the booking.")]
        public virtual string BookingLogMessage { get; set; }

        /// <summary>
        /// Per its description, this text is only used when an SMS or email confirmation is sent.
        /// </summary>
        [ApiMember(Description = "Any comment sent to user if SendSmsConfirmation or SendEmailConfirmation")]
        public virtual string Message { get; set; }

        /// <summary>
        /// Three states: true or false sets the choice explicitly, and null falls back to the
        /// booking's own SendSMSConfirmation setting.
        /// </summary>
        [ApiMember(Description =
            "If you want to send SMS confirmation. If null, it will take the default value of the bookings SendSMSConfirmation.")]
        public virtual bool? SendSmsConfirmation { get; set; }

        /// <summary>
        /// Same three states as SendSmsConfirmation: null falls back to the booking's own
        /// SendEmailConfirmation setting.
        /// </summary>
        [ApiMember(Description =
            "If you want to send Email confirmation. If null, it will take the default value of the bookings SendEmailConfirmation.")]
        public virtual bool? SendEmailConfirmation { get; set; }
    }
}
