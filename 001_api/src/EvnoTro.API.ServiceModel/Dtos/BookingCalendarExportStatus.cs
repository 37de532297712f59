/*
 * Pairs a booking with a calendar id and a nullable synced flag.
 */
namespace EvnoTro.API.ServiceModel.Dtos
{
    public class BookingCalendarExportStatus
    {
        public virtual string CalendarId { get; set; }
        public virtual int BookingId { get; set; }
        public virtual bool? Synced { get; set; }
    }
}
