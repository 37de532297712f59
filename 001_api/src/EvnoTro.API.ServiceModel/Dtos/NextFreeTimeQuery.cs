/*
 * Request for the next free booking time of one service within a date range, optionally narrowed
 * to chosen resources in each resource type. It implements IInterval and declares no IReturn
 * response type.
 */
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/services/{serviceid}/nextfreetime", "GET")]
    public class NextFreeTimeQuery : IInterval
    {
        /// <summary>
        /// Starts Resources as an empty list, so an omitted Resources parameter reads as an empty
        /// list rather than null and can be iterated without a null check.
        /// </summary>
        public NextFreeTimeQuery() 
        {
            Resources = new List<AvailableTimesResourceTypeResource>();
        }

        [ApiMember(Description = "Company to show available time for", ParameterType = "query")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "Service id", IsRequired = true, ParameterType = "query")]
        public virtual int ServiceId { get; set; }

        [ApiMember(DataType = "dateTime", Description = "From what datetime to search available times", IsRequired = true, ParameterType = "query")]
        public virtual DateTime From { get; set; }

        /// <summary>
        /// Non-nullable, so an omitted To arrives as DateTime.MinValue rather than null.
        /// </summary>
        [ApiMember(DataType = "dateTime", Description = "To what datetime to show available times. Optional, if no datetime is set it will search one year", IsRequired = true, ParameterType = "query")]
        public virtual DateTime To { get; set; }

        [ApiMember(Description = "Here you can select one of the resource in each resourcetype connected to the service, if none is selected it will show available times for all", ParameterType = "query")]
        public virtual List<AvailableTimesResourceTypeResource> Resources { get; set; }

        [ApiMember(Description = "Here you select number of resources to book (in each resourcetype). Default is 1.", ParameterType = "query")]
        public virtual int NumberOfResources { get; set; }

        [ApiMember(Description = "If you want to include the connected resourcetypes and resources", ParameterType = "query")]
        public virtual bool ShowPerResource { get; set; }
    }
}
