/*
 * Join row linking one booking to one resource within a company, with an optional resource type id
 * and its own integer key.
 */
using System;
using EvnoTro.API.ServiceModel;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace EvnoTro.API.ServiceModel.Db
{
	public class BookingResourceRelation : BaseModel
    {
		[Required]
		public virtual Guid CompanyId { get; set; }
		[Required]
		public virtual int BookingId { get; set; }
		[Required]
		public virtual int ResourceId { get; set; }
		public virtual int? ResourceTypeId { get; set; }
		public virtual int Id { get; set; }
	}
}
