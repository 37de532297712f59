using EvnoTro.API.ServiceModel.Dtos;
using System.Collections.Generic;
using System.Linq;

namespace EvnoTro.Console.Extensions
{
    public static class AccessKeyExtensions
    {
        // UserAccessKeys.AccessKeyTypeId of a PIN code and of a card.
        public const int PinCodeTypeId = 1;
        public const int CardIdTypeId = 2;

        public static string GetPinCode(this List<UserAccessKeys> accessKeys)
        {
            return accessKeys.FirstOrDefault(k => k.AccessKeyTypeId == PinCodeTypeId)?.Value;
        }

        public static string GetCardId(this List<UserAccessKeys> accessKeys)
        {
            return accessKeys.FirstOrDefault(k => k.AccessKeyTypeId == CardIdTypeId)?.Value;
        }
    }
}
