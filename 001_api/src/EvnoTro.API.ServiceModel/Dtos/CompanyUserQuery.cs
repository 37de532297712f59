/*
 * Defines the GET /administrators/ listing as a ServiceStack AutoQuery over CompanyUser rows, each
 * shaped into a CompanyUserQueryResponse. It implements ICompany, and its two Include flags
 * default to false when left out.
 */
using System;
using EvnoTro.API.ServiceModel.Db;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
  [Route("/administrators/", "GET")]
  [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
  public class CompanyUserQuery : QueryDb<CompanyUser, CompanyUserQueryResponse>, IReturn<QueryResponse<CompanyUserQueryResponse>>, ICompany
  {

    [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
    public virtual Guid? CompanyId { get; set; }
    [ApiMember(DataType = "boolean", Description = "If you want to show only active or inactive administrators", ParameterType = "query")]
    public virtual bool? Active { get; set; }
    [ApiMember(DataType = "boolean", Description = "If you want to include the connected resource for the administrator", ParameterType = "query")]
    public virtual bool IncludeResourceInformation { get; set; }
    [ApiMember(DataType = "boolean", Description = "If you want to include the connected roles for the administrator", ParameterType = "query")]
    public virtual bool IncludeRolesInformation { get; set; }

  }
}
