// Stand-in for the BillMateIntegration and PaysonIntegrationCO2 payment-provider libraries:
// only the type names the DTOs use.
namespace PaysonIntegrationCO2.Models.Enums
{
    public enum CheckoutStatus { }
}

namespace BillMateIntegration.Models.Common
{
    public class Credentials { }
}

namespace BillMateIntegration.Models.Payment
{
    public class PaymentIPNCallbackResponseData { }
}
