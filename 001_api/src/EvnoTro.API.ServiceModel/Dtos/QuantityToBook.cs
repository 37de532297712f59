/*
 * Line items for bookings. QuantityToBook picks a price category and a count for a new booking,
 * and QuantityToUpdate edits an existing booked quantity identified by its Id.
 */
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class QuantityToBook
    {
        [ApiMember(Description = "If service has a price, enter the price id for that price. If no price exists for the service set 0 as PriceId. If you put 0 and a price exists, it will use that price (only works if just one price exists for the current selected date to book)", IsRequired = true)]
        public virtual int PriceId { get; set; }

        /// <summary>
        /// For example, PriceId 12 with Quantity 3 asks for three spots in that price category.
        /// </summary>
        [ApiMember(Description = "Set the number of spots or resources you want to book on the specific price category", IsRequired = true)]
        public virtual int Quantity { get; set; }
    }

    public class QuantityToUpdate
    {
        [ApiMember(Description = "Id of the quantity", IsRequired = true)]
        public virtual int? Id { get; set; }

        [ApiMember(Description = "The quantity for booked on this price category")]
        public virtual int Quantity { get; set; }

        /// <summary>
        /// Price, VAT and the other nullable fields let an update tell an omitted value apart from
        /// an explicit zero.
        /// </summary>
        [ApiMember(Description = "The price")]
        public virtual double? Price { get; set; }

        [ApiMember(Description = "The price currency")]
        public virtual string CurrencyId { get; set; }

        [ApiMember(Description = "The price category")]
        public virtual string Category { get; set; }

        [ApiMember(Description = "The price VAT in percent")]
        public virtual decimal? VAT { get; set; }
    }
}
