/*
 * Declares GET /licenses/types/ as an AutoQuery over the LicenseType table, with rows shaped into
 * LicenseTypeQueryResponse, which can also hold the related license items and prices. Two plain
 * bool flags ask for those related lists, and an optional bool narrows the result to extra license
 * options. The response's Items and Prices lists start empty, so a type with no related rows still
 * returns lists rather than null.
 */
using EvnoTro.API.ServiceModel.Db;
using ServiceStack;
using System.Collections.Generic;

namespace EvnoTro.API.ServiceModel.Dtos
{

    [ApiResponse(Description = "You were unauthorized to call this service", StatusCode = 401)]
    [Route("/licenses/types/", "GET")]
    public class LicenseTypeQuery : QueryDb<Db.LicenseType, LicenseTypeQueryResponse>, IReturn<QueryResponse<LicenseTypeQueryResponse>>
    {
        /// <summary>
        /// Nullable, so leaving it out sets no filter, while true or false does.
        /// </summary>
        [ApiMember(DataType = "boolean", ParameterType = "query", Description = "If you want to only select Extra license options")]
        public virtual bool? ExtraLicenseOption { get; set; }

        /// <summary>
        /// This flag and the one below are plain bools, so leaving them out of the query string
        /// gives false.
        /// </summary>
        [ApiMember(DataType = "boolean", ParameterType = "query", Description = "If you want to include the connected license items")]
        public virtual bool IncludeLicenseItems { get; set; }

        [ApiMember(DataType = "boolean", ParameterType = "query", Description = "If you want to include the connected licens prices")]
        public virtual bool IncludeLicensePrices { get; set; }

        public virtual ResponseStatus ResponseStatus { get; set; }
    }

    public class LicenseTypeQueryResponse
    {
        /// <summary>
        /// Both lists start empty, so code filling them can add items without a null check.
        /// </summary>
        public LicenseTypeQueryResponse()
        {
            Items = new List<LicenseItemsResponse>();
            Prices = new List<LicensePrice>();
        }

        [ApiMember(Description = "The license type id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The license type name")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "The license type description")]
        public virtual string Description { get; set; }

        /// <summary>
        /// False marks a standard license; true marks an add-on that is sold on top of one.
        /// </summary>
        [ApiMember(Description = "If the license type is not a standard license but instead an extra license option. An example would be sending new letter license.")]
        public virtual bool IsExtraLicenseOption { get; set; }

        /// <summary>
        /// Counted in whole days.
        /// </summary>
        [ApiMember(Description = "The period of notice for the license in days.")]
        public virtual int PeriodOfNoticeDays { get; set; }

        [ApiMember(Description = "The license items for the license type")]
        public virtual List<LicenseItemsResponse> Items { get; set; }

        [ApiMember(Description = "The license prices in each country for the license type")]
        public virtual List<LicensePrice> Prices { get; set; }
    }
}
