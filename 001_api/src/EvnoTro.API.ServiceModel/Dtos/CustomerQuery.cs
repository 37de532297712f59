/*
 * AutoQuery request for customers. GET /customers runs ServiceStack's generated query over
 * Customer and projects each row into a CustomerQueryResponse. The request narrows by company,
 * customer, user profile, free-text search and visibility. Four include flags ask for custom field
 * definitions, custom field values, comments and access keys, and each extra lands in its own list
 * on the response.
 */
using EvnoTro.API.ServiceModel.Db;
using System;
using System.Collections.Generic;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/customers", "GET")]
    [ApiResponse(401, "You were unauthorized to call this service")]
    public partial class CustomerQuery : QueryDb<Customer, CustomerQueryResponse>, IReturn<QueryResponse<CustomerQueryResponse>>
    {
        /// <summary>
        /// IsRequired affects only the generated metadata, so a request without CompanyId still
        /// binds, with null here.
        /// </summary>
        [ApiMember(Description = "Enter the company and id you want to see the information for a customer, if blank company id and you are an admin, your company id will be used. If blank id, all resources will be shown ", IsRequired = true, ParameterType = "query")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "Enter the customer id you want to see the information for a customer. Only admins are allowed to see all customers on their company, users can only see their own customer info.", ParameterType = "query")]
        public virtual Guid? CustomerId { get; set; }

        [ApiMember(Description = "Enter the user id you want to see the information for a customer. Only admins are allowed to see all customers on their company, users can only see their own customer info. User Id is the userprofile", ParameterType = "query")]
        public virtual Guid? UserId { get; set; }

        [ApiMember(Description = "Will search by any customer name,phone or email that contains the searchstring provided.", ParameterType = "query")]
        public virtual string Search { get; set; }

        [ApiMember(Description = "If you want to filter on visible customers.", ParameterType = "query")]
        public virtual bool? Visible { get; set; }

        /// <summary>
        /// IncludeCustomFieldValues pairs with CustomFieldValues (CustomFieldData items) and
        /// IncludeCustomFields with CustomFields (CustomFieldConfigData items) on the response.
        /// </summary>
        [ApiMember(DataType = "boolean", Description = "If you want to include the connected custom fields", ParameterType = "query")]
        public virtual bool IncludeCustomFieldValues { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the connected custom fields", ParameterType = "query")]
        public virtual bool IncludeCustomFields { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the comments on the customer", ParameterType = "query")]
        public virtual bool IncludeComments { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include access keys", ParameterType = "query")]
        public virtual bool IncludeAccessKeys { get; set; }
    }

    public partial class CustomerQueryResponse
    {
        /// <summary>
        /// Every list starts empty, so a response whose lists are never filled still serializes
        /// empty lists rather than null.
        /// </summary>
        public CustomerQueryResponse()
        {
            CustomFields = new List<CustomFieldConfigData>();
            CustomFieldValues = new List<CustomFieldData>();
            Comments = new List<CustomerCommentsResponse>();
            AccessKeys = new List<UserAccessKeys>();
        }

        public virtual Guid Id { get; set; }
        public virtual string Firstname { get; set; }
        public virtual string Lastname { get; set; }
        public virtual string Email { get; set; }
        public virtual string Phone { get; set; }
        public virtual string ImageUrl { get; set; }
        /// <summary>
        /// PinCode and CardId are strings, so leading zeros such as 0042 are kept.
        /// </summary>
        public virtual string PinCode { get; set; }
        public virtual string CardId { get; set; }
        public virtual List<CustomFieldConfigData> CustomFields { get; set; }
        public virtual List<CustomFieldData> CustomFieldValues { get; set; }
        public virtual List<CustomerCommentsResponse> Comments { get; set; }
        public virtual List<UserAccessKeys> AccessKeys { get; set; }
        /// <summary>
        /// Updated and Created are non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public virtual DateTime Updated { get; set; }
        public virtual DateTime Created { get; set; }
        /// <summary>
        /// Typed as object, so it carries whatever status value the service assigns.
        /// </summary>
        public virtual object ResponseStatus { get; set; }
    }
}
