// Enums of the EvnoTro API: booking statuses, schedule types, payment origins and options, company statuses and weekdays.
namespace EvnoTro.API.ServiceModel.Enums
{
    public enum BookingStatusEnum
    {
        TimeBooked = 1,
        TimeUnbooked = 2,
        TimeReserved = 3,
        TimeCanceled = 4,
        AwaitingPayment = 5,
        AwaitingPaymentNoTimeLimit = 6,
        BookedAndPayed = 7,
        AwaitingPaymentRequestFromAdmin = 8,
        AwaitingPaymentFromProvider = 9
    }

    public enum ScheduleType
    {
        RecurringSchedule = 1,
        DateSchedule = 2
    }

    public enum PaymentOrigin
    {
        HomePage = 0,
        Embedded = 1,
        Admin = 2,
        Apps = 3
    }

    public enum PaymentOptions
    {
        DefaultSetting = 0,
        BookWithoutPayment = 1,
        BookWithPaymentMessageToCustomer = 2,
        BookWithManualPayment = 3
    }

    public enum CompanyStatus { }

    public enum EvnoTroDayOfWeek
    {
        Monday = 1,
        Tuesday = 2,
        Wednesday = 3,
        Thursday = 4,
        Friday = 5,
        Saturday = 6,
        Sunday = 7
    }
}
