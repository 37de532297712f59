/*
 * Defines the POST request that adds a comment, with an optional image link, to one customer. The
 * customer is named in the URL path, and the request implements ICompany.
 */
using System;
using ServiceStack;
using EvnoTro.API.ServiceModel.Dtos;
using EvnoTro.API.ServiceModel.Interfaces;

namespace EvnoTro.API.ServiceModel.Dtos
{
  /// <summary>
  /// ServiceStack matches route variables to properties without regard to case, so {customerid}
  /// binds to CustomerId.
  /// </summary>
  [Route("/customers/{customerid}/comments", "POST")]
  [ApiResponse(Description = "Returned if there is a validation error on the input parameters", StatusCode = 400)]
  [ApiResponse(Description = "Returned if the current user is not allowed to perform the action", StatusCode = 401)]
  public class CreateCustomerComments : ICompany
  {
    [ApiMember]
    public virtual Guid? CompanyId { get; set; }

    [ApiMember(IsRequired = true)]
    public virtual Guid CustomerId { get; set; }

    [ApiMember(IsRequired = true)]
    public virtual string Comments { get; set; }
    [ApiMember]
    public virtual Uri ImageUrl { get; set; }


  }


}
