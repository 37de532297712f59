/*
 * Named schedule for a company that implements ISchedule. Stored relation lists hold its
 * DateScheduleDate rows, resource links and service links. The ignored Dates, Resources and
 * Services lists, together with Type and IsResourceSpecific, are left for calling code to fill.
 * Name, Description, Active and both timestamps are Required.
 */
using EvnoTro.API.ServiceModel.Enums;
using EvnoTro.API.ServiceModel.Interfaces;
using System;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Db
{
    public class DateSchedule : BaseModel, ISchedule
    {
        /// <summary>
        /// Only the three relation lists start empty. Dates, Resources and Services are not set
        /// here and stay null, so code must assign them or check for null before use.
        /// </summary>
        public DateSchedule()
        {
            DateScheduleDate = new List<DateScheduleDate>();
            DateScheduleResourceRelation = new List<DateScheduleResourceRelation>();
            ServiceDateScheduleRelation = new List<ServiceDateScheduleRelation>();
        }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual IList<DateScheduleDate> Dates { get; set; }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual ScheduleType Type { get; set; }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual IList<Resource> Resources { get; set; }
        [ServiceStack.DataAnnotations.Ignore]
        public virtual IList<Service> Services { get; set; }
        /// <summary>
        /// IsResourceSpecific is ignored by the mapping and is not derived here from
        /// DateScheduleResourceRelation; whoever loads the schedule sets it.
        /// </summary>
        [ServiceStack.DataAnnotations.Ignore]
        public virtual bool IsResourceSpecific { get; set; }

        public virtual List<DateScheduleDate> DateScheduleDate { get; set; }
        public virtual List<DateScheduleResourceRelation> DateScheduleResourceRelation { get; set; }
        public virtual List<ServiceDateScheduleRelation> ServiceDateScheduleRelation { get; set; }

        [ServiceStack.DataAnnotations.Required]
        public virtual Guid CompanyId { get; set; }
        public virtual int Id { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Name { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual string Description { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual bool Active { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual DateTime UpdatedDate { get; set; }
        [ServiceStack.DataAnnotations.Required]
        public virtual DateTime CreatedDate { get; set; }
    }
}
