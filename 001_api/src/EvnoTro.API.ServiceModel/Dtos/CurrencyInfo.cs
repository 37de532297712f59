/*
 * Response shape describing a single currency by id, display name and the sign printed next to
 * amounts.
 */
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class CurrencyInfoResponse
    {
        [ApiMember(Description = "The currency id")]
        public virtual string Id { get; set; }

        [ApiMember(Description = "The currency id")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "The currency id")]
        public virtual string CurrencySign { get; set; }
    }
}
