/*
 * AutoQuery request for GET on the services route, which reads Service rows and returns them as
 * ServiceQueryResponse items. CompanyId, Id and Active are nullable and can be left unset. Each
 * Include flag is a plain bool that stays false unless the caller sends true, so related
 * resources, schedules, custom fields and prices are asked for only on demand. PriceDate and
 * PriceTime only matter together with IncludePrices.
 */
using EvnoTro.API.ServiceModel.Db;
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/services", "GET")]
    public class ServiceQuery : QueryDb<Service, ServiceQueryResponse>
    {
        [ApiMember(Description = "Company to show services for", ParameterType = "query")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// Nullable, so leaving it out is distinct from asking for id 0.
        /// </summary>
        [ApiMember(Description = "If you only want to get a specific service", ParameterType = "query")]
        public virtual int? Id { get; set; }

        [ApiMember(DataType = "boolean", Description = "Service status", ParameterType = "query")]
        public virtual bool? Active { get; set; }

        /// <summary>
        /// Each Include flag asks for one related set in the reply. The matching lists in
        /// ServiceQueryResponse are created empty by its constructor.
        /// </summary>
        [ApiMember(DataType = "boolean", Description = "If you want to include the connected resourcetypes and resources", ParameterType = "query")]
        public virtual bool IncludeResources { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the connected schedules", ParameterType = "query")]
        public virtual bool IncludeSchedules { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the connected custom fields", ParameterType = "query")]
        public virtual bool IncludeCustomFields { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the connected custom fields selectable values", ParameterType = "query")]
        public virtual bool IncludeCustomFieldValues { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the connected custom fields needs to be entered when booking a new time on the service", ParameterType = "query")]
        public virtual bool IncludeBookingCustomFields { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the connected custom fields for the customers", ParameterType = "query")]
        public virtual bool IncludeCustomerCustomFields { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the service prices", ParameterType = "query")]
        public virtual bool IncludePrices { get; set; }

        /// <summary>
        /// PriceDate and PriceTime are both nullable. For example, PriceDate alone picks the prices
        /// for one day, and adding a PriceTime such as 14:30 narrows the result to the exact price
        /// at that moment.
        /// </summary>
        [ApiMember(DataType = "dateTime", Description = "If you have selected to include the prices, here you can set the date to show the prices for", ParameterType = "query")]
        public virtual DateTime? PriceDate { get; set; }

        [ApiMember(DataType = "timeSpan", Description = "If you have selected to include the prices, here you can set the datetime to show the exact price", ParameterType = "query")]
        public virtual TimeSpan? PriceTime { get; set; }
    }
}
