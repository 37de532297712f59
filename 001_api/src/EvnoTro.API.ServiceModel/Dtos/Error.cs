/*
 * Defines the request body for POST /errors/, which a client uses to report an exception along
 * with the URL, user, IP address, request and session it happened in. The class has no constructor
 * or initializers, so each string stays null unless the caller sends it.
 */
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/errors/", "POST")]
    public class CreateError : ICompany
    {
        /// <summary>
        /// The company id, if empty will use the company id for the user you are logged in with.
        /// </summary>
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// ExceptionName, ExceptionMessage, InnerExceptionName, StackTrace and URL are marked
        /// required in the API metadata.
        /// </summary>
        [ApiMember(Description = "", IsRequired = true)]
        public virtual string ExceptionName { get; set; }
        
        [ApiMember(Description = "", IsRequired = true)]
        public virtual string ExceptionMessage { get; set; }
        
        /// <summary>
        /// Optional, unlike the fields around it.
        /// </summary>
        [ApiMember(Description = "" , IsRequired = false)]
        public virtual string ExceptionSource { get; set; }
        
        [ApiMember(Description = "", IsRequired = true)]
        public virtual string InnerExceptionName { get; set; }
        
        [ApiMember(Description = "", IsRequired = true)]
        public virtual string StackTrace { get; set; }
        
        [ApiMember(Description = "", IsRequired = true)]
        public virtual string URL { get; set; }

        /// <summary>
        /// LoggedInUser, IPAddress, Request and Session describe the failing call's context and are
        /// all optional.
        /// </summary>
        [ApiMember(Description = "", IsRequired = false)]
        public virtual string LoggedInUser { get; set; }

        [ApiMember(Description = "", IsRequired = false)]
        public virtual string IPAddress { get; set; }

        [ApiMember(Description = "", IsRequired = false)]
        public virtual string Request { get; set; }

        [ApiMember(Description = "", IsRequired = false)]
        public virtual string Session { get; set; }
    }
}
