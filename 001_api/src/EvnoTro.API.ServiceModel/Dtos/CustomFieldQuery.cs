/*
 * AutoQuery request for custom field definitions. GET /customfields queries CustomFieldConfig
 * through ServiceStack's generated handler and projects each match into a
 * CustomFieldQueryResponse. Filters narrow the results by field ids, owning company, table and
 * active state. Two include flags ask for the dropdown values and the connected services, which
 * land in Values as CustomFieldLookupResponse entries and in Services as CustomFieldServices
 * entries. The request implements ICompany, like the other request types here that carry a
 * nullable CompanyId.
 */
using EvnoTro.API.ServiceModel.Db;
using System;
using ServiceStack;
using System.Collections.Generic;
using EvnoTro.API.ServiceModel.Interfaces;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/customfields", "GET")]
    [ApiResponse(401, "You were unauthorized to call this service")]
    [ApiResponse(403, "You have too low privilegies to call this service")]
    public partial class CustomFieldQuery : QueryDb<CustomFieldConfig, CustomFieldQueryResponse>, IReturn<QueryResponse<CustomFieldQueryResponse>>, ICompany
    {
        public CustomFieldQuery()
        {
            // Ids starts as an empty array, so a query string without ids deserializes to an empty
            // array rather than null.
            Ids = new int[] { };
        }

        [ApiMember(Description = "One or multiple id's of custom fields to find", ParameterType = "query")]
        public virtual int[] Ids { get; set; }

        [ApiMember(Description = "Company id to find custom fields for", ParameterType = "query")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// Table is matched as a plain string; CustomFieldSlotsQuery takes the same parameter and
        /// marks it required.
        /// </summary>
        [ApiMember(Description = "Table to which the custom field belongs to", ParameterType = "query")]
        public virtual string Table { get; set; }

        [ApiMember(Description = "Active or removed fields, empty parameter includes both", ParameterType = "query")]
        public virtual bool? Active { get; set; }

        [ApiMember(Description = "If you want to include the custom fields values to select from when using dropdown as datatype", ParameterType = "query")]
        public virtual bool IncludeCustomFieldValues { get; set; }

        [ApiMember(DataType = "bool", Description = "If you want to include the connected services for the custom field", ParameterType = "query")]
        public virtual bool IncludeConnectedServices { get; set; }
    }

    public partial class CustomFieldQueryResponse
    {
        /// <summary>
        /// Both lists start empty, so a result whose values or services are never filled still
        /// serializes empty lists rather than null.
        /// </summary>
        public CustomFieldQueryResponse()
        {
            Values = new List<CustomFieldLookupResponse>();
            Services = new List<CustomFieldServices>();
        }

        [ApiMember(Description = "Custom field id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "Reference to company that owns the custom field configuration")]
        public virtual Guid CompanyId { get; set; }

        /// <summary>
        /// GroupId is nullable while FieldId is a plain int, so an absent group reads as null but
        /// an unset field id reads as 0.
        /// </summary>
        [ApiMember(Description = "Group id")]
        public virtual int? GroupId { get; set; }

        [ApiMember(Description = "Field id")]
        public virtual int FieldId { get; set; }

        [ApiMember(Description = "Configuration name. Example: 'Number of persons'.")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "Field width. Example: 20")]
        public virtual int Width { get; set; }

        /// <summary>
        /// Names the storage column, tying this definition to the Column carried by CustomFieldData
        /// values.
        /// </summary>
        [ApiMember(Description = "Column in database where to store the information. Example: 'TextField1'")]
        public virtual string Column { get; set; }

        [ApiMember(Description = "Custom field description. Example: 'For how many persons is this booking?'")]
        public virtual string Description { get; set; }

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

        [ApiMember(Description = "Regular expression id for validation of the field")]
        public virtual int? RegExId { get; set; }

        [ApiMember(Description = "Error message shown if the regular expression validation failed")]
        public virtual string RegExErrorMessage { get; set; }

        /// <summary>
        /// IsPublic and IsHidden are separate flags, one for visibility to the customer and one for
        /// visibility in lists, so a field can be public yet hidden in lists.
        /// </summary>
        [ApiMember(Description = "If the field is visible to the customer")]
        public virtual bool IsPublic { get; set; }

        [ApiMember(Description = "If the field should be hidden in lists")]
        public virtual bool IsHidden { get; set; }

        [ApiMember(Description = "Table to which the field belongs")]
        public virtual string Table { get; set; }

        [ApiMember(Description = "The values to select from if Datatype is DropDown for this custom field")]
        public virtual List<CustomFieldLookupResponse> Values { get; set; }

        [ApiMember(Description = "The services that is connected to the schedule")]
        public virtual List<CustomFieldServices> Services { get; set; }
    }

    public partial class CustomFieldServices
    {
        /// <summary>
        /// A compact service reference with id, name and image address; ImageUrl is a System.Uri
        /// and serializes as its string form.
        /// </summary>
        public virtual int Id { get; set; }
        [ApiMember(Description = "Name of the service")]
        public virtual string Name { get; set; }
        [ApiMember(Description = "The image url of the service")]
        public virtual Uri ImageUrl { get; set; }
    }
}
