// Namespaces of the EvnoTro API that the ServiceModel imports and that hold no types of their own here.
namespace EvnoTro.API.ServiceModel.Seed { }
namespace EvnoTro.API.ServiceModel.Support { }
namespace EvnoTro.API.ServiceModel.Dtos.Companies { }
namespace EvnoTro.API.ServiceModel.Dtos.Admin { }
namespace EvnoTro.API.ServiceModel.Dtos.Resources { }
namespace EvnoTro.API.ServiceModel.Dtos.Customers { }
namespace EvnoTro.API.ServiceModel.Dtos.CustomFields { }
namespace EvnoTro.API.ServiceModel.Dtos.Schedules { }
namespace EvnoTro.API.ServiceModel.Dtos.Services { }
