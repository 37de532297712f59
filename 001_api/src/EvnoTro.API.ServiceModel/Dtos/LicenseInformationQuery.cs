/*
 * Declares GET /licenses/information/ as a ServiceStack AutoQuery over the LicenseInformation
 * table, with each row returned as a LicenseTypeQueryResponse inside a QueryResponse. A flag asks
 * for the related license prices.
 */
using EvnoTro.API.ServiceModel.Db;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    [Route("/licenses/information/", "GET")]
    public class LicenseInformationQuery : QueryDb<LicenseInformation, LicenseTypeQueryResponse>, IReturn<QueryResponse<LicenseTypeQueryResponse>>
    {
        [ApiMember(DataType = "boolean", ParameterType = "query", Description = "If you want to include the connected licens prices")]
        public virtual bool IncludeLicensePrices { get; set; }


        public virtual ResponseStatus ResponseStatus { get; set; }
    }
}
