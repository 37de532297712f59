/*
 * AutoQuery request over HomepageImage rows, each returned as HomepageImageQueryResponse. The
 * nullable Id lets a client either ask for one image or leave the filter out.
 */
using EvnoTro.API.ServiceModel.Db;
using EvnoTro.API.ServiceModel.Dtos.Companies;
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
	[Route("/homepage/images", "GET")]
	public class HomepageImagesQuery : QueryDb<HomepageImage, HomepageImageQueryResponse>
	{
		[ApiMember(Description = "Enter the company you want to see news for, if blank and you are an admin, your company id will be used", ParameterType = "query")]
		public virtual System.Guid? CompanyId { get; set; }

		[ApiMember(Description = "The image id.")]
		public virtual int? Id { get; set; }
	}
}
