/*
 * AutoQuery request for GET on the prices route. The ServiceStack QueryDb base reads ServicePrice
 * rows and returns them as ServicePriceResponse items, with optional company, service and active
 * filters taken from the query string.
 */
using EvnoTro.API.ServiceModel.Db;
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/services/prices", "GET")]
    public class ServicePricesQuery : QueryDb<ServicePrice, ServicePriceResponse>
    {
        [ApiMember(Description = "Company to show services for", ParameterType = "query")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "Service id", ParameterType = "query")]
        public virtual int? ServiceId { get; set; }

        /// <summary>
        /// Nullable, so leaving it out is distinct from sending false. IncludeServiceInformation is
        /// a plain bool and stays false unless it is sent.
        /// </summary>
        [ApiMember(Description = "Only get prices for active services", ParameterType = "query")]
        public virtual bool? Active { get; set; }

        [ApiMember(DataType = "boolean", Description = "If you want to include the service information for the booking", ParameterType = "query")]
        public virtual bool IncludeServiceInformation { get; set; }
    }
}
