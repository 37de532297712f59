/*
 * Defines the POST /administrators/ request, which creates a company administrator. It takes the
 * person's contact details, an optional resource link, an optional worker id and a role list. The
 * request implements ICompany, and its role list starts empty.
 */
using System;
using System.Collections.Generic;
using ServiceStack;
using EvnoTro.API.ServiceModel.Interfaces;

namespace EvnoTro.API.ServiceModel.Dtos
{
  [Route("/administrators/", "POST")]
  [ApiResponse(Description = "Returned if there is a validation error on the input parameters", StatusCode = 400)]
  [ApiResponse(Description = "Returned if the current user is not allowed to perform the action", StatusCode = 401)]
  public class CreateCompanyUser : ICompany
  {
    public CreateCompanyUser()
    {
      // Starts empty so that omitting roles sends an empty list rather than null.
      Roles = new List<AddCompanyUserRolesResponse>();
    }

    [ApiMember(Description = "Enter the company and id for the customer, if blank company id and you are an admin, your company id will be used.", ParameterType = "query")]
    public virtual Guid? CompanyId { get; set; }

    [ApiMember(IsRequired = true)]
    public virtual string Firstname { get; set; }

    [ApiMember(IsRequired = true)]
    public virtual string Lastname { get; set; }

    [ApiMember(IsRequired = true)]
    public virtual string Phone { get; set; }

    [ApiMember(IsRequired = true)]
    public virtual string Email { get; set; }

    [ApiMember]
    public virtual int? ResourceId { get; set; }

    [ApiMember]
    public virtual List<AddCompanyUserRolesResponse> Roles { get; set; }

    [ApiMember]
    public virtual int? WorkerId { get; set; }

  }
}
