/*
 * Defines the GET /licenses/company request as a ServiceStack AutoQuery: the service reads License
 * rows and turns each one into a CompanyLicenseQueryResponse, returned in a paged QueryResponse.
 * The request also carries a company id and four flags. The flags are plain values that nothing in
 * this file acts on.
 */
using System;
using ServiceStack;
using EvnoTro.API.ServiceModel.Db;

namespace EvnoTro.API.ServiceModel.Dtos
{
  /// <summary>
  /// Only GET is mapped to this path. The ApiResponse entry adds a 401 to the generated API
  /// metadata, but it does not enforce authentication itself.
  /// </summary>
  [Route("/licenses/company", "GET")]
  [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
  public class CompanyLicenseQuery : QueryDb<License, CompanyLicenseQueryResponse>, IReturn<QueryResponse<CompanyLicenseQueryResponse>>
  {
    [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
    public virtual Guid? CompanyId { get; set; }
    [ApiMember(DataType = "boolean", Description = "If you want to include the connected license items", ParameterType = "query")]
    public virtual bool OnlyActiveLicenses { get; set; }
    [ApiMember(DataType = "boolean", Description = "If you want to only select Extra license options", ParameterType = "query")]
    public virtual bool? IsExtraLicenseOption { get; set; }
    [ApiMember(DataType = "boolean", Description = "If you want to include the connected license items", ParameterType = "query")]
    public virtual bool IncludeLicenseItems { get; set; }
    [ApiMember(DataType = "boolean", Description = "If you want to include the connected licens prices", ParameterType = "query")]
    public virtual bool IncludeLicensePrices { get; set; }

    public virtual ResponseStatus ResponseStatus { get; set; }

  }

  /// <summary>
  /// Row shape of the result. AutoQuery fills it by matching member names against License fields,
  /// so renaming a member here can leave it empty.
  /// </summary>
  public class CompanyLicenseQueryResponse
  {
    public virtual int Id { get; set; }
    public virtual int TypeId { get; set; }
    /// <summary>
    /// A nested object kept alongside TypeId; each of the two has to be filled on its own.
    /// </summary>
    public virtual LicenseTypeQueryResponse Type { get; set; }
    public virtual System.DateTime ValidFrom { get; set; }
    public virtual System.DateTime ValidTo { get; set; }
    public virtual bool Active { get; set; }
    public virtual bool Canceled { get; set; }
    public virtual System.DateTime Updated { get; set; }
    public virtual System.DateTime Created { get; set; }
  }
}
