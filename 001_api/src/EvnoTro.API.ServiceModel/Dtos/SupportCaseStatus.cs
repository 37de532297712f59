/*
 * Declares a ServiceStack AutoQuery GET endpoint at /support/cases/status that reads CaseStatus
 * rows and returns them projected into SupportCaseStatusResponse. Each status comes back with its
 * id, name, description, icon and color.
 */
using EvnoTro.API.ServiceModel.Db;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// The two ApiResponse attributes only document the 401 and 403 outcomes in the API metadata;
    /// this class performs no checks itself.
    /// </summary>
    [Route("/support/cases/status", "GET")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    [ApiResponse(Description = "You have too low privilegies to call this service", StatusCode = 403)]
    public class SupportCaseStatusQuery : QueryDb<CaseStatus, SupportCaseStatusResponse>
    {
    }

    /// <summary>
    /// AutoQuery fills this type by matching property names to CaseStatus columns, so renaming a
    /// property here drops that value from the output.
    /// </summary>
    public class SupportCaseStatusResponse
    {
        [ApiMember(Description = "The status id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The status name")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "The status description")]
        public virtual string Description { get; set; }

        [ApiMember(Description = "The status icon")]
        public virtual string Icon { get; set; }

        [ApiMember(Description = "The status color")]
        public virtual string Color { get; set; }
    }
}
