/*
 * Request body for creating a price on a service, routed by ServiceStack as a POST to
 * /services/prices/. The price is tied to a service id, a currency and a VAT rate. It can be
 * narrowed by a date range, by weekdays and by a time-of-day window. The company is taken from the
 * body or, per the CompanyId description, from the signed-in user.
 */
using System;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/services/prices/", "POST")]
    public partial class CreateServicePrice : ICompany
    {
        public CreateServicePrice()
        {
            // Starts as an empty array, so a body that omits DaysOfWeek deserializes to an empty
            // array rather than null.
            DaysOfWeek = new int[] { };
        }

        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "The service id")]
        public virtual int ServiceId { get; set; }

        [ApiMember(Description = "The price")]
        public virtual double Price { get; set; }

        [ApiMember(Description = "The price currency")]
        public virtual string CurrencyId { get; set; }

        [ApiMember(Description = "The price VAT in percent")]
        public virtual decimal VAT { get; set; }

        [ApiMember(Description = "The price category if price has a category")]
        public virtual string Category { get; set; }

        /// <summary>
        /// From and To are non-nullable, so an omitted date arrives as DateTime.MinValue rather
        /// than null.
        /// </summary>
        [ApiMember(Description = "The valid from date for the price.")]
        public virtual DateTime From { get; set; }

        [ApiMember(Description = "The valid to date for the price.")]
        public virtual DateTime To { get; set; }

        /// <summary>
        /// Days run from 1 = Monday to 7 = Sunday. System.DayOfWeek numbers Sunday as 0, so
        /// converting Sunday maps 7 to 0.
        /// </summary>
        [ApiMember(Description = "If the price is only valid for specific days in week add a comma separated list of which days this day price belongs to, 1 = Monday .. 7 = Sunday. All old days connected will be removed on update.")]
        public virtual int[] DaysOfWeek { get; set; }

        [ApiMember(Description = "If the price is only valid for specific days in week add a comma separated list of which days this day price belongs to, 1 = Monday .. 7 = Sunday. All old days connected will be removed on update.")]
        public virtual TimeSpan? FromTime { get; set; }

        [ApiMember(Description = "If the price is only valid for a specific time span during a time of day enter the FromTime and ToTime parameters.")]
        public virtual TimeSpan? ToTime { get; set; }
    }
}
