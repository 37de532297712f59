/*
 * One comment on a support case as returned to clients, with who wrote it and when.
 */
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class SupportCaseCommentsResponse
    {
        /// <summary>
        /// Carries the owning case id as well as the comment's own Id, so each item shows which
        /// case it belongs to.
        /// </summary>
        [ApiMember(Description = "The case id")]
        public virtual int SupportCaseId { get; set; }

        [ApiMember(Description = "The comments id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The case comment")]
        public virtual string Comment { get; set; }

        [ApiMember(Description = "The case comment created by")]
        public virtual string CreatedBy { get; set; }

        [ApiMember(Description = "The case comment created date")]
        public virtual DateTime Created { get; set; }
    }
}
