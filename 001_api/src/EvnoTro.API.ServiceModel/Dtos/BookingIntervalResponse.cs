/*
 * Describes one booking of a company between From and To, with its status, customer, service and
 * creation date.
 */
using EvnoTro.API.ServiceModel.Enums;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class BookingIntervalResponse
    {
        public virtual int Id { get; set; }
        public virtual Guid CompanyId { get; set; }
        public virtual DateTime From { get; set; }
        public virtual DateTime To { get; set; }
        /// <summary>
        /// Status, StatusId and StatusName are three separate fields for the same status, and
        /// nothing here keeps them consistent.
        /// </summary>
        public virtual BookingStatusEnum Status { get; set; }
        public virtual int StatusId { get; set; }
        public virtual string StatusName { get; set; }
        public virtual BookedCustomer Customer { get; set; }
        public virtual ServiceInfoResponse Service { get; set; }
        public virtual DateTime CreatedDate { get; set; }
    }
}
