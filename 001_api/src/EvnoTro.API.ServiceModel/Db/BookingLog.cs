/*
 * Log entry row for one booking within a company. It records an event type, optional comments and
 * user id, and a required creation time.
 */
using System;
using EvnoTro.API.ServiceModel;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace EvnoTro.API.ServiceModel.Db
{
	public class BookingLog:BaseModel
	{
		/// <summary>
		/// Foreign key to BookingLogEventType; EventType is the matching object.
		/// </summary>
		[References(typeof(BookingLogEventType))]
		public virtual int EventTypeId { get; set; }
		public virtual BookingLogEventType EventType { get; set; }
        [Required]
		public virtual Guid CompanyId { get; set; }
		[Required]
		public virtual int BookingId { get; set; }
		public virtual int Id { get; set; }
		public virtual string Comments { get; set; }
		public virtual string UserId { get; set; }
		[Required]
		public virtual DateTime Created { get; set; }
	}
}
