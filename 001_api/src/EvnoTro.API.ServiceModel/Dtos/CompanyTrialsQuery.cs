/*
 * Defines the GET /trials/company/ request, which carries a company id and a trial id. It
 * implements ICompany, as several other company-scoped requests do. It declares no IReturn type.
 */
using System;
using ServiceStack;
using EvnoTro.API.ServiceModel.Interfaces;

namespace EvnoTro.API.ServiceModel.Dtos
{
  [Route("/trials/company/", "GET")]
  public class CompanyTrialsQuery : ICompany
  {
    [ApiMember(Description = "Enter the company and id you want to see the information for a resource, if blank company id and you are an admin, your company id will be used. If blank id, all resources will be shown ", IsRequired = true, ParameterType = "query")]
    public virtual Guid? CompanyId { get; set; }

    [ApiMember(Description = "Trial Id", IsRequired = true, ParameterType = "query")]
    public virtual int Id { get; set; }

  }

}
