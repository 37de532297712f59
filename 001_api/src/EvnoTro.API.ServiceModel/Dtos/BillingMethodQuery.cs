/*
 * Defines a GET /billing/methods AutoQuery request over the BillingMethod table, returning each
 * row as a BillingMethodQueryResponse item, optionally narrowed by CountryId, with Unauthorized
 * documented as a possible status.
 */
using EvnoTro.API.ServiceModel.Db;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Net;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/billing/methods", "GET")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    public class BillingMethodQuery : QueryDb<BillingMethod, BillingMethodQueryResponse>, IReturn<QueryResponse<BillingMethodQueryResponse>>
    {
        /// <summary>
        /// Sent in the query string; when it is null, AutoQuery adds no filter from this property.
        /// </summary>
        [ApiMember(DataType = "string", Description = "If you want to only get billing methods that are valid for a specific country", ParameterType = "query")]
        public virtual String CountryId { get; set; }
    }

    public class BillingMethodQueryResponse
    {
        public BillingMethodQueryResponse()
        {
            // Countries starts empty so a method with no country data serializes as [] instead of
            // null.
            this.Countries = new List<string>();
        }

        [ApiMember(Description = "The billing method id")]
        public virtual Int32 Id { get; set; }

        [ApiMember(Description = "The billing method name")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "The billing method description")]
        public virtual string Description { get; set; }

        [ApiMember(Description = "The billing method is valid for the following countries")]
        public virtual List<string> Countries { get; set; }
    }
}
