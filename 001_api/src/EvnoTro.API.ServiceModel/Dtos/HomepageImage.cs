using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// POST /homepage/images adds an image with a title, a description and a URL. CompanyId is
    /// marked required, yet its description lets an admin leave it blank to use their own company.
    /// 403 covers callers without enough privilege.
    /// </summary>
    [Route("/homepage/images", "POST")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    [ApiResponse(Description = "You have too low privilegies to call this service", StatusCode = 403)]
    public class CreateHomepageImage : ICompany
    {
        /// <summary>
        /// The company id
        /// </summary>
        [ApiMember(Description = "Enter the company id, if blank company id and you are an admin, your company id will be used.", IsRequired = true)]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// Displayname header of the image.
        /// </summary>
        [ApiMember(Description = "The image title.")]
        public virtual string Title { get; set; }

        /// <summary>
        /// Description of the image.
        /// </summary>
        [ApiMember(Description = "The image description.")]
        public virtual string Description { get; set; }

        /// <summary>
        /// Url of the image.
        /// </summary>
        [ApiMember(Description = "The image url.")]
        public virtual Uri ImageUrl { get; set; }
    }

}
