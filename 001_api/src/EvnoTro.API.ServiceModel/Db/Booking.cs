/*
 * Booking entity for one company, customer and service. Its stored columns cover status, time
 * span, pricing, notification flags, and ten text and ten numeric custom field slots. The
 * [Ignore]d properties hold related objects and computed values only in memory. The class can be
 * passed wherever IInterval or ICustomFieldTable is expected.
 */
using System;
using System.Collections.Generic;
using EvnoTro.API.ServiceModel;
using EvnoTro.API.ServiceModel.Dtos;
using EvnoTro.API.ServiceModel.Enums;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace EvnoTro.API.ServiceModel.Db
{
	public class Booking:BaseModel, IInterval, ICustomFieldTable
    {
		public Booking()
		{
			// All child lists start empty, so rows can be appended to a new booking and its lists
			// read without a null check.
			this.BookingResourceRelation = new List<BookingResourceRelation>();
			this.Log = new List<BookingLog>();
			this.PaymentLog = new List<PaymentLog>();
			this.CheckoutLogs = new List<PaysonCheckoutDetails>();
			this.Prices = new List<BookingPrice>();
		}
		
		/// <summary>
		/// The [Ignore]d properties below are not columns: OrmLite skips them on insert and select,
		/// so they hold only what code sets on the object in memory.
		/// </summary>
		[Ignore]
		public virtual Customer Customer { get; set; }
        [Ignore]
		public virtual Service Service { get; set; }
		[Ignore]
		public virtual CalendarExport CalendarExport { get; set; }
		[Ignore]
		public virtual List<BookingResourceRelation> BookingResourceRelation { get; set; }
		[Ignore]
		public virtual List<BookingLog> Log { get; set; }
		[Ignore]
		public virtual List<PaymentLog> PaymentLog { get; set; }
		[Ignore]
		public virtual List<PaysonCheckoutDetails> CheckoutLogs { get; set; }
		[Ignore]
		public virtual List<BookingPrice> Prices { get; set; }
		/// <summary>
		/// Status enum and StatusName are unstored values next to the stored StatusId; this class
		/// does nothing to keep them in step.
		/// </summary>
		[Ignore]
		public virtual BookingStatusEnum Status { get; set; }
		[Ignore]
		public virtual bool isReserved { get; set; }
		[Ignore]
		public virtual string StatusName { get; set; }
		[Ignore]
		public virtual Company Company { get; set; }
		/// <summary>
		/// Foreign key to the Currency table; CurrencyInfo below is the matching object.
		/// </summary>
		[References(typeof(Currency))]
		public virtual string CurrencyId { get; set; }
		public virtual Currency CurrencyInfo { get; set; }
		public virtual BookingStatus BookingStatus { get; set; }
		/// <summary>
		/// Unstored total, kept apart from the stored Price and ReservationPrice columns.
		/// </summary>
		[Ignore]
		public virtual double? TotalPrice { get; set; }
		[Ignore]
		public virtual IList<Resource> Resources { get; set; }
		[Ignore]
		public virtual IList<BookedResourceType> BookedResources { get; set; }
		[Ignore]
		public virtual IList<CustomFieldConfig> CustomFieldsConfig { get; set; }
		[Ignore]
		public virtual IList<CustomFieldData> CustomFieldsData { get; set; }
		[Ignore]
		public virtual bool Active { get; set; }
		[Ignore]
		public virtual DateTime? LastTimeToUnBook { get; set; }
		/// <summary>
		/// Company, customer, service and status keys are required, so every stored booking has
		/// non-null values for them.
		/// </summary>
		[Required]
		public virtual Guid CompanyId { get; set; }
		public virtual int Id { get; set; }
		[Required]
		public virtual Guid CustomerId { get; set; }
		[Required]
		public virtual int ServiceId { get; set; }
		[Required]
		public virtual int StatusId { get; set; }
		/// <summary>
		/// Required start and end of the booked span; this class applies no check between the two
		/// values.
		/// </summary>
		[Required]
		public virtual DateTime From { get; set; }
		[Required]
		public virtual DateTime To { get; set; }
		/// <summary>
		/// Stays null until set; UnbookedComments and UnBookedBy belong with it.
		/// </summary>
		public virtual DateTime? UnbookedOn { get; set; }
		public virtual string UnbookedComments { get; set; }
		public virtual string BookedComments { get; set; }
		[Required]
		public virtual string BookedBy { get; set; }
		public virtual string UnBookedBy { get; set; }
		/// <summary>
		/// Per-booking reminder and confirmation flags; because they are required bools, each is
		/// stored as true or false, never null.
		/// </summary>
		[Required]
		public virtual bool SendSmsReminder { get; set; }
		[Required]
		public virtual bool SendEmailReminder { get; set; }
		[Required]
		public virtual bool SendSmsConfirmation { get; set; }
		/// <summary>
		/// A precalulcated price
		/// </summary>
		public virtual double? Price { get; set; }
		/// <summary>
		/// Nullable amounts, so a null means no value was stored, which is different from a price
		/// of zero.
		/// </summary>
		public virtual double? ReservationPrice { get; set; }
		public virtual string RebateCode { get; set; }
		public virtual string Comments { get; set; }
		/// <summary>
		/// Ten generic text slots and ten numeric slots stored as plain columns; this class gives
		/// them no fixed meaning.
		/// </summary>
		public virtual string TextField1 { get; set; }
		public virtual string TextField2 { get; set; }
		public virtual string TextField3 { get; set; }
		public virtual string TextField4 { get; set; }
		public virtual string TextField5 { get; set; }
		public virtual string TextField6 { get; set; }
		public virtual string TextField7 { get; set; }
		public virtual string TextField8 { get; set; }
		public virtual string TextField9 { get; set; }
		public virtual string TextField10 { get; set; }
		public virtual double? NumberField1 { get; set; }
		public virtual double? NumberField2 { get; set; }
		public virtual double? NumberField3 { get; set; }
		public virtual double? NumberField4 { get; set; }
		public virtual double? NumberField5 { get; set; }
		public virtual double? NumberField6 { get; set; }
		public virtual double? NumberField7 { get; set; }
		public virtual double? NumberField8 { get; set; }
		public virtual double? NumberField9 { get; set; }
		public virtual double? NumberField10 { get; set; }
		[Required]
		public virtual DateTime UpdatedDate { get; set; }
		[Required]
		public virtual DateTime CreatedDate { get; set; }
		public virtual string IpAddress { get; set; }
		/// <summary>
		/// Number of spots the booking takes; the int is non-nullable, so it is 0 if never set
		/// before insert.
		/// </summary>
		[Required]
		public virtual int NumberOfBookedSpots { get; set; }
		public virtual string CommentsToCustomer { get; set; }
		public virtual DateTime? PaymentExpiration { get; set; }
		/// <summary>
		/// The VAT amount is decimal while the other prices are double, so arithmetic that mixes
		/// them needs an explicit conversion.
		/// </summary>
		public virtual decimal? PriceVat { get; set; }
		[Required]
		public virtual bool SendEmailConfirmation { get; set; }
		public virtual string CancellationCode { get; set; }

	}
}
