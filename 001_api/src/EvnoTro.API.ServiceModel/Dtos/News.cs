using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;
using System.Runtime.Serialization;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// POST /news creates a news item shown from From until To, and both timestamps are marked
    /// required. Those two properties carry the DataMember names VisibleFrom and VisibleTo. If the
    /// properties are renamed, leave those names unchanged.
    /// </summary>
    [Route("/news", "POST")]
    public class CreateNewsItem : ICompany
    {
        /// <summary>
        /// The company id, if empty will use the company id for the user you are logged in with.
        /// </summary>
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// Heading of the news item
        /// </summary>
        [ApiMember(Description = "The news item header, keep this short and concise", IsRequired = true)]
        public virtual string Heading { get; set; }

        /// <summary>
        /// The actual news item
        /// </summary>
        [ApiMember(Description = "The news body text", IsRequired = true)]
        public virtual string Body { get; set; }

        /// <summary>
        /// If the news item has an image, the URL to the image
        /// </summary>
        [ApiMember(Description = "Valid url to a image associated with the news")]
        public virtual Uri ImageUrl { get; set; }

        /// <summary>
        /// Timestamp from which the news item should be visible on
        /// </summary>
        [DataMember(Name = "VisibleFrom")]
        [ApiMember(Description = "The timestamp from which the newsitem should be visible from", IsRequired = true)]
        public virtual DateTime From { get; set; }

        /// <summary>
        /// Timestamp to which the news item should be visible until
        /// </summary>
        [DataMember(Name = "VisibleTo")]
        [ApiMember(Description = "The timestamp to which the newsitem should be visible to", IsRequired = true)]
        public virtual DateTime To { get; set; }
    }
}
