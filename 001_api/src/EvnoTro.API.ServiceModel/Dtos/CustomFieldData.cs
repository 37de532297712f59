/*
 * Shapes for custom fields attached to records. CustomFieldConfigData describes how a field is
 * presented and validated, with its dropdown choices in Values. CustomFieldData carries one
 * field's stored value together with the column it lives in. CustomFieldLookupResponse and
 * CustomFieldValueResponse are two forms of a selectable value: the first has an id, an active
 * flag and a sort order, the second only the text. CustomerQueryResponse uses
 * CustomFieldConfigData for its field definitions and CustomFieldData for the values.
 */
using ServiceStack;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class CustomFieldConfigData
    {
        public CustomFieldConfigData()
        {
            // Values starts empty, so a field whose choices are never filled still serializes an
            // empty list rather than null.
            Values = new List<CustomFieldValueResponse>();
        }

        [ApiMember(Description = "Custom field id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "Configuration name. Example: 'Number of persons'.")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "Custom field description. Example: 'For how many persons is this booking?'")]
        public virtual string Description { get; set; }

        /// <summary>
        /// Nullable here, whereas CustomFieldQueryResponse declares Width as a plain int.
        /// </summary>
        [ApiMember(Description = "Field width. Example: 20 for 20px")]
        public virtual int? Width { get; set; }

        [ApiMember(Description = "Data field of custom field. Valid values are: TextBox, ... Example: 'TextBox'")]
        public virtual string DataType { get; set; }

        [ApiMember(Description = "Default value of the field. Example: '3'")]
        public virtual string DefaultValue { get; set; }

        [ApiMember(Description = "Determines if the field is required to have a value or not")]
        public virtual bool IsMandatory { get; set; }

        [ApiMember(Description = "Error message shown to the user if the field data is required but not entered")]
        public virtual string MandatoryErrorMessage { get; set; }

        [ApiMember(Description = "Max lenght of the field")]
        public virtual int MaxLength { get; set; }

        [ApiMember(Description = "If the field should have multiple lines")]
        public virtual bool MultipleLineText { get; set; }

        [ApiMember(Description = "Regular expression used for validation of the field")]
        public virtual string RegEx { get; set; }

        [ApiMember(Description = "Error message shown if the regular expression validation failed")]
        public virtual string RegExErrorMessage { get; set; }

        [ApiMember(Description = "The values to select from if Datatype is DropDown for this custom field")]
        public virtual List<CustomFieldValueResponse> Values { get; set; }
    }

    public class CustomFieldData
    {
        public virtual int Id { get; set; }
        public virtual string Column { get; set; }
        public virtual string Name { get; set; }
        public virtual string Description { get; set; }
        /// <summary>
        /// Value is a string for every DataType, so a number such as 3 arrives as "3".
        /// </summary>
        public virtual string Value { get; set; }

        [ApiMember(Description = "Data field of custom field. Valid values are: TextBox, ... Example: 'TextBox'")]
        public virtual string DataType { get; set; }
    }

    public class CustomFieldGroupValue
    {
        /// <summary>
        /// Nullable short, so an unset order stays null rather than becoming 0.
        /// </summary>
        public virtual short? SortOrder { get; set; }
        public virtual string Value { get; set; }
    }

    public class CustomFieldLookupResponse
    {
        public virtual int? Id { get; set; }
        public virtual bool? Active { get; set; }
        public virtual int? SortOrder { get; set; }
        public virtual string Value { get; set; }
    }

    public class CustomFieldValueResponse
    {
        public virtual string Value { get; set; }
    }
}
