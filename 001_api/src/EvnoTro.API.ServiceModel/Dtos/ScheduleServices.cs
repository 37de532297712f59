/*
 * Short view of a service linked to a recurring schedule: its id, name and image URL, as listed in
 * RecurringScheduleQueryResponse.Services.
 */
using System;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class ScheduleServices
    {
        public virtual int Id { get; set; }

        [ApiMember(Description = "Name of the service")]
        public virtual String Name { get; set; }

        [ApiMember(Description = "The image url of the service")]
        public virtual Uri ImageUrl { get; set; }
    }
}
