/*
 * AutoQuery GET on the support cases route, which reads SupportCase rows and returns them as
 * SupportCaseQueryResponse items. CompanyId, Active and Id are nullable and can be left unset.
 * Every Include flag is a plain bool that stays false unless the caller sends true. The flags in
 * the region ask for extra data: the status, type and area details of each case, its comments and
 * attachments, and the lists of status, type and area options to pick from.
 */
using EvnoTro.API.ServiceModel.Db;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;
using System.Net;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/support/cases", "GET")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    public class SupportCaseQuery : QueryDb<SupportCase, SupportCaseQueryResponse>, ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// Nullable, so the caller can ask for active cases, ask for inactive cases, or leave this
        /// unset.
        /// </summary>
        [ApiMember(DataType = "boolean", Description = "If you want to search on active support cases", ParameterType = "query")]
        public virtual bool? Active { get; set; }

        [ApiMember(DataType = "int", Description = "Support Case Id", ParameterType = "query")]
        public virtual int? Id { get; set; }

        /// <summary>
        /// This is a query-string bool, for example ?IncludeComments=true, and it is false when
        /// left out.
        /// </summary>
        [ApiMember(DataType = "boolean", Description = "If you want to include the support case comments", ParameterType = "query")]
        public virtual bool IncludeComments { get; set; }

        #region Get extra data

        [ApiMember(DataType = "boolean", Description = "If you want to include the support case status information", ParameterType = "query")]
        public virtual bool IncludeCaseStatusInformation { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the support case type information", ParameterType = "query")]
        public virtual bool IncludeCaseTypeInformation { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the support case area information", ParameterType = "query")]
        public virtual bool IncludeCaseAreaInformation { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the support case comments", ParameterType = "query")]
        public virtual bool IncludeCaseComments { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the support case attachments", ParameterType = "query")]
        public virtual bool IncludeCaseAttachments { get; set; }

        /// <summary>
        /// The three Options flags ask for lists to pick from, apart from the per-case Information
        /// flags above. The two kinds can be asked for together or apart.
        /// </summary>
        [ApiMember(DataType = "boolean", Description = "If you want to include the support case status  options to select from", ParameterType = "query")]
        public virtual bool IncludeCaseStatusOptions { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the support case type  options to select from", ParameterType = "query")]
        public virtual bool IncludeCaseTypeOptions { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the support case area options to select from", ParameterType = "query")]
        public virtual bool IncludeCaseAreaOptions { get; set; }

        #endregion Get extra data

        /// <summary>
        /// Containing errormessage for validation errors.
        /// </summary>
        public virtual ResponseStatus ResponseStatus { get; set; }
    }
}
