/*
 * A start and end time of day, held as TimeSpan values without dates.
 */
using System;
using EvnoTro.API.ServiceModel.Db;
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class ScheduleException
    {
        public virtual TimeSpan StartTime { get; set; }

        public virtual TimeSpan EndTime { get; set; }
    }
}
