/*
 * Defines the POST /customers/connect request, which names a customer by email and optionally
 * names a company. It declares no IReturn type and does not implement ICompany, even though it has
 * a CompanyId.
 */
using System;
using ServiceStack;
using EvnoTro.API.ServiceModel.Dtos;

namespace EvnoTro.API.ServiceModel.Dtos
{
  [Route("/customers/connect", "POST")]
  [ApiResponse(Description = "Returned if there is a validation error on the input parameters", StatusCode = 400)]
  [ApiResponse(Description = "Returned if the current user is not allowed to perform the action", StatusCode = 401)]
  public class ConnectCustomer
  {

    [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
    public virtual Guid? CompanyId { get; set; }

    [ApiMember(Description = "The customer email.", IsRequired = true)]
    public virtual string Email { get; set; }


  }

}
