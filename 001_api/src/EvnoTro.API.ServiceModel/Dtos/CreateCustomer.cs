/*
 * Defines the POST /customers request, which creates a customer. Name and phone are marked
 * required, while email, password and custom fields are optional. It does not implement ICompany,
 * although it carries a nullable CompanyId.
 */
using System;
using System.Collections.Generic;
using ServiceStack;
using EvnoTro.API.ServiceModel.Dtos;

namespace EvnoTro.API.ServiceModel.Dtos
{
  [Route("/customers", "POST")]
  [ApiResponse(Description = "Returned if there is a validation error on the input parameters", StatusCode = 400)]
  [ApiResponse(Description = "Returned if the current user is not allowed to perform the action", StatusCode = 401)]
  public class CreateCustomer 
  {
    public CreateCustomer()
    {
      // CustomFields starts empty so that a client sending no custom values gives an empty list
      // rather than null.
      CustomFields = new List<AddCustomField>();
    }

    [ApiMember(Description = "Enter the company and id for the customer, if blank company id and you are an admin, your company id will be used.", ParameterType = "query")]
    public virtual Guid? CompanyId { get; set; }

    [ApiMember(IsRequired = true)]
    public virtual string Firstname { get; set; }

    [ApiMember(IsRequired = true)]
    public virtual string Lastname { get; set; }
    
    [ApiMember(IsRequired = true)]
    public virtual string Phone { get; set; }

    [ApiMember]
    public virtual string Email { get; set; }

    [ApiMember]
    public virtual string Password { get; set; }

    [ApiMember(Description="If Custom Fields are added to the customer, here you will send the id and the value for each custom field to be updated")]
    public virtual List<AddCustomField> CustomFields { get; set; }

  }
  
}
