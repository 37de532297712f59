/*
 * Declares an AutoQuery GET endpoint at /trials that reads TrialType rows and returns each one
 * projected into TrialQueryResponse with its id, name and number of trial days.
 */
using EvnoTro.API.ServiceModel.Db;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// The IReturn declaration gives typed clients the QueryResponse wrapper as the result, so they
    /// get paging fields plus a Results list of TrialQueryResponse.
    /// </summary>
    [Route("/trials", "GET")]
    public class TrialsQuery : QueryDb<TrialType, TrialQueryResponse>, IReturn<QueryResponse<TrialQueryResponse>>
    {
        /// <summary>
        /// AutoQuery uses a request property whose name matches a column as an equality filter, so
        /// Id=3 returns only trial type 3. A null Id applies no filter, despite IsRequired.
        /// </summary>
        [ApiMember(ParameterType = "query", IsRequired = true,
            Description = "Trial Id")]
        public virtual int? Id { get; set; }
    }

    /// <summary>
    /// Filled by name from TrialType columns, so TrialDays must match the column name to be
    /// populated.
    /// </summary>
    public class TrialQueryResponse
    {
        public virtual int Id { get; set; }
        public virtual string Name { get; set; }
        public virtual int TrialDays { get; set; }
    }
}
