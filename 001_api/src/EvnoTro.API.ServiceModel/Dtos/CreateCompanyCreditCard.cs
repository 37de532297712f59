/*
 * Defines the POST /billing/company/creditcard request, which records a card for a company. It
 * takes descriptive fields, an expiry year and month as strings, and a ticket reference used in
 * place of the card number.
 */
using System;
using ServiceStack;
using EvnoTro.API.ServiceModel.Interfaces;

namespace EvnoTro.API.ServiceModel.Dtos
{
  [Route("/billing/company/creditcard", "POST")]
  [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
  public class CreateCompanyCreditCard : ICompany
  {

    [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
    public virtual Guid? CompanyId { get; set; }

    [ApiMember(Description = "The credit card name")]
    public virtual string Name { get; set; }

    [ApiMember(Description = "The credit card type. In example Mastercard, Visa")]
    public virtual string Type { get; set; }

    [ApiMember(Description = "The credit card expiration Year")]
    public virtual string ExpYear { get; set; }

    [ApiMember(Description = "The credit card expiration month")]
    public virtual string ExpMonth { get; set; }

    [ApiMember(Description = "The credit card ticket name. This is secret information and won't be displayed")]
    public virtual string TicketId { get; set; }

  }
}
