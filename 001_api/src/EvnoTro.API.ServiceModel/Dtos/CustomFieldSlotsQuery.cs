/*
 * Request for the storage slots of custom fields in one table, sent as GET /customfields/slots. It
 * is a plain request rather than an AutoQuery, and each response item names a field column and
 * whether it is occupied. FreeSlots is nullable, so a request can leave it unset as well as set it
 * true or false.
 */
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/customfields/slots", "GET")]
    [ApiResponse(401, "You were unauthorized to call this service")]
    [ApiResponse(403, "You have too low privilegies to call this service")]
    public class CustomFieldSlotsQuery : IReturn<CustomFieldSlotsQueryResponse>, ICompany
    {
        [ApiMember(Description = "Company id to find custom fields for", ParameterType = "query")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// IsRequired marks only the metadata; this type itself does not reject a missing Table.
        /// </summary>
        [ApiMember(Description = "Table to which the field belongs", IsRequired = true)]
        public virtual string Table { get; set; }

        [ApiMember(Description = "If you want to receive only free slots (not occupied).")]
        public virtual bool? FreeSlots { get; set; }
    }

    public partial class CustomFieldSlotsQueryResponse
    {
        [ApiMember(Description = "Table to which the field belongs")]
        public virtual string Table { get; set; }

        [ApiMember(Description = "Custom field id")]
        public virtual int Id { get; set; }
        [ApiMember(Description = "Custom field column name")]
        public virtual string Name { get; set; }
        [ApiMember(Description = "The field datatype")]
        public virtual string Datatype { get; set; }
        [ApiMember(Description = "If the slot is free or occupied")]
        public virtual bool Occupied { get; set; }

    }
}
