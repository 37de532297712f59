using AlneVik;
using System;

namespace EvnoTro.Console.Model
{
    public class EvnoTroConfig
    {
        // The common settings shown at start (not the password, API key or tokens).
        public static readonly string[] DisplayedProperties = { "ApiEndPoint", "TokenEndpoint", "ClientId", "Username", "CompanyId", "DaysToCollect", "TimeAfter" };

        public string ApiEndPoint { get; set; }
        public string TokenEndpoint { get; set; }
        public Guid ApiKey { get; set; }
        public string ClientId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string AccesToken { get; set; }
        public string RefreshToken { get; set; }
        public Guid CompanyId { get; set; }
        public int DaysToCollect { get; set; }
        public TimeSpan TimeAfter { get; set; }
        public string OutputFilename { get; set; }
        public string RcoGroup { get; set; }
        public string RcoTimeCode { get; set; }
        public string AptusGroup { get; set; }
        public string AlneVikHost { get; set; }
        public int AlneVikPort { get; set; }
        public string AlneVikIdentifier { get; set; }
        public int EvvirenFacilityId { get; set; }
        public EvvirenSession EvvirenSession { get; set; }
    }
}
