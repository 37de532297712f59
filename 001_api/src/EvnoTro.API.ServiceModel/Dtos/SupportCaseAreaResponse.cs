/*
 * One support case area as listed to clients, with its id, name and description.
 */
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public class SupportCaseAreaResponse
    {
        [ApiMember(Description = "The area id")]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The area name")]
        public virtual string Name { get; set; }

        [ApiMember(Description = "The area description")]
        public virtual string Description { get; set; }
    }
}
