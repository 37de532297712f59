/*
 * AutoQuery request for currencies. GET /currencies is served by ServiceStack's generated query
 * over Currency, and each match is projected into a CurrencyQueryResponse inside a QueryResponse.
 */
using EvnoTro.API.ServiceModel.Db;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/currencies", "GET")]
    public partial class CurrencyQuery : QueryDb<Currency, CurrencyQueryResponse>, IReturn<QueryResponse<CurrencyQueryResponse>>
    {
        [ApiMember(Description = "Id of the currency")]
        public virtual string Id { get; set; }

        [ApiMember(Description = "Only active currencies")]
        public virtual bool Active { get; set; }
    }

    public class CurrencyQueryResponse
    {
        public virtual string Id { get; set; }
        public virtual string Name { get; set; }
        public virtual string Description { get; set; }
        public virtual string CurrencySign { get; set; }
        public virtual bool Active { get; set; }

        /// <summary>
        /// ServiceStack fills this with error details when a request fails.
        /// </summary>
        public virtual ResponseStatus ResponseStatus { get; set; }
    }
}
