/*
 * Defines GET /companies/types as a ServiceStack AutoQuery over CompanyType with no filters of its
 * own. Each row comes back as an id, a name and a description.
 */
using ServiceStack;
using EvnoTro.API.ServiceModel.Db;

namespace EvnoTro.API.ServiceModel.Dtos
{
  [Route("/companies/types", "GET")]
  public class CompanyTypeQuery : QueryDb<CompanyType, CompanyTypeQueryResponse>, IReturn<QueryResponse<CompanyTypeQueryResponse>>
  {
    public CompanyTypeQuery()
    {
    }

  }

  public class CompanyTypeQueryResponse
  {
    public virtual int Id { get; set; }
    public virtual string Name { get; set; }
    public virtual string Description { get; set; }
  }

}
