/*
 * Billing method lookup row, together with the list of relation rows that pair the method with
 * country ids.
 */
using System.Collections.Generic;
using EvnoTro.API.ServiceModel;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace EvnoTro.API.ServiceModel.Db
{
	public class BillingMethod:BaseModel
	{
		public BillingMethod()
		{
			// Starts with an empty list, so callers can add relations or enumerate them without a
			// null check.
			BillingMethodCountriesRelation = new List<BillingMethodCountriesRelation>();
		}
		public virtual List<BillingMethodCountriesRelation> BillingMethodCountriesRelation { get; set; }
		public virtual int Id { get; set; }
		[Required]
		public virtual string Name { get; set; }
		[Required]
		public virtual string Description { get; set; }
	}
}
