/*
 * Company entity. The lower block of properties is the stored record, and most of the upper block
 * is marked Ignore, which keeps it out of the ServiceStack data mapping and leaves calling code to
 * fill it. Several ignored members sit beside stored keys, such as Status beside StatusId. The
 * constructor seeds only the two license lists, so the other ignored references start as null.
 */
using EvnoTro.API.ServiceModel.Dtos;
using EvnoTro.API.ServiceModel.Enums;
using System;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Db
{
    public class Company : BaseModel
    {
        /// <summary>
        /// Starts both license lists empty, so callers can add to them without a null check.
        /// CurrentLicense, CustomerCustomFieldsConfig and the settings objects are not set here and
        /// stay null until assigned.
        /// </summary>
        public Company()
        {
            Licenses = new List<License>();
            ActiveLicenses = new List<License>();
        }
        /// <summary>
        /// Status is an enum view next to the stored StatusId. Nothing in this class keeps the two
        /// in step, so code that changes one must also update the other.
        /// </summary>
        [ServiceStack.DataAnnotations.Ignore]
        public virtual CompanyStatus Status { get; set; }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual bool Active { get; set; }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual IList<CustomFieldConfig> CustomerCustomFieldsConfig { get; set; }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual string BookingAgreements { get; set; }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual BookingSettings BookingSettings { get; set; }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual PaymentSetting PaymentSettings { get; set; }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual CompanySetting Settings { get; set; }
        /// <summary>
        /// Distance is nullable, so a company with no computed distance can be told apart from one
        /// at distance zero.
        /// </summary>
        [ServiceStack.DataAnnotations.Ignore]
        public virtual double? Distance { get; set; }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual List<License> Licenses { get; set; }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual List<License> ActiveLicenses { get; set; }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual License CurrentLicense { get; set; }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual bool IsFreeAccount { get; set; }
        /// <summary>
        /// Unlike its neighbours, Category has no Ignore attribute. CategoryId below holds the
        /// stored key for it.
        /// </summary>
        public virtual CompanyCategory Category { get; set; }
        /// <summary>
        /// Lat and Lon are marked Ignore, so coordinates are not saved through this entity.
        /// </summary>
        [ServiceStack.DataAnnotations.Ignore]
        public virtual double Lat { get; set; }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual double Lon { get; set; }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual bool IsFavorite { get; set; }


        /// <summary>
        /// Company keys are Guids, which matches the Guid CompanyId properties on the other
        /// entities.
        /// </summary>
        [ServiceStack.DataAnnotations.Required]
        public virtual Guid Id { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string OrganisationNumber { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual int StatusId { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual int CategoryId { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string SitePath { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Name { get; set; }
        public virtual string Street1 { get; set; }
        public virtual string Street2 { get; set; }
        public virtual string ZipCode { get; set; }
        public virtual string City { get; set; }
        public virtual string OpeningHours { get; set; }
        public virtual string FaxNumber { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Email { get; set; }
        public virtual string Phone { get; set; }
        public virtual string Details { get; set; }
        public virtual string LogoType { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual bool ApprovedByAdmin { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual DateTime Updated { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual DateTime Created { get; set; }
        public virtual string IpAddress { get; set; }
        public virtual string Homepage { get; set; }
        public virtual string DomainName { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Country { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual int CompanyOwnerId { get; set; }
        /// <summary>
        /// TypeId is the only nullable key here; null means no type is assigned.
        /// </summary>
        public virtual int? TypeId { get; set; }
    }
}
