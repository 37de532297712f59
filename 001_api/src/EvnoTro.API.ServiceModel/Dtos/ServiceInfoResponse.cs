/*
 * Short summary of one service, kept on a price result, holding its id, name, image, length, spot
 * limit and group booking and payment flags.
 */
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class ServiceInfoResponse
    {
        public virtual int Id { get; set; }
        public virtual string Name { get; set; }
        public virtual string Description { get; set; }
        public virtual Uri ImageUrl { get; set; }
        /// <summary>
        /// Nullable, so a service can have no set length in minutes.
        /// </summary>
        public virtual int? LengthInMinutes { get; set; }
        public virtual int MaxNumberOfSpotsPerBooking { get; set; }
        public virtual bool IsGroupBooking { get; set; }
        public virtual bool IsPaymentEnabled { get; set; }
    }
}
