// Request and response DTOs of the EvnoTro API that the ServiceModel names.
namespace EvnoTro.API.ServiceModel.Dtos
{
    public class AddCustomField
    {
        public virtual int Id { get; set; }
        public virtual string Value { get; set; }
    }

    public class AddDateScheduleDate { }

    public class AddRecurringScheduleDate { }

    public class AddScheduleResource { }

    public class AddScheduleService { }

    public class AddResourceTypeResource { }

    public class AddResourceTypeService { }

    public class AddSchedulesToService { }

    public class AddCompanyUserRolesResponse { }

    public class AdminPaymentOptionsResponse { }

    public class AdminProfile { }

    public class AvailableResourceResponse { }

    public class AvailableTimesResourceTypeResource { }
}
