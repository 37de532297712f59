/*
 * Holds the company side of a booking as returned to callers: identity, logo, category, postal
 * address, coordinates, contact details, site path and whether the company is marked as a
 * favourite.
 */
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class BookedCompany
    {
        public virtual Guid Id { get; set; }
        public virtual string Name { get; set; }
        public virtual Uri LogoType { get; set; }
        public virtual string Category { get; set; }

        public virtual string Street1 { get; set; }
        public virtual string Street2 { get; set; }
        public virtual string ZipCode { get; set; }
        public virtual string City { get; set; }
        public virtual string CountryId { get; set; }
        /// <summary>
        /// The coordinates are strings, so no numeric range or format is enforced here.
        /// </summary>
        public virtual string Longitude { get; set; }
        public virtual string Latitude { get; set; }
        public virtual string Phone { get; set; }
        public virtual string Email { get; set; }
        public virtual string HomePage { get; set; }
        public virtual string SitePath { get; set; }
        public virtual bool IsFavorite { get; set; }
    }
}
