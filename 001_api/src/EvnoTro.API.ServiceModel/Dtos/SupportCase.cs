/*
 * ServiceStack request and response types for support cases. A POST creates a case and returns its
 * new integer id, and a PUT to the case's path updates it. Both requests implement ICompany and
 * carry a nullable company id. The create request marks title, description, type and area as
 * required, while the update request makes type and area nullable so a request can leave them out.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.Serialization;
using EvnoTro.API.ServiceModel.Db;
using EvnoTro.API.ServiceModel.Interfaces;
using EvnoTro.API.ServiceModel.Support;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos;

/// <summary>
/// POST route; IReturn&lt;CreateSupportCaseResponse&gt; lets typed clients read the new case id
/// from the response.
/// </summary>
[Route("/support/cases", "POST")]
[ApiResponse(Description = "You were unauthorized to call this service", StatusCode = (int)HttpStatusCode.Unauthorized)]
[ApiResponse(Description = "You have too low privilegies to call this service", StatusCode = (int)HttpStatusCode.Forbidden)]
public class CreateSupportCase : IReturn<CreateSupportCaseResponse>, ICompany
{
    [ApiMember(Description = "Enter the company id, if blank company id and you are an admin, your company id will be used.", IsRequired = true)]
    public virtual Guid? CompanyId { get; set; }

    [ApiMember(Description = "The case title.", IsRequired = true)]
    public virtual string Title { get; set; }

    [ApiMember(Description = "The case description.", IsRequired = true)]
    public virtual string Description { get; set; }

    /// <summary>
    /// A non-nullable int, so an omitted value arrives as 0; IsRequired only marks the member in
    /// the API metadata.
    /// </summary>
    [ApiMember(Description = "If the case type id.", IsRequired = true)]
    public virtual int CaseTypeId { get; set; }

    [ApiMember(Description = "If the case area id.", IsRequired = true)]
    public virtual int CaseAreaId { get; set; }

    /// <summary>
    /// Optional list of uploaded file paths; it is null when omitted, since it has no initializer.
    /// </summary>
    [ApiMember(Description = "A list of file paths that were uploaded by the customer.")]
    public List<string> Attachments { get; set; }
}

/// <summary>
/// The {id} route segment binds to Id. No IReturn is declared, so typed clients get no response
/// type from this class.
/// </summary>
[Route("/support/cases/{id}", "PUT")]
[ApiResponse(Description = "You were unauthorized to call this service", StatusCode = (int)HttpStatusCode.Unauthorized)]
[ApiResponse(Description = "You have too low privilegies to call this service", StatusCode = (int)HttpStatusCode.Forbidden)]
public class UpdateSupportCase : ICompany
{
    [ApiMember(Description = "Enter the company id, if blank company id and you are an admin, your company id will be used.", IsRequired = true)]
    public virtual Guid? CompanyId { get; set; }
    [ApiMember(Description = "The support case id", ParameterType = "path")]
    public virtual int Id { get; set; }

    [ApiMember(Description = "The case title.")]
    public virtual string Title { get; set; }

    [ApiMember(Description = "The case description.")]
    public virtual string Description { get; set; }

    /// <summary>
    /// Nullable, unlike on the create request, so an update can omit the type and area.
    /// </summary>
    [ApiMember(Description = "If the case type id.")]
    public virtual int? CaseTypeId { get; set; }

    [ApiMember(Description = "If the case area id.")]
    public virtual int? CaseAreaId { get; set; }
}

/*
 * Result classes
 */
public class CreateSupportCaseResponse
{
    public virtual int Id { get; set; }
}
