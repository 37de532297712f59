/*
 * Request DTO posted to send one newsletter template, chosen by Id, to a list of customer ids at a
 * given time. The company id is optional.
 */
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Net;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/newsletter/send", "POST")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    public class SendNewsLetter : ICompany
    {
        /// <summary>
        /// The constructor creates Customers as an empty list, so a new instance never holds null
        /// there. Callers can add ids to it or iterate it without a null check, and an empty list
        /// simply holds no customers.
        /// </summary>
        public SendNewsLetter()
        {
            Customers = new List<Guid>();
        }

        [ApiMember(Description = "The newsletter template id.", IsRequired = true)]
        public virtual int Id { get; set; }

        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        [ApiMember(Description = "The datetime when the newsletters should be sent.", IsRequired = true)]
        public virtual DateTime SendDate { get; set; }

        [ApiMember(Description = "The customer ids to send newsletters to.", IsRequired = true)]
        public virtual List<Guid> Customers { get; set; }
    }
}
