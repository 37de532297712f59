/*
 * One attachment of a support case, with its id and its file URL kept as a plain string.
 */
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class SupportCaseAttachmentResponse
    {
        [ApiMember(Description = "The attachment id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The attachment file url")]
        public virtual string FileUrl { get; set; }
    }
}
