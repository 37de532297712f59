/*
 * Declares GET /newsletter/emailtemplates as an AutoQuery over the EmailTemplate table, with an
 * optional template id to narrow it to one row. Each row is shaped into
 * NewsletterEmailTemplatesQueryResponse.
 */
using ServiceStack;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack.DataAnnotations;
using EvnoTro.API.ServiceModel.Db;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    [Route("/newsletter/emailtemplates", "GET")]
    public class NewsletterEmailTemplateQuery : QueryDb<EmailTemplate, NewsletterEmailTemplatesQueryResponse>, IReturn<QueryResponse<NewsletterEmailTemplatesQueryResponse>>
    {
        [ApiMember(Description = "The email template id.")]
        public virtual int? Id { get; set; }
    }
}
