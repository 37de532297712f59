/*
 * One price line of a booking within a company, with quantity, optional price, VAT, category and
 * currency.
 */
using System;
using EvnoTro.API.ServiceModel;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace EvnoTro.API.ServiceModel.Db
{
	public class BookingPrice : BaseModel
    {
		[References(typeof(Currency))]
		public virtual string CurrencyId { get; set; }
		
		public virtual Currency CurrencyInfo { get; set; }
		/// <summary>
		/// Display text that is not stored as a column and is held only in memory.
		/// </summary>
		[Ignore]
		public virtual string PriceText { get; set; }
        [Required]
		public virtual Guid CompanyId { get; set; }
		public virtual int Id { get; set; }
		[Required]
		public virtual int BookingId { get; set; }
		/// <summary>
		/// Required quantity; it defaults to 0 when never set, because int is non-nullable.
		/// </summary>
		[Required]
		public virtual int Quantity { get; set; }
		public virtual double? Price { get; set; }
		public virtual decimal? VAT { get; set; }
		public virtual string Category { get; set; }
		[Required]
		public virtual DateTime Updated { get; set; }
		[Required]
		public virtual DateTime Created { get; set; }
    }
}
