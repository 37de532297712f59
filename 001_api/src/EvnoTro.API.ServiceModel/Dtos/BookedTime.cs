/*
 * Describes one booked time slot, exposed through IBookedTime: the service, start and end, spots
 * booked versus total spots, the pause after it, the status and the customer.
 */
using EvnoTro.API.ServiceModel.Enums;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class BookedTime : IBookedTime
    {

        [ApiMember(Description = "Booking id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The booked service")]
        public virtual int ServiceId { get; set; }

        [ApiMember(Description = "Booking start")]
        public virtual DateTime From { get; set; }

        [ApiMember(Description = "Booking end")]
        public virtual DateTime To { get; set; }

        [ApiMember(Description = "Number of booked spots")]
        public virtual int BookedSpots { get; set; }
        [ApiMember(Description = "Number of total spots for the service")]
        public virtual int TotalSpots { get; set; }

        [ApiMember(Description = "The pause after the booking")]
        public virtual int PauseAfterInMinutes { get; set; }

        /// <summary>
        /// The status is held twice, as the raw StatusId and as the BookingStatusEnum Status;
        /// nothing here keeps the two in step, so whoever fills the object must set both.
        /// </summary>
        [ApiMember(Description = "The booking status")]
        public virtual int StatusId { get; set; }
        public virtual BookingStatusEnum Status { get; set; }

        [ApiMember(Description = "The customer the booking belongs to")]
        public virtual BookedCustomer Customer { get; set; }
    }
}
