/*
 * Declares an AutoQuery GET endpoint at /support/cases/types that reads CaseType rows and returns
 * each one projected into SupportCaseTypeResponse as an id, name and description.
 */
using EvnoTro.API.ServiceModel.Db;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/support/cases/types", "GET")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    [ApiResponse(Description = "You have too low privilegies to call this service", StatusCode = 403)]
    public class SupportCaseTypeQuery : QueryDb<CaseType, SupportCaseTypeResponse>
    {
    }

    /// <summary>
    /// Values are copied from CaseType by matching property names, so these names must stay aligned
    /// with the CaseType columns.
    /// </summary>
    public class SupportCaseTypeResponse
    {
        [ApiMember(Description = "The type id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The type name")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "The type description")]
        public virtual string Description { get; set; }
    }
}
