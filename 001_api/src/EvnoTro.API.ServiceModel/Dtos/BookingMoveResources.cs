/*
 * Defines a PUT request that moves bookings from one resource to another. The move can be limited
 * to one resource type, can shift bookings into a new resource type, and can be bounded by a UTC
 * booking start and end. When Test is set, the description says the matching bookings are only
 * returned and nothing is updated. CompanyId may be left empty to use the logged-in user's
 * company.
 */
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;
using System.Net;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/bookings/resources/move", "PUT")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    public class BookingMoveResources : ICompany
    {

        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "Id of the resource you want to move from", IsRequired = true)]
        public virtual int ResourceId { get; set; }

        /// <summary>
        /// Test is a non-nullable bool, so a request that omits it sends false, which the
        /// description treats as a real update rather than a preview.
        /// </summary>
        [ApiMember(Description = "If you want to see what bookings, just set this to true. Will not update anything just retrieve the bookings", IsRequired = true)]
        public virtual Boolean Test { get; set; }

        [ApiMember(Description = "If you only want to move from a specific resource group then enter the id here. If blank it will move from all resourcetypes where the resource id exists", IsRequired = true)]
        public virtual int? ResourceTypeId { get; set; }

        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.", IsRequired = true)]
        public virtual int NewResourceId { get; set; }

        [ApiMember(Description = "If you want to move to another resourcetype then enter the new resource group id. If blank it will not move it to another resourcetype")]
        public virtual int? NewResourceTypeId { get; set; }

        /// <summary>
        /// BookingStart and BookingEnd are nullable, so either bound may be left open; the
        /// descriptions expect UTC+0 RFC 3339 date-times.
        /// </summary>
        [ApiMember(DataType = "dateTime", Description = "Start of interval to query for bookings. UTC+0 and parameter as defined by date-time - RFC3339")]
        public virtual DateTime? BookingStart { get; set; }

        [ApiMember(DataType = "dateTime", Description = "End of interval to query for bookings. UTC+0 and parameter as defined by date-time - RFC3339")]
        public virtual DateTime? BookingEnd { get; set; }

    }

}
