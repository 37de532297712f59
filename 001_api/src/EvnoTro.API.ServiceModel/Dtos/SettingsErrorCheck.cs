/*
 * GET request that runs a settings error check for a company, together with the reply it gets.
 * IReturn links the two, so typed clients receive a SettingsErrorCheckResponse.
 */
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;
using System.Net;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/settings/errorcheck", "GET")]
    [ApiResponse(HttpStatusCode.Unauthorized, "You were unauthorized to call this service")]
    [ApiResponse(HttpStatusCode.Forbidden, "You have too low privilegies to call this service")]
    public class SettingsErrorCheck : IReturn<SettingsErrorCheckResponse>, ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.")]
        public virtual Guid? CompanyId { get; set; }
    }

    public class SettingsErrorCheckResponse
    {
        /// <summary>
        /// This is a single string, so the reply carries at most one error message.
        /// </summary>
        [ApiMember(DataType = "string", Description = "The errormessage")]
        public virtual string ErrorMessage { get; set; }
    }
}
