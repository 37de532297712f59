/*
 * AutoQuery request for dashboard messages. GET /messages/dashboard runs ServiceStack's generated
 * query over DashboardMessage and returns DashboardMessageQueryResponse items in a QueryResponse.
 * The request can narrow by company, importance, message type and a visibility window, and
 * IncludeMessageTypeInformation asks for type details. DasboardMessageTypeResponse is the shape of
 * one message type, with its name, description, image, icon, color and application flag.
 */
using EvnoTro.API.ServiceModel.Db;
using EvnoTro.API.ServiceModel.Interfaces;
using ServiceStack;
using System;

namespace EvnoTro.API.ServiceModel.Dtos
{
    [Route("/messages/dashboard", "GET")]
    [ApiResponse(401, "You were unauthorized to call this service")]
    public partial class DashboardMessageQuery : QueryDb<DashboardMessage, DashboardMessageQueryResponse>, IReturn<QueryResponse<DashboardMessageQueryResponse>>, ICompany
    {
        [ApiMember(Description = "The company id, if empty will use the company id for the user you are logged in with.", ParameterType = "path")]
        public virtual Guid? CompanyId { get; set; }

        /// <summary>
        /// Important is nullable, so it can be left unset as well as set true or false.
        /// </summary>
        [ApiMember(Description = "If you want to filter on important messages only", ParameterType = "query", DataType = "boolean")]
        public virtual bool? Important { get; set; }

        [ApiMember(Description = "Filter on Message Type Id", ParameterType = "query", DataType = "int")]
        public virtual int? MessageTypeId { get; set; }

        /// <summary>
        /// VisibleFrom and VisibleTo are nullable, so either end of the window can be left unset.
        /// </summary>
        [ApiMember(Description = "Filter on visible from datetime. Default is less than Datetime.Now", ParameterType = "query", DataType = "int")]
        public virtual DateTime? VisibleFrom { get; set; }

        [ApiMember(Description = "Filter on visible to datetime. Default is greater than Datetime.Now", ParameterType = "query", DataType = "int")]
        public virtual DateTime? VisibleTo { get; set; }

        [ApiMember(Description = "If you want to include the message type information", ParameterType = "query", DataType = "boolean")]
        public virtual bool IncludeMessageTypeInformation { get; set; }

        public virtual ResponseStatus ResponseStatus { get; set; }
    }

    public partial class DasboardMessageTypeResponse
    {
        [ApiMember(Description = "The message type id")]
        public virtual int Id { get; set; }
        [ApiMember(Description = "The message type name")]
        public virtual string Name { get; set; }
        [ApiMember(Description = "The message type description")]
        public virtual string Description { get; set; }
        [ApiMember(Description = "The message type image")]
        public virtual string ImageUrl { get; set; }
        /// <summary>
        /// ApplicationMessage is a nullable bool, so a message type may leave it unset.
        /// </summary>
        [ApiMember(Description = "If the message type is a application message")]
        public virtual bool? ApplicationMessage { get; set; }
        [ApiMember(Description = "The message type icon")]
        public virtual string Icon { get; set; }
        [ApiMember(Description = "The message type color")]
        public virtual string Color { get; set; }
    }
}
