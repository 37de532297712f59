using System;

using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/support/cases", "POST")]
    [ApiResponse(401, "You were unauthorized to call this service")]
    [ApiResponse(403, "You have too low privilegies to call this service")]
    public class CreateSupportCase : ICompany
    {
        [ApiMember(IsRequired = true, Description = "Enter the company id, if blank company id and you are an admin, your company id will be used.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "The case title.")]
        public virtual string Title { get; set; }

        [ApiMember(Description = "The case description.")]
        public virtual string Description { get; set; }

        [ApiMember(Description = "If the case type id.")]
        public virtual int CaseTypeId { get; set; }

        [ApiMember(Description = "If the case area id.")]
        public virtual int CaseAreaId { get; set; }
    }
}
