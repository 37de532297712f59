/*
 * Request and response shapes for registering a user. CreateUser is POSTed to /users, and its
 * IReturn marker tells typed ServiceStack clients to expect a CreateUserResponse. CurrentUserQuery
 * uses the same path with GET, so the verb alone selects the operation.
 */
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/users", "POST")]
    [ApiResponse(400, "Returned if there is a validation error on the input parameters")]
    [ApiResponse(401, "Returned if the current user is not allowed to perform the action")]
    public class CreateUser : IReturn<CreateUserResponse>
    {
        /// <summary>
        /// IsRequired affects only the generated API metadata; the property itself still accepts
        /// null.
        /// </summary>
        [ApiMember(IsRequired = true)]
        public virtual string Firstname { get; set; }

        [ApiMember(IsRequired = true)]
        public virtual string Lastname { get; set; }

        [ApiMember(IsRequired = false)]
        public virtual string Phone { get; set; }

        [ApiMember(IsRequired = true)]
        public virtual string Email { get; set; }

        [ApiMember(IsRequired = false)]
        public virtual string Password { get; set; }
    }

    public class CreateUserResponse
    {
        /// <summary>
        /// Typed as object, so it carries whatever status value the service assigns.
        /// </summary>
        public virtual object ResponseStatus { get; set; }

        public virtual Guid? Id { get; set; }

        public virtual Guid? UserId { get; set; }
        public virtual string Email { get; set; }
        public virtual string Firstname { get; set; }
        public virtual string Lastname { get; set; }
        public virtual string Phone { get; set; }

        public virtual DateTime? CreatedDate { get; set; }
    }
}
