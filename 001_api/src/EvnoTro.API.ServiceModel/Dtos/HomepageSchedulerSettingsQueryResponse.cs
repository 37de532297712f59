/*
 * Carries a company's homepage scheduler settings back to the client: the on/off and booking
 * flags, the chosen view and time-slot length, an optional daily time window, the services,
 * resources and fields chosen for display, and the lists of choices the settings can be picked
 * from. Each selected list has a matching list of options, such as Fields with FieldOptions and
 * ScheduleViewId with ScheduleViewOptions.
 */
using EvnoTro.API.ServiceModel.Db;
using ServiceStack;
using System;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class HomepageSchedulerSettingsQueryResponse
    {
        /// <summary>
        /// Every list starts empty rather than null, so code that builds the response can add items
        /// straight away and a list left unfilled reads as empty instead of missing.
        /// </summary>
        public HomepageSchedulerSettingsQueryResponse()
        {
            Services = new List<HomepageSchedulerServiceResponse>();
            Resources = new List<HomepageSchedulerResourceResponse>();
            Fields = new List<HomepageSchedulerFieldResponse>();
            FieldOptions = new List<HomepageSchedulerFieldOptionsResponse>();
            ScheduleViewOptions = new List<ScheduleView>();
        }

        [ApiMember(Description = "The company id.")]
        public virtual Guid CompanyId { get; set; }

        [ApiMember(Description = "If the user schedule is activated.")]
        public virtual bool Active { get; set; }

        /// <summary>
        /// Meant to be one of the views offered in ScheduleViewOptions.
        /// </summary>
        [ApiMember(Description = "If the user schedule views id.")]
        public virtual int ScheduleViewId { get; set; }

        /// <summary>
        /// A length in minutes, so 30 splits each hour into two slots.
        /// </summary>
        [ApiMember(Description = "If the user schedule time slots in minutes.")]
        public virtual int ScheduleTimeSlotMinutes { get; set; }

        /// <summary>
        /// Nullable; null means no start time is set, and EndTime below works the same way.
        /// </summary>
        [ApiMember(Description = "If the user schedule time start time.")]
        public virtual TimeSpan? StartTime { get; set; }

        [ApiMember(Description = "If the user schedule time end time.")]
        public virtual TimeSpan? EndTime { get; set; }

        [ApiMember(Description = "If the user schedule should contain time exceptions.")]
        public virtual bool ShowTimeExceptions { get; set; }

        [ApiMember(Description = "If allow booking in the scheduler.")]
        public virtual bool EnableBooking { get; set; }

        [ApiMember(Description = "The homepage schedule services that are selected")]
        public virtual List<HomepageSchedulerServiceResponse> Services { get; set; }

        [ApiMember(Description = "The homepage schedule resources that are selected")]
        public virtual List<HomepageSchedulerResourceResponse> Resources { get; set; }

        [ApiMember(Description = "The homepage schedule fields that are selected")]
        public virtual List<HomepageSchedulerFieldResponse> Fields { get; set; }

        /// <summary>
        /// Holds every field that can be chosen, while Fields holds only the ones already chosen.
        /// </summary>
        [ApiMember(Description = "The homepage schedule fields select from")]
        public virtual List<HomepageSchedulerFieldOptionsResponse> FieldOptions { get; set; }

        [ApiMember(Description = "The available schedule view options to choose from")]
        public virtual List<ScheduleView> ScheduleViewOptions { get; set; }

    }
}
