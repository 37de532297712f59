using ServiceStack;
using System;
using System.Collections.Generic;
using EvnoTro.API.ServiceModel.Interfaces;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// Binds this request to POST /customfields in ServiceStack; the 400 and 401 entries only
    /// document responses in the API metadata. CompanyId is nullable so callers may leave it out,
    /// and its description says the logged-in user's company is then used.
    /// </summary>
    [Route("/customfields", "POST")]
    [ApiResponse(Description = "Returned if there is a validation error on the input parameters", StatusCode = 400)]
    [ApiResponse(Description = "Returned if the current user is not allowed to perform the action", StatusCode = 401)]
    public class CreateCustomField : ICompany
    {
        /// <summary>
        /// Both collections start empty, so a newly constructed request never carries a null list
        /// into the handler.
        /// </summary>
        public CreateCustomField()
        {
            // Values holds the options to pick from, which its description ties to a DropDown
            // Datatype; for a TextBox field an empty list is the normal state.
            Values = new List<CustomFieldGroupValue>();
            // Services lists the services this field is connected to. It starts empty here, and
            // its description states how a null list is treated.
            Services = new List<CustomFieldServices>();
        }
        /// <summary>
        /// The company id, if empty will use the company id for the user you are logged in with.
        /// </summary>
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// Field id
        /// </summary>
        [ApiMember(Description = "Field id")]
        public virtual int FieldId { get; set; }

        /// <summary>
        /// Configuration name
        /// </summary>
        [ApiMember(Description = "Configuration name. Example: 'Number of persons'.", IsRequired = true)]
        public virtual string Name { get; set; }

        /// <summary>
        /// Custom field description.
        /// </summary>
        [ApiMember(Description = "Custom field description. Example: 'For how many persons is this booking?'", IsRequired = true)]
        public virtual string Description { get; set; }

        /// <summary>
        /// Custom field icon id
        /// </summary>
        [ApiMember(Description = "Custom field icon id. Example: '1   House,2   Calendar,3   Building,4   Cart,5   Find,6   Blue flag,7   Green flag,8   Information,9   Lightning,10  Page edit,11  Pencil,12  Link,13  Star,14  User,15  Tick,16  Wrench,17  Clock'", IsRequired = true)]
        public virtual int IconId { get; set; }

        /// <summary>
        /// Width of custom field
        /// </summary>
        [ApiMember(Description = "Field width. Example: 20")]
        public virtual int Width { get; set; }

        /// <summary>
        /// Datatype of custom field (valid values: TextBox, DropDown)
        /// </summary>
        [ApiMember(Description = "Data field of custom field. Valid values are: TextBox, DropDown Example: 'TextBox'")]
        public virtual string Datatype { get; set; }

        /// <summary>
        /// Default value
        /// </summary>
        [ApiMember(Description = "Default value of the field. Example: '3'")]
        public virtual string DefaultValue { get; set; }

        /// <summary>
        /// If the field is mandatory.
        /// </summary>
        [ApiMember(Description = "Determines if the field is required to have a value or not. Default is false")]
        public virtual bool IsMandatory { get; set; }

        /// <summary>
        /// Mandatory error message
        /// </summary>
        [ApiMember(Description = "Error message shown to the user if the field data is required but not entered")]
        public virtual string MandatoryErrorMessage { get; set; }

        /// <summary>
        /// Max lenght of the field
        /// </summary>
        [ApiMember(Description = "Max lenght of the field. Default is 500", IsRequired = true)]
        public virtual int MaxLength { get; set; }

        /// <summary>
        /// If should be multiple lines
        /// </summary>
        [ApiMember(Description = "If the field should have multiple lines. Defualt is false")]
        public virtual bool MultipleLineText { get; set; }

        /// <summary>
        /// Regular expression id if custom field should be validated
        /// </summary>
        [ApiMember(Description = "Regular expression used for validation of the field")]
        public virtual int? RegExId { get; set; }

        /// <summary>
        /// Regular expression error message
        /// </summary>
        [ApiMember(Description = "Error message shown if the regular expression validation failed")]
        public virtual string RegExErrorMessage { get; set; }

        /// <summary>
        /// If the field is public
        /// </summary>
        [ApiMember(Description = "If the field is visible to the customer. Default is true")]
        public virtual bool IsPublic { get; set; }

        /// <summary>
        /// If the field should be hidden in client list
        /// </summary>
        [ApiMember(Description = "If the field should be hidden in lists. Default is false")]
        public virtual bool IsHidden { get; set; }

        /// <summary>
        /// Saved values for this custom field if Datatype is DropDown
        /// </summary>
        [ApiMember(Description = "The values to select from if Datatype is DropDown for this custom field")]
        public virtual List<CustomFieldGroupValue> Values { get; set; }

        /// <summary>
        /// List of services connected to the custom field
        /// </summary>
        [ApiMember(Description = "The services that is connected to the schedule. If null it will be connected to all services.")]
        public virtual List<CustomFieldServices> Services { get; set; }
    }
}
