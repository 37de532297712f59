/*
 * ServiceStack request and response types for user accounts. The requests update a profile with an
 * optional new email, change a password given the existing one, confirm an email by token, and
 * upload images into a numbered folder type. The responses carry the user id, profile data and a
 * ResponseStatus typed as object. UserFavorites pairs a company id with company query data.
 */
using System;
using System.Net;
using EvnoTro.API.ServiceModel.Db;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos;

#region DTO
// User
[Route("/users", "PUT")]
[ApiResponse(Description = "Returned if there is a validation error on the input parameters", StatusCode = (int)HttpStatusCode.BadRequest)]
[ApiResponse(Description = "Returned if the current user is not allowed to perform the action", StatusCode = (int)HttpStatusCode.Unauthorized)]
public class UpdateUser: IReturn<UpdateUserResponse>
{
	/// <summary>
	/// Nullable, so the request can omit the user id; this class assigns no default.
	/// </summary>
	[ApiMember(Description = "The user id for your profile.")]
	public virtual Guid? UserId { get; set; }

	/// <summary>
	/// Optional new address; UpdateUserResponse has IsSentConfirmationUpdateEmail to go with it.
	/// </summary>
	public virtual string NewEmail { get; set; }
	/// <summary>
	/// Separate customer and admin profile parts; either may be null when it is not sent.
	/// </summary>
	public virtual UpdateCustomerProfile CustomerProfile { get; set; }
	public virtual UpdateAdminProfile AdminProfile { get; set; }
}
#endregion

#region DTO
// User
[Route("/users/changepassword", "PUT")]
[ApiResponse(Description = "Returned if there is a validation error on the input parameters", StatusCode = (int)HttpStatusCode.BadRequest)]
[ApiResponse(Description = "Returned if the current user is not allowed to perform the action", StatusCode = (int)HttpStatusCode.Unauthorized)]
public class UpdateUserPassword
{
	/// <summary>
	/// All three fields are marked required in the API metadata; the existing password is sent
	/// together with the new one.
	/// </summary>
	[ApiMember(IsRequired = true)]
	public virtual string Email { get; set; }
	[ApiMember(IsRequired = true)]
	public virtual string Password { get; set; }
	[ApiMember(IsRequired = true)]
	public virtual string ExistingPassword { get; set; }
}

#endregion

#region DTO
// User
[Route("/users/confirmemail", "GET")]
[ApiResponse(Description = "Returned if there is a validation error on the input parameters", StatusCode = (int)HttpStatusCode.BadRequest)]
[ApiResponse(Description = "Returned if the current user is not allowed to perform the action", StatusCode = (int)HttpStatusCode.Unauthorized)]

public class UpdateUserEmail : IReturn<UpdateUserEmailResponse>
{
	/// <summary>
	/// Token taken from the GET request.
	/// </summary>
	[ApiMember(IsRequired = true)]
	public virtual string Token { get; set; }
}
#endregion

#region DTO response
public class UpdateUserEmailResponse
{
	/// <summary>
	/// Typed as object, so any status value may be assigned and serialized.
	/// </summary>
	public virtual object ResponseStatus { get; set; }
	public virtual Guid? UserId { get; set; }
	public virtual string Email { get; set; }
}
#endregion

#region DTO response
public class UpdateUserResponse
{
	public virtual object ResponseStatus { get; set; }

	[ApiMember(Description = "The user id for your profile.", IsRequired = true)]
	public virtual Guid? UserId { get; set; }

	public virtual UserProfileResponse UserProfile { get; set; }
	public virtual AdminProfile AdminProfile { get; set; }
	public virtual bool? IsSentConfirmationUpdateEmail { get; set; }
}
#endregion

public class UploadImageResponse
{
	public virtual string FilePath { get; set; }
}

#region DTO
[Route("/images", "POST")]
public class UploadImagesRequest : IReturn<UploadImageResponse>
{
	[ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
	public virtual Guid? CompanyId { get; set; }

	/// <summary>
	/// Folder type code from 1 to 7, as listed in the description, passed as a query parameter; it
	/// is 0 when omitted, because the int is non-nullable.
	/// </summary>
	[ApiMember(IsRequired = true, Description = "1 - LogoType ,2 - Homepage, 3 - Newsletter, 4 - Resource, 5 - Service, 6 - Customer comments, 7 - Support Case Attachments", ParameterType = "query")]
	public virtual int FolderType { get; set; }
}
#endregion


#region DTO response
public class UserProfileResponse
{
	public virtual Guid Id { get; set; }
	public virtual string Firstname { get; set; }
	public virtual string Lastname { get; set; }
	public virtual string Phone { get; set; }
	public virtual string Email { get; set; }
}
#endregion

#region DTO response
/// <summary>
/// Pairs a company id with a company query response object.
/// </summary>
public class UserFavorites
{
	public virtual Guid CompanyId { get; set; }
	public virtual CompanyQueryResponse Company { get; set; }
}

#endregion
