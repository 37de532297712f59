/*
 * Describes one price of a service, as returned by the prices query and in
 * ServiceQueryResponse.Prices. It holds the amount, currency, VAT and a date range of validity,
 * and it can also be limited to some days of the week or to a time of day. IsDaysOfWeekSpecific
 * and IsTimeSpecific mark whether those limits apply, and Service can carry a ServiceInfoResponse
 * summary of the priced service.
 */
using EvnoTro.API.ServiceModel.Dtos;
using ServiceStack;
using System;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class ServicePriceResponse
    {
        /// <summary>
        /// The constructor starts DaysOfWeek as an empty list, so a price with no weekday limit has
        /// an empty list rather than null.
        /// </summary>
        public ServicePriceResponse()
        {
            DaysOfWeek = new List<DayOfWeekDto>();
        }

        [ApiMember(Description = "The company id")]
        public virtual Guid CompanyId { get; set; }

        [ApiMember(Description = "The price id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The service id")]
        public virtual int ServiceId { get; set; }

        /// <summary>
        /// Price is a double while VAT is a decimal percentage. Because of this, any arithmetic
        /// that mixes the two needs an explicit conversion in C#.
        /// </summary>
        [ApiMember(Description = "The price")]
        public virtual double Price { get; set; }

        [ApiMember(Description = "The price currency")]
        public virtual string CurrencyId { get; set; }

        [ApiMember(Description = "The price sign")]
        public virtual string PriceSign { get; set; }

        [ApiMember(Description = "The price VAT in percent")]
        public virtual decimal VAT { get; set; }

        [ApiMember(Description = "The price category if price has a category")]
        public virtual string Category { get; set; }

        [ApiMember(Description = "The price text to display")]
        public virtual string PriceText { get; set; }

        /// <summary>
        /// From and To bound the dates on which the price applies. Neither is nullable, so an unset
        /// bound is DateTime.MinValue.
        /// </summary>
        [ApiMember(Description = "The valid from date for the price.")]
        public virtual DateTime From { get; set; }

        [ApiMember(Description = "The valid to date for the price.")]
        public virtual DateTime To { get; set; }

        [ApiMember(Description = "If the price is only valid for specific days in week add a comma separated list of which days this day price belongs to, 1 = Monday .. 7 = Sunday. All old days connected will be removed on update.")]
        public virtual List<DayOfWeekDto> DaysOfWeek { get; set; }

        /// <summary>
        /// Nullable, so a price can have no time window at all. When both times are set, for
        /// example FromTime 08:00 and ToTime 12:00, the pair names the part of the day the price is
        /// meant for.
        /// </summary>
        [ApiMember(Description = "If the price is only valid for specific days in week add a comma separated list of which days this day price belongs to, 1 = Monday .. 7 = Sunday. All old days connected will be removed on update.")]
        public virtual TimeSpan? FromTime { get; set; }

        [ApiMember(Description = "If the price is only valid for a specific time span during a time of day enter the FromTime and ToTime parameters.")]
        public virtual TimeSpan? ToTime { get; set; }

        public virtual ServiceInfoResponse Service { get; set; }

        /// <summary>
        /// These two flags state whether the time window and the weekday list are meant to be taken
        /// into account for this price.
        /// </summary>
        [ApiMember(Description = "If the price is only valid for a specific time span")]
        public virtual bool IsTimeSpecific { get; set; }

        [ApiMember(Description = "If the price is only valid for specific days of week")]
        public virtual bool IsDaysOfWeekSpecific { get; set; }
    }
}
