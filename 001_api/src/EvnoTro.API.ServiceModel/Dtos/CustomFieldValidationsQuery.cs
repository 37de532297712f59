/*
 * Request with no parameters for the validation rules that custom fields can use, sent as GET
 * /customfields/validations. Each rule carries a name, a description, a pattern and an error
 * message.
 */
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/customfields/validations", "GET")]
    [ApiResponse(401, "You were unauthorized to call this service")]
    [ApiResponse(403, "You have too low privilegies to call this service")]
    public partial class CustomFieldValidationsQuery : IReturn<CustomFieldValidationsQueryResponse>
    {

    }

    public partial class CustomFieldValidationsQueryResponse
    {
        [ApiMember(Description = "The validation id")]
        public virtual int Id { get; set; }
        [ApiMember(Description = "The validation name")]
        public virtual string Name { get; set; }
        [ApiMember(Description = "The valiidation description")]
        public virtual string Description { get; set; }
        /// <summary>
        /// RegExCode holds the pattern text, the same kind of value as RegEx on
        /// CustomFieldQueryResponse.
        /// </summary>
        [ApiMember(Description = "The valiidation regular expression")]
        public virtual string RegExCode { get; set; }
        [ApiMember(Description = "The valiidation error message")]
        public virtual string ErrorMessage { get; set; }
    }
}
