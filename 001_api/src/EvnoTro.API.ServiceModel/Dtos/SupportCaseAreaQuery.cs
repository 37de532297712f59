/*
 * AutoQuery GET that lists support case areas from CaseArea rows as SupportCaseAreaResponse items.
 * It declares no filters of its own.
 */
using EvnoTro.API.ServiceModel.Db;
using ServiceStack;
using System.Net;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/support/cases/areas", "GET")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    [ApiResponse(HttpStatusCode.Forbidden, "You have too low privilegies to call this service")]
    public class SupportCaseAreaQuery : QueryDb<CaseArea, SupportCaseAreaResponse>
    {
    }
}
