/*
 * Declares the GET /homepage/settings request, the response with the homepage texts, image and
 * chosen template, and the type that describes one template option. The request implements
 * ICompany, so it can carry a company id, and the description says an empty id falls back to the
 * caller's company. Template options come back in the response's HomePageTemplateOptions list, and
 * the request flag asks for them. A separate small type holds an on/off flag with a minimum and
 * maximum count.
 */
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/homepage/settings", "GET")]
    public class HomepageSettingsQuery : IReturn<HomepageSettingsQueryResponse>, ICompany
    {
        [ApiMember(ParameterType = "path", Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// A plain bool, so leaving it out of the query string gives false.
        /// </summary>
        [ApiMember(DataType = "boolean", ParameterType = "query", Description = "If you want to include the homepage template options to select from")]
        public virtual bool IncludeHomePageTemplateOptions { get; set; }
    }

    /// <summary>
    /// Active switches the setting on, and Min and Max give a count range; nothing in this type
    /// checks that Min is no greater than Max.
    /// </summary>
    public class MultipleResourceSettings
    {
        public virtual bool Active { get; set; }
        public virtual int Min { get; set; }
        public virtual int Max { get; set; }
    }

    public class HomepageSettingsQueryResponse
    {
        /// <summary>
        /// The options list starts empty, so the response never carries null there even when no
        /// options are added.
        /// </summary>
        public HomepageSettingsQueryResponse()
        {
            HomePageTemplateOptions = new List<HomepageTemplateResponse>();
        }

        [ApiMember(Description = "The company id")]
        public virtual Guid CompanyId { get; set; }

        [ApiMember(Description = "The text for homepage heading")]
        public virtual string HomepageHeading { get; set; }

        [ApiMember(Description = "The text for homepage startpage heading")]
        public virtual string WelcomePageHeading { get; set; }

        [ApiMember(Description = "The text for homepage startpage body")]
        public virtual string WelcomePageBody { get; set; }

        [ApiMember(Description = "The text for homepage about us page heading")]
        public virtual string AboutUsPageHeading { get; set; }

        [ApiMember(Description = "The text for homepage about us page body")]
        public virtual string AboutUsPageBody { get; set; }

        [ApiMember(Description = "The startpage image url")]
        public virtual Uri ImageUrl { get; set; }

        /// <summary>
        /// Chooses among the templates that HomePageTemplateOptions lists by their Id.
        /// </summary>
        [ApiMember(Description = "The template for the homepage")]
        public virtual int HomePageTemplateId { get; set; }

        [ApiMember(DataType = "boolean", ParameterType = "query", Description = "The homepage templates options to select from")]
        public virtual List<HomepageTemplateResponse> HomePageTemplateOptions { get; set; }

    }

    /// <summary>
    /// One entry in HomePageTemplateOptions, with a name, description and preview image for each
    /// template.
    /// </summary>
    public class HomepageTemplateResponse
    {
        [ApiMember(Description = "The template id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The template name")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "The template description")]
        public virtual string Description { get; set; }

        [ApiMember(Description = "The template image url")]
        public virtual Uri ImageUrl { get; set; }
    }
}
