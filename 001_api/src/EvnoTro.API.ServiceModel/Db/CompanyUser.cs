/*
 * Staff user of a company that implements IUser. It is keyed by its own Guid Id, holds a separate
 * UserId, and can be tied to one Resource. Roles is an ignored list filled after loading, while
 * Active and IsSuperAdmin are required flags.
 */
using EvnoTro.API.ServiceModel.Interfaces;
using System;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Db
{
    public class CompanyUser : BaseModel, IUser
    {
        /// <summary>
        /// Roles starts as an empty list; Resource is left null until it is assigned.
        /// </summary>
        public CompanyUser()
        {
            Roles = new List<UserRole>();
        }

        /// <summary>
        /// Resource has no Ignore attribute, unlike Roles. ResourceId below is its nullable key,
        /// and null means the user is tied to no resource.
        /// </summary>
        public virtual Resource Resource { get; set; }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual List<UserRole> Roles { get; set; }

        public virtual string Email { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual Guid CompanyId { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual Guid Id { get; set; }
        public virtual int? ResourceId { get; set; }
        public virtual string WorkerId { get; set; }
        public virtual Guid UserId { get; set; }
        public virtual string Firstname { get; set; }
        public virtual string Lastname { get; set; }
        public virtual string Phone { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual bool Active { get; set; }        
        [ServiceStack.DataAnnotations.Required]
        public virtual bool IsSuperAdmin { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual DateTime CreatedDate { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual DateTime UpdatedDate { get; set; }
    }
}
