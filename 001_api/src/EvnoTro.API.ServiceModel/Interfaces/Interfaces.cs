// Interfaces that the ServiceModel's DTOs and Db models implement.
using System;

namespace EvnoTro.API.ServiceModel.Interfaces
{
    public interface ICompany
    {
        Guid? CompanyId { get; set; }
    }

    public interface IInterval
    {
        DateTime From { get; set; }
        DateTime To { get; set; }
    }

    public interface INullableInterval
    {
        DateTime? From { get; set; }
        DateTime? To { get; set; }
    }

    public interface ISchedule { }

    public interface IScheduleException { }

    public interface ITimeException { }

    public interface IUser { }

    public interface IMessageLog { }

    public interface ICustomFieldTable { }

    public interface IBookedTime { }
}
