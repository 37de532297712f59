/*
 * Declares GET /licenses/checkdomain/, which takes a required domain name and answers with that
 * name and whether it is available. A 401 is listed as a possible response.
 */
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    [Route("/licenses/checkdomain/", "GET")]
    public class LicenseCheckDomain : IReturn<LicenseCheckDomainResponse>
    {
        [ApiMember(DataType = "string", Description = "The domain name you want to check", IsRequired = true)]
        public virtual string DomainName { get; set; }


        /// <summary>
        /// The request carries a ResponseStatus of its own.
        /// </summary>
        public virtual ResponseStatus ResponseStatus { get; set; }
    }

    public class LicenseCheckDomainResponse
    {
        public virtual string DomainName { get; set; }
        public virtual bool Available { get; set; }

    }
}
