/*
 * Holds the data returned for one administrator. This is a flat user record plus an optional
 * nested resource and a list of roles. The resource and role members are separate objects, and the
 * query's Include flags ask for them. CompanyUserResource carries the resource's contact details,
 * display color and image. It also holds four independent switches that say which email and SMS
 * notifications and reminders the resource wants.
 */
using System;
using System.Collections.Generic;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
  public class CompanyUserQueryResponse
  {
    public CompanyUserQueryResponse()
    {
      // Roles starts as an empty list so that a user with no roles, or a query that skipped them,
      // serializes as an empty array rather than null.
      Roles = new List<CompanyUserRolesQueryResponse>();
    }

    public virtual Guid Id { get; set; }
    public virtual Guid CompanyId { get; set; }
    public virtual string Firstname { get; set; }
    public virtual string Lastname { get; set; }
    public virtual string Email { get; set; }
    public virtual string Phone { get; set; }

    /// <summary>
    /// A string here, while CreateCompanyUser takes WorkerId as int?, so the same value has two
    /// types across the request and the response.
    /// </summary>
    public virtual string WorkerId { get; set; }

    /// <summary>
    /// The bare id can be present while Resource stays null, because the nested object is a
    /// separate member.
    /// </summary>
    public virtual int? ResourceId { get; set; }


    [ApiMember(Description = "The resource information connected to the administrator.")]
    public virtual CompanyUserResource Resource { get; set; }

    [ApiMember(Description = "The roles that are connected to the administrator.")]
    public virtual List<CompanyUserRolesQueryResponse> Roles { get; set; }
    public virtual bool Active { get; set; }
    public virtual DateTime Created { get; set; }
    public virtual DateTime Updated { get; set; }

  }

  public class CompanyUserResource
  {
    [ApiMember(Description = "The resource id")]
    public virtual int  Id { get; set; }
    [ApiMember(Description = "The resource name")]
    public virtual string Name { get; set; }
    [ApiMember(Description = "The resource status")]
    public virtual bool Active { get; set; }
    [ApiMember(Description = "The resource description")]
    public virtual string Description { get; set; }
    [ApiMember(Description = "The resource email")]
    public virtual string Email { get; set; }
    [ApiMember(Description = "The resource phone")]
    public virtual string Phone { get; set; }
    [ApiMember(Description = "The resource color")]
    public virtual string Color { get; set; }
    [ApiMember(Description = "The resource image")]
    public virtual Uri ImageUrl { get; set; }
    /// <summary>
    /// The four notification and reminder switches are separate bools, so each email or SMS choice
    /// is set on its own.
    /// </summary>
    [ApiMember(Description = "If the resource want to receive email notifications")]
    public virtual bool EmailNotification { get; set; }
    [ApiMember(Description = "If the resource want to receive sms notifications")]
    public virtual bool SMSNotification { get; set; }
    [ApiMember(Description = "If the resource want to receive email reminders")]
    public virtual bool EmailReminder { get; set; }
    [ApiMember(Description = "If the resource want to receive sms reminders")]
    public virtual bool SMSReminder { get; set; }
  }

}
