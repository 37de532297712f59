// Db models of the EvnoTro API that the ServiceModel names, with no members of their own.
namespace EvnoTro.API.ServiceModel.Db
{
    public class Service { }

    public class Resource { }

    public class ResourceType { }

    public class ResourceTimeException { }

    public class ServicePrice { }

    public class SupportCase { }

    public class UserRole { }

    public class SendMethod { }

    public class TrialType { }

    public class ScheduleView { }

    public class WeekNumberSetting { }

    public class ServiceRecurringScheduleRelation { }

    public class ServiceDateScheduleRelation { }
}
