/*
 * ServiceStack PUT request for a company's system settings. Every field is a nullable bool or a
 * string, so each one can be left out of a request. Per its description, CompanyId falls back to
 * the logged-in user's company when empty.
 */
using System;
using System.Net;
using EvnoTro.API.ServiceModel.Db;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace EvnoTro.API.ServiceModel.Dtos;

/// <summary>
/// No IReturn&lt;T&gt; is declared, so typed clients get no response type from this request.
/// </summary>
[Route("/settings/system", "PUT")]
[ApiResponse(Description = "You were unauthorized to call this service", StatusCode = (int)HttpStatusCode.Unauthorized)]
[ApiResponse(Description = "You have too low privilegies to call this service", StatusCode = (int)HttpStatusCode.Forbidden)]
public class UpdateSystemSetting : ICompany
{
    [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
    public virtual Guid? CompanyId { get; set; }

    /// <summary>
    /// Nullable flags keep an omitted value (null) apart from an explicit false.
    /// </summary>
    [ApiMember(DataType = "bool", Description="If the booking is active or not")]
    public virtual bool? Active { get; set; }

    [ApiMember(DataType = "string", Description="If the booking is not active, what message to show to the customers")]
    public virtual string InactiveMessage { get; set; }

    [ApiMember(DataType = "bool", Description="If the company should be visible in search results on hompage")]
    public virtual bool? Searchable { get; set; }

    [ApiMember(DataType = "string", Description="If you have a google analytics account and want to track your customers behaviors.")]
    public virtual string GATrackingId { get; set; }

    [ApiMember(DataType = "string", Description="If you have a facebook account and want to track your customers behaviors.")]
    public virtual string FacebookPixelId { get; set; }

    [ApiMember(DataType = "bool", Description="If you want your customers to be albe to change language on your homepage")]
    public virtual bool? MultiLanguage { get; set; }

    [ApiMember(DataType = "bool", Description="If you want your own written text on your homepage to be translated using google analytics when a user changes language")]
    public virtual bool? EnableAPITranslation { get; set; }

    /// <summary>
    /// Language code string such as SE, NO or EN, as the member description lists; this class does
    /// not check it.
    /// </summary>
    [ApiMember(DataType = "string", Description="What is the standard language your homepage information is written in. Select from the different countries, ie. SE,NO,EN")]
    public virtual string DefaultLanguage { get; set; }

}
