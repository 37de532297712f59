/*
 * Gives the id, name and description of one invoice status.
 */
using ServiceStack;


namespace EvnoTro.API.ServiceModel.Dtos
{
    public class InvoiceStatusResponse
    {
        [ApiMember(Description = "The status id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The status name")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "The status description")]
        public virtual string Description { get; set; }
    }
}
