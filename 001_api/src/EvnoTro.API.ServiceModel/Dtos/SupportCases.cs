/*
 * Carries one support case back to the caller. It holds the case's own fields, nested status, type
 * and area objects, its comments and attachments, and the status, type and area option lists a
 * client can offer for selection. The option lists reuse the same item types as the status and
 * type query endpoints, so one client model covers both.
 */
using System;
using System.Collections.Generic;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// The nested objects and the option lists share element types, which lets a client compare
    /// CaseStatus against entries of CaseStatusOptions directly.
    /// </summary>
    public class SupportCaseQueryResponse
    {
        /// <summary>
        /// Every list starts empty rather than null, so code that adds comments, attachments or
        /// options can append without a null check, and a response built without them serializes
        /// empty arrays.
        /// </summary>
        public SupportCaseQueryResponse()
        {
            Comments = new List<SupportCaseCommentsResponse>();
            Attachments = new List<SupportCaseAttachmentResponse>();
            CaseStatusOptions = new List<SupportCaseStatusResponse>();
            CaseTypeOptions = new List<SupportCaseTypeResponse>();
            CaseAreaOptions = new List<SupportCaseAreaResponse>();
        }

        [ApiMember(Description = "The support case id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The company user id")]
        public virtual Guid CompanyUserId { get; set; }

        [ApiMember(Description = "The case title.")]
        public virtual string Title { get; set; }

        [ApiMember(Description = "The case description.")]
        public virtual string Description { get; set; }

        /// <summary>
        /// Both CaseStatusId and the nested CaseStatus object describe the status; nothing in this
        /// class keeps the two in step, so whoever fills the response must set both.
        /// </summary>
        [ApiMember(Description = "The case status id.")]
        public virtual int CaseStatusId { get; set; }

        [ApiMember(Description = "If the case type id.")]
        public virtual int CaseTypeId { get; set; }

        [ApiMember(Description = "If the case area id.")]
        public virtual int CaseAreaId { get; set; }

        [ApiMember(Description = "The case created by.")]
        public virtual string CreatedBy { get; set; }

        [ApiMember(Description = "The case updated by.")]
        public virtual string UpdatedBy { get; set; }

        [ApiMember(Description = "The case solved by.")]
        public virtual string SolvedBy { get; set; }

        /// <summary>
        /// Updated and Created are non-nullable, so a response built without setting them reports
        /// DateTime.MinValue rather than an absent value.
        /// </summary>
        [ApiMember(Description = "If case updated date.")]
        public virtual DateTime Updated { get; set; }

        [ApiMember(Description = "If case created date.")]
        public virtual DateTime Created { get; set; }

        [ApiMember(Description = "Who owns the support case.")]
        public virtual string CaseOwner { get; set; }

        /// <summary>
        /// This nested object may be left null by whoever builds the response, unlike the lists,
        /// which the constructor initializes.
        /// </summary>
        [ApiMember(Description = "The case status information.")]
        public virtual SupportCaseStatusResponse CaseStatus { get; set; }

        [ApiMember(Description = "The case type information.")]
        public virtual SupportCaseTypeResponse CaseType { get; set; }

        [ApiMember(Description = "The case area information.")]
        public virtual SupportCaseAreaResponse CaseArea { get; set; }

        [ApiMember(Description = "The case comments.")]
        public virtual List<SupportCaseCommentsResponse> Comments { get; set; }

        [ApiMember(Description = "The case attachments.")]
        public virtual List<SupportCaseAttachmentResponse> Attachments { get; set; }

        /// <summary>
        /// Uses the same shape as the items returned by GET /support/cases/status, so a client can
        /// fill a picker from either source.
        /// </summary>
        [ApiMember(Description = "The case status options to select from.")]
        public virtual List<SupportCaseStatusResponse> CaseStatusOptions { get; set; }

        [ApiMember(Description = "The case type  options to select from.")]
        public virtual List<SupportCaseTypeResponse> CaseTypeOptions { get; set; }

        [ApiMember(Description = "The case area  options to select from.")]
        public virtual List<SupportCaseAreaResponse> CaseAreaOptions { get; set; }
    }
}
