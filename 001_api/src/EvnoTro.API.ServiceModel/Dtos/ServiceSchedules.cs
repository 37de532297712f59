/*
 * Collects a service's schedules in two lists of ISchedule, one recurring and one date-based, and
 * the constructor starts both empty. ScheduleType tells which kind the service uses.
 */
using EvnoTro.API.ServiceModel.Enums;
using EvnoTro.API.ServiceModel.Interfaces;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class ServiceSchedules
    {
        public ServiceSchedules()
        {
            RecurringSchedules = new List<ISchedule>();
            DateSchedules = new List<ISchedule>();
        }

        public virtual ScheduleType ScheduleType { get; set; }

        public virtual List<ISchedule> RecurringSchedules { get; set; }

        public virtual List<ISchedule> DateSchedules { get; set; }
    }
}
