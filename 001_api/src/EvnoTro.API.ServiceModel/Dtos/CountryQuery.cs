/*
 * Defines GET /countries as a ServiceStack AutoQuery over Country, returning each country's id,
 * name and description.
 */
using EvnoTro.API.ServiceModel.Db;
using ServiceStack;
using EvnoTro.API.ServiceModel.Interfaces;

namespace EvnoTro.API.ServiceModel.Dtos
{
  /*
   Get a list of all countries.
    */
  [Route("/countries", "GET")]
  public class CountryQuery : QueryDb<Country, CountryQueryResponse>, IReturn<QueryResponse<CountryQueryResponse>>
  {
    [ApiMember(Description = "Id of the country")]
    public virtual string Id { get; set; }
   

  }

  public class CountryQueryResponse
  {
    public virtual string Id { get; set; }
    public virtual string Name { get; set; }
    public virtual string Description { get; set; }

    /// <summary>
    /// Holds ServiceStack's error code, message and field errors for this row.
    /// </summary>
    public virtual ResponseStatus ResponseStatus { get; set; }

  }

}
