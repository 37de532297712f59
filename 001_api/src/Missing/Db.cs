// Types the ServiceModel names but the first commit does not hold.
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
