/*
 * Customer record that implements IUser and ICustomFieldTable, holding identity keys, names and
 * contact data, twenty generic text and number columns, and audit fields. Custom field configs and
 * data, comments and ImageUrl are Ignore members set after loading. The class has no constructor,
 * so those lists start as null. Only Active, the two timestamps and CompanyId are marked Required.
 */
using EvnoTro.API.ServiceModel.Dtos;
using EvnoTro.API.ServiceModel.Interfaces;
using System;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Db
{
    public class Customer : BaseModel, IUser, ICustomFieldTable
    {
        /// <summary>
        /// Three identifiers exist side by side: the int IdentityId, the Guid Id and the Guid
        /// UserId. None of them is marked Required.
        /// </summary>
        public virtual int IdentityId { get; set; }
        public virtual Guid Id { get; set; }
        /// <summary>
        /// CustomerId is ignored by the mapping, and nothing in this class copies Id into it, so
        /// code that reads it must assign it first.
        /// </summary>
        [ServiceStack.DataAnnotations.Ignore]
        public virtual Guid CustomerId { get; set; }
        public virtual string Email { get; set; }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual IList<CustomFieldConfig> CustomFieldsConfig { get; set; }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual IList<CustomFieldData> CustomFieldsData { get; set; }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual IList<CustomerComment> Comments { get; set; }
        public virtual string Firstname { get; set; }

        /// <summary>
        /// CompanyRelation holds a CompanyCustomerRelation object and, unlike the lists above,
        /// carries no Ignore attribute.
        /// </summary>
        public virtual CompanyCustomerRelation CompanyRelation { get; set; }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual string ImageUrl { get; set; }

        public virtual Guid UserId { get; set; }
        public virtual string Lastname { get; set; }
        public virtual string Phone { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual bool Active { get; set; }
        public virtual string FacebookUsername { get; set; }
        /// <summary>
        /// TextField1 to TextField10 and NumberField1 to NumberField10 are generic slots of fixed
        /// count. The number slots are nullable doubles, so an unset value reads as null rather
        /// than 0.
        /// </summary>
        public virtual string TextField1 { get; set; }
        public virtual string TextField2 { get; set; }
        public virtual string TextField3 { get; set; }
        public virtual string TextField4 { get; set; }
        public virtual string TextField5 { get; set; }
        public virtual string TextField6 { get; set; }
        public virtual string TextField7 { get; set; }
        public virtual string TextField8 { get; set; }
        public virtual string TextField9 { get; set; }
        public virtual string TextField10 { get; set; }
        public virtual double? NumberField1 { get; set; }
        public virtual double? NumberField2 { get; set; }
        public virtual double? NumberField3 { get; set; }
        public virtual double? NumberField4 { get; set; }
        public virtual double? NumberField5 { get; set; }
        public virtual double? NumberField6 { get; set; }
        public virtual double? NumberField7 { get; set; }
        public virtual double? NumberField8 { get; set; }
        public virtual double? NumberField9 { get; set; }
        public virtual double? NumberField10 { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual DateTime Updated { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual DateTime Created { get; set; }
        public virtual string IpAddress { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual Guid CompanyId { get; set; }
    }
}
