/*
 * Defines GET /administrators/roles as a ServiceStack AutoQuery over UserRole, returning each
 * role's id, name and description.
 */
using System;
using EvnoTro.API.ServiceModel.Db;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
  [Route("/administrators/roles", "GET")]
  [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
  public class CompanyUserRolesQuery : QueryDb<UserRole, CompanyUserRolesQueryResponse>, IReturn<QueryResponse<CompanyUserRolesQueryResponse>>
  {
    public CompanyUserRolesQuery()
    {
    }
  }

  public class CompanyUserRolesQueryResponse
  {
    /// <summary>
    /// The id is a Guid, which differs from the int ids used by most other lookups here.
    /// </summary>
    public virtual Guid RoleId { get; set; }
    public virtual string Name { get; set; }
    public virtual string Description { get; set; }
  }
}
