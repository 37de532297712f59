/*
 * Holds the four editable contact fields of an admin profile as plain strings, with no route,
 * interface or validation attributes.
 */
using ServiceStack;
using EvnoTro.API.ServiceModel.Interfaces;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class UpdateAdminProfile
    {
        public virtual string Firstname { get; set; }
        public virtual string Lastname { get; set; }
        public virtual string Phone { get; set; }
        public virtual string Email { get; set; }
    }
}
