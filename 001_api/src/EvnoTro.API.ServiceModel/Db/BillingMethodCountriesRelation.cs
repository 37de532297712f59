/*
 * Join row pairing one billing method id with one country id; it declares no key of its own.
 */
using EvnoTro.API.ServiceModel;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace EvnoTro.API.ServiceModel.Db
{
	public class BillingMethodCountriesRelation : BaseModel
	{
		[Required]
		public virtual int BillingMethodId { get; set; }
		[Required]
		public virtual string CountryId { get; set; }
	}
}
