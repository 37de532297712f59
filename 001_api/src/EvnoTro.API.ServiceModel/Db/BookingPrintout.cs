/*
 * Company-owned printout layout with a required name and body cell, plus optional left, middle and
 * right cells for the header and the footer.
 */
using System;
using EvnoTro.API.ServiceModel;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace EvnoTro.API.ServiceModel.Db
{
	public class BookingPrintout : BaseModel
    {
        [Required]
		public virtual Guid CompanyId { get; set; }
		public virtual int Id { get; set; }
		[Required]
		public virtual string Name { get; set; }
		public virtual string HeaderLeftCell { get; set; }
		public virtual string HeaderMiddleCell { get; set; }
		public virtual string HeaderRightCell { get; set; }
		/// <summary>
		/// Body is the only required cell; the header and footer cells may be null.
		/// </summary>
		[Required]
		public virtual string BodyCell { get; set; }
		public virtual string FooterLeftCell { get; set; }
		public virtual string FooterMiddleCell { get; set; }
		public virtual string FooterRightCell { get; set; }
	}
}
