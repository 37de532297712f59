/*
 * Request and response contracts for the newsletter endpoints: querying field translations, send
 * methods, message logs and newsletter templates, and resending a logged message. The query
 * requests derive from ServiceStack's QueryDb<From, Into>. AutoQuery therefore reads rows of the
 * first type, uses the request's supplied properties as filters, and copies each row into the
 * second type by matching property names. NewsletterTemplatesQueryResponse nests
 * NewsletterSendMethodQueryResponse and NewsletterEmailTemplatesQueryResponse, so a single
 * template result can carry its send method and email template in the same payload. The requests
 * that implement ICompany carry a nullable CompanyId.
 */
using System;
using EvnoTro.API.ServiceModel.Db;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// Result shape used by NewsletterTemplatesQueryResponse.EmailTemplateInformation. No QueryDb
    /// request in this file uses it as its Into type.
    /// </summary>
    public class NewsletterEmailTemplatesQueryResponse
    {
        [ApiMember(Description = "The email template id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The email template name.")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "The email template description.")]
        public virtual string Description { get; set; }

        [ApiMember(Description = "The email template html content.")]
        public virtual string Body { get; set; }

    }
    
    /// <summary>
    /// Into type of NewsletterFieldTranslationsQuery. AutoQuery copies each FieldTranslation row
    /// into it by matching property names, so renaming a property here stops it from receiving that
    /// column's value.
    /// </summary>
    public class NewsletterFieldTranslationResponse
    {
        [ApiMember(Description = "The field translation id")]
        public virtual int Id { get; set; }
    
        [ApiMember(Description = "The field translation code.")]
        public virtual string Code { get; set; }

        [ApiMember(Description = "The field translation name.")]
        public virtual string Name { get; set; }
    
        [ApiMember(Description = "The field translation description.")]
        public virtual string Description { get; set; }

        [ApiMember(Description = "The field translation group.")]
        public virtual string Group { get; set; }
    }
    
    /// <summary>
    /// GET-only AutoQuery endpoint. The reply is a QueryResponse whose Results list holds
    /// NewsletterFieldTranslationResponse items, along with paging fields.
    /// </summary>
    [Route("/newsletter/fieldtranslations", "GET")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class NewsletterFieldTranslationsQuery : QueryDb<FieldTranslation, NewsletterFieldTranslationResponse>
    {
        /// <summary>
        /// Nullable so that an omitted id applies no filter, while a value such as 7 limits results
        /// to the row with Id 7. Group behaves the same way, and null leaves every group in the
        /// results.
        /// </summary>
        [ApiMember(Description = "The field translation id.")]
        public virtual int? Id { get; set; }

        [ApiMember(Description = "The field translation group")]
        public virtual string Group { get; set; }

    }

    /// <summary>
    /// AutoQuery over NewsletterLog rows. Each nullable filter below narrows the results only when
    /// supplied, and filters combine. For example, Sent=false together with a Receiver lists only
    /// that receiver's unsent messages.
    /// </summary>
    [Route("/newsletter/log", "GET")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class NewsletterLogQuery : QueryDb<NewsletterLog, NewsletterLogQueryResponse>, Interfaces.ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.", ParameterType = "path")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to search on sent messages", ParameterType = "query")]
        public virtual bool? Sent { get; set; }
        
        [ApiMember(DataType = "int", Description = "Message Id", ParameterType = "query" )]
        public virtual int? Id { get; set; }

        [ApiMember(DataType = "string", Description = "If you want to search on a messages for a specific receiver", ParameterType = "query")]
        public virtual string Receiver { get; set; }

        [ApiMember(DataType = "datetime", Description = "If you want to search on a messages created a specific date", ParameterType = "query" )]
        public virtual DateTime? Created { get; set; }

        [ApiMember(DataType = "datetime", Description = "If you want to search on a messages sent a specific date", ParameterType = "query")]
        public virtual DateTime? SentDate { get; set; }

        public virtual ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Into type for NewsletterLogQuery, so its properties are filled from the NewsletterLog
    /// columns with the same names.
    /// </summary>
    public class NewsletterLogQueryResponse
    {
        [ApiMember(Description = "The message log id")] 
        public virtual int Id { get; set; }

        [ApiMember(Description = "The message receiver. Either a email or a mobile phone number.")] 
        public virtual string Receiver { get; set; }

        [ApiMember(Description = "Nessage Title.")] 
        public virtual string MessageTitle { get; set; }

        [ApiMember(Description = "Nessage Body.")] 
        public virtual string MessageBody { get; set; }

        [ApiMember(Description = "When message was created.")] 
        public virtual DateTime Created { get; set; }

        [ApiMember(Description = "When the message will be sent.")] 
        public virtual DateTime ToSendDate { get; set; }

        /// <summary>
        /// Nullable, unlike Created and ToSendDate, so a message that has no send time yet can
        /// still be represented.
        /// </summary>
        [ApiMember(Description = "When the message was sent.")] 
        public virtual DateTime? SentDate { get; set; }

        [ApiMember(Description = "If Message is sent")] 
        public virtual bool Sent { get; set; }

        [ApiMember(Description = "Number of retries to send the message")] 
        public virtual int MessageRetries { get; set; }

        [ApiMember(Description = "Send Method. 1 = Email, 2 = SMS")] 
        public virtual int SendMethodId { get; set; }
    }

    /// <summary>
    /// Command DTO with no IReturn, so it declares no typed response. The {id} route segment binds
    /// to Id, which is the key of a log entry as listed by NewsletterLogQuery under the same
    /// /newsletter/log path.
    /// </summary>
    [Route("/newsletter/log/{id}/resend", "PUT")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class NewsletterResendMessage : Interfaces.ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.", ParameterType = "path")]
        public virtual Guid? CompanyId { get; set; }
    
        [ApiMember(DataType = "int", Description = "Newsletter message Id", ParameterType = "path")]
        public virtual int Id { get; set; }
    }

    /// <summary>
    /// AutoQuery over SendMethod rows, projected into NewsletterSendMethodQueryResponse. When Id is
    /// left null, every send method is returned.
    /// </summary>
    [Route("/newsletter/sendmethods", "GET")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class NewsletterSendMethodQuery : QueryDb<SendMethod, NewsletterSendMethodQueryResponse>
    {
        [ApiMember(Description = "The send method id.")]
        public virtual int? Id { get; set; }

    }

    public class NewsletterSendMethodQueryResponse
    {
        [ApiMember(Description = "The send method id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The send method name.")]
        public virtual string Name { get; set; }
    
        [ApiMember(Description = "The send method description.")]
        public virtual string Description { get; set; }

    }

    /// <summary>
    /// AutoQuery over NewsletterTemplate rows, projected into NewsletterTemplatesQueryResponse. The
    /// two Include flags are non-nullable bools, so an omitted flag arrives as false and the
    /// matching nested information is not requested.
    /// </summary>
    [Route("/newsletter/templates", "GET")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class NewsletterTemplatesQuery : QueryDb<NewsletterTemplate, NewsletterTemplatesQueryResponse>, Interfaces.ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }
        
        [ApiMember(Description = "The newsletter template id.")]
        public virtual int? Id { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the message send method information", ParameterType = "query")]
        public virtual bool IncludeSendMethodInformation { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the email template information", ParameterType = "query")]
        public virtual bool IncludeEmailTemplateInformation { get; set; }

    }
    
    /// <summary>
    /// SendMethodId and EmailTemplateId identify the records that the nested SendMethodInformation
    /// and EmailTemplateInformation objects describe when those are included.
    /// </summary>
    public class NewsletterTemplatesQueryResponse
    {
        [ApiMember(Description = "The newsletter template id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The newsletter template heading.")]
        public virtual string Heading { get; set; }
    
        [ApiMember(Description = "The newsletter template body.")]
        public virtual string Body { get; set; }

        /// <summary>
        /// Nullable, so null means the template links no email template and
        /// EmailTemplateInformation has nothing to describe.
        /// </summary>
        [ApiMember(Description = "The email template the newsletter uses.")]
        public virtual int? EmailTemplateId { get; set; }

        [ApiMember(Description = "Send Method. 1 = Email, 2 = SMS")]
        public virtual int SendMethodId { get; set; }

        [ApiMember(Description = "The newsletter template image url.")]
        public virtual string ImageUrl { get; set; }
        
        [ApiMember(Description = "The newsletter created date.")]
        public virtual DateTime Created { get; set; }
        
        [ApiMember(Description = "Send method information.")]
        public virtual NewsletterSendMethodQueryResponse SendMethodInformation { get; set; }

        [ApiMember(Description = "Email template information.")]
        public virtual NewsletterEmailTemplatesQueryResponse EmailTemplateInformation { get; set; }
    }
    
}
