/*
 * Declares GET /news as an AutoQuery over the NewsItem table, with optional filters on company,
 * visibility window and active state, and returns each item as NewsItemQueryResponse. The response
 * properties From and To carry DataMember names VisibleFrom and VisibleTo, which match the
 * request's filter names. The descriptions limit the date filters to admins and say an admin with
 * no company id gets their own company.
 */
using EvnoTro.API.ServiceModel.Db;
using ServiceStack;
using System;
using System.Runtime.Serialization;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/news", "GET")]
    public class NewsItemQuery : QueryDb<NewsItem, NewsItemQueryResponse>, IReturn<QueryResponse<NewsItemQueryResponse>>
    {
        [ApiMember(ParameterType = "query", Description = "Enter the company you want to see news for, if blank and you are an admin, your company id will be used")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(DataType = "dateTime", ParameterType = "query", Description = "Enter the From Date you want to see news from, only allowed if admin")]
        public virtual DateTime? VisibleFrom { get; set; }

        [ApiMember(DataType = "dateTime", ParameterType = "query", Description = "Enter the To Date you want to see news to, only allowed if admin")]
        public virtual DateTime? VisibleTo { get; set; }

        /// <summary>
        /// Nullable, so leaving it out adds no active-state condition.
        /// </summary>
        [ApiMember(DataType = "boolean", Description = "Use this parameter if you want to only show active news")]
        public virtual bool? Active { get; set; }
    }

    public class NewsItemQueryResponse
    {
        [ApiMember(Description = "The news item id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "Heading of the news item")]
        public virtual string Heading { get; set; }

        [ApiMember(Description = "Body of the news item")]
        public virtual string Body { get; set; }

        [ApiMember(Description = "Url to a image associated with the news")]
        public virtual Uri ImageUrl { get; set; }

        /// <summary>
        /// Named VisibleFrom by its DataMember attribute, so the name in the data differs from the
        /// C# property.
        /// </summary>
        [DataMember(Name = "VisibleFrom")]
        [ApiMember(Description = "The timestamp from which the newsitem should be visible from", IsRequired = true)]
        public virtual DateTime From { get; set; }

        /// <summary>
        /// Named VisibleTo in the same way.
        /// </summary>
        [DataMember(Name = "VisibleTo")]
        [ApiMember(Description = "The timestamp to which the newsitem should be visible to", IsRequired = true)]
        public virtual DateTime To { get; set; }
        /// <summary>
        /// The response carries a ResponseStatus of its own.
        /// </summary>
        public virtual ResponseStatus ResponseStatus { get; set; }
    }
}
