/*
 * GET request for one image; Id arrives in the query string.
 */
using System;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/images", "GET")]
    public class GetImageRequest
    {
        public virtual Guid Id { get; set; }
    }
}
