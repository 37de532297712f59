/*
 * Row that links a company's booking and exception to a calendar entry named by the string
 * CalendarId. Both nullable flags can also be left unset, besides true and false.
 */
using System;

namespace EvnoTro.API.ServiceModel.Db
{
    public class CalendarExport : BaseModel
    {
        public virtual int Id { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual Guid CompanyId { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual int BookingId { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual int ExceptionId { get; set; }
        public virtual bool? CalendarSync { get; set; }
        public virtual string CalendarId { get; set; }
        public virtual bool? IsExceptionDeleted { get; set; }
    }
}
