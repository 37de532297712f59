/*
 * Contact details of the customer a booking is made for: first name, last name, email and phone,
 * each marked required in the generated API metadata.
 */
using ServiceStack;

namespace EvnoTro.API.ServiceModel.Dtos
{
    public partial class CustomerToBook
    {
        [ApiMember(Description = "Customers firstname", IsRequired = true)]
        public virtual string Firstname { get; set; }

        [ApiMember(Description = "Customers lastname", IsRequired = true)]
        public virtual string Lastname { get; set; }

        [ApiMember(Description = "Customers email", IsRequired = true)]
        public virtual string Email { get; set; }

        [ApiMember(Description = "Customers phone number. Mobile phone number is required for SMS messages to be sent.", IsRequired = true)]
        public virtual string Phone { get; set; }
    }
}
