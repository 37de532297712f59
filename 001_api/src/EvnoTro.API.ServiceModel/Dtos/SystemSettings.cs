/*
 * Defines the GET /settings/system request, whose only input is a flag that asks for the language
 * options to be included.
 */
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/settings/system", "GET")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    [ApiResponse(Description = "You have too low privilegies to call this service", StatusCode = 403)]
    public class SystemSettingQuery
    {
        /// <summary>
        /// A bool defaults to false, so the language options are left out unless the query string
        /// sets this flag explicitly.
        /// </summary>
        [ApiMember(DataType = "boolean", ParameterType = "query",
           Description = "If you want to include the language options to select from")]
        public virtual bool IncludeLanguageOptions { get; set; }
    }
}
