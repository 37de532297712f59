using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Dtos
{
    /// <summary>
    /// POST /schedules/date creates a schedule built from explicit dates instead of weekdays;
    /// ScheduleDates carries the actual timeslots.
    /// </summary>
    [Route("/schedules/date", "POST")]
    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    public class CreateDateSchedule : ICompany
    {
        /// <summary>
        /// All three lists start empty, so a constructed request has no null collections.
        /// </summary>
        public CreateDateSchedule()
        {
            this.ScheduleDates = new List<AddDateScheduleDate>();
            // Its description says an empty Resources list means every resource uses the schedule,
            // so this default is the all-resources case.
            this.Resources = new List<AddScheduleResource>();
            // Services starts empty; add entries to connect the schedule to specific services.
            this.Services = new List<AddScheduleService>();
        }

        /// <summary>
        /// The company id, if empty will use the company id for the user you are logged in with.
        /// </summary>
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// The schedule name
        /// </summary>
        [ApiMember(Description = "The schedule name")]
        public virtual string Name { get; set; }

        /// <summary>
        /// The schedule description
        /// </summary>
        [ApiMember(Description = "The schedule description")]
        public virtual string Description { get; set; }

        /// <summary>
        /// If schedule is active or not
        /// </summary>
        [ApiMember(Description = "If schedule is active or not")]
        public virtual bool Active { get; set; }

        /// <summary>
        /// The number of days the schedule is valid from todays date
        /// </summary>
        [ApiMember(Description = "The number of days the schedule is valid from todays date", IsRequired = true)]
        public virtual int NumberOfScheduleDays { get; set; }

        /// <summary>
        /// An array indicating what dates that are open for the schedule.
        /// </summary>
        [ApiMember(Description = "The dates for the schedule. This is the actual timeslots.")]
        public virtual List<AddDateScheduleDate> ScheduleDates { get; set; }

        /// <summary>
        /// If the schedule should be connected to some resources, send in the resources here.
        /// </summary>
        [ApiMember(Description = "If the schedule is only connected to some resources, add them here. If empty, it will be used by all resources.")]
        public virtual List<AddScheduleResource> Resources { get; set; }

        /// <summary>
        /// The services the schedule should be connected to.
        /// </summary>
        [ApiMember(Description = "Set what services the schedule should be connected to.")]
        public virtual List<AddScheduleService> Services { get; set; }
    }
}
