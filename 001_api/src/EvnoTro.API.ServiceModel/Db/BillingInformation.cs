/*
 * Billing profile row keyed by a Guid. It holds address, contact, card and VAT details, the chosen
 * billing method, and payment terms in days.
 */
using System;
using EvnoTro.API.ServiceModel;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace EvnoTro.API.ServiceModel.Db
{
	public class BillingInformation:BaseModel
	{
		
		/// <summary>
		/// Related method object; the column that links the row to a method is BillingMethodId
		/// below.
		/// </summary>
		public virtual BillingMethod BillingMethod { get; set; }
		[Required]
		public virtual Guid Id { get; set; }
		[Required]
		public virtual int BillingMethodId { get; set; }
		[Required]
		public virtual string Name { get; set; }
		public virtual string Attention { get; set; }
		public virtual string Street1 { get; set; }
		public virtual string Street2 { get; set; }
		public virtual string ZipCode { get; set; }
		public virtual string City { get; set; }
		public virtual string Email { get; set; }
		public virtual string CreditCard { get; set; }
		public virtual string CreditCardHolder { get; set; }
		public virtual string CreditCardNumber { get; set; }
		/// <summary>
		/// Nullable, so an unset card expiry is stored as null rather than as a zero year or month.
		/// </summary>
		public virtual Int16? ValidToYear { get; set; }
		public virtual Int16? ValidToMonth { get; set; }
		public virtual string CSV { get; set; }
		[Required]
		public virtual DateTime Updated { get; set; }
		[Required]
		public virtual DateTime Created { get; set; }
		[Required]
		public virtual string CountryId { get; set; }
		/// <summary>
		/// Payment terms in days; the int is non-nullable, so an unset value is stored as 0, not
		/// null.
		/// </summary>
		[Required]
		public virtual int PaymentTermsDays { get; set; }
		public virtual string VATRegistrationNumber { get; set; }
	}
}
