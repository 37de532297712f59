/*
 * A company's configuration of one custom field. FieldId points at the CustomField definition,
 * optional GroupId and RegExId add grouping and a pattern, and required flags control public
 * visibility, hiding, mandatory input and multi-line text. Values, Services and RegEx are marked
 * Ignore and filled after loading, while CustomField and CustomFieldServiceRelation carry no
 * Ignore attribute.
 */
using EvnoTro.API.ServiceModel.Dtos;
using System;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Db
{
    public class CustomFieldConfig : BaseModel
    {
        /// <summary>
        /// Starts all three lists empty. RegEx and CustomField stay null until they are set, so
        /// code must check them before use.
        /// </summary>
        public CustomFieldConfig()
        {
            Values = new List<CustomFieldValue>();
            Services = new List<Service>();
            CustomFieldServiceRelation = new List<CustomFieldServiceRelation>();
        }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual List<CustomFieldValue> Values { get; set; }
        public virtual CustomField CustomField { get; set; }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual RegEx RegEx { get; set; }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual List<Service> Services { get; set; }
        /// <summary>
        /// Holds the rows that link this config to services by ServiceId; Services, by contrast, is
        /// the ignored list of the Service objects themselves.
        /// </summary>
        public virtual List<CustomFieldServiceRelation> CustomFieldServiceRelation { get; set; }

        [ServiceStack.DataAnnotations.Required]
        public virtual Guid CompanyId { get; set; }
        public virtual int Id { get; set; }
        public virtual int? GroupId { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual int FieldId { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual int IconId { get; set; }
        /// <summary>
        /// RegExId is nullable, so a config may have no pattern assigned; RegExErrorMessage is also
        /// optional.
        /// </summary>
        public virtual int? RegExId { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Name { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Description { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Datatype { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual int MaxLength { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual bool IsPublic { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual bool IsHidden { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual bool IsMandatory { get; set; }
        public virtual string DefaultValue { get; set; }
        public virtual string RegExErrorMessage { get; set; }
        public virtual string MandatoryErrorMessage { get; set; }
        public virtual int? Width { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual bool MultipleLineText { get; set; }
    }
}
