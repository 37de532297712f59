/*
 * Describes one booked price category: how many were booked and the price with its currency, sign,
 * VAT percentage and display text.
 */
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class BookedQuantity
    {
        [ApiMember(Description = "The quantity Id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The quantity for booked on this price category")]
        public virtual int Quantity { get; set; }

        /// <summary>
        /// Price and VAT are nullable, so a missing price or VAT is null rather than 0; note that
        /// Price is a double while VAT is a decimal.
        /// </summary>
        [ApiMember(Description = "The price")]
        public virtual double? Price { get; set; }

        [ApiMember(Description = "The price currency")]
        public virtual string CurrencyId { get; set; }

        [ApiMember(Description = "The price sign")]
        public virtual string PriceSign { get; set; }

        [ApiMember(Description = "The price category")]
        public virtual string Category { get; set; }

        [ApiMember(Description = "The price VAT in percent")]
        public virtual decimal? VAT { get; set; }
        
        [ApiMember(Description = "The price text to display")]
        public virtual string PriceText { get; set; }
    }
}
