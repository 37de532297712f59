/*
 * Short view of a resource linked to a recurring schedule: its id, name and image URL, as listed
 * in RecurringScheduleQueryResponse.Resources.
 */
using System;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class ScheduleResources
    {
        public virtual int Id { get; set; }

        [ApiMember(Description = "Name of the resource")]
        public virtual String Name { get; set; }

        [ApiMember(Description = "The image url of the resource")]
        public virtual Uri ImageUrl { get; set; }
    }
}
