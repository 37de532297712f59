/*
 * GET request for schedule types; it has no properties, so it takes no parameters.
 */
using EvnoTro.API.ServiceModel.Db;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/services/scheduletypes", "GET")]
    public class ScheduleTypeQuery
    {
    }
}
