// Stand-in for ServiceStack.Interfaces/Client: only the attributes,
// interfaces and classes that the EvnoTro.API.ServiceModel DTOs use.
using System;
using System.Collections.Generic;
using System.Net;

namespace ServiceStack
{
    public class RouteAttribute : Attribute
    {
        public RouteAttribute(string path, string verbs)
        {
            Path = path;
            Verbs = verbs;
        }

        public string Path { get; set; }
        public string Verbs { get; set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class ApiMemberAttribute : Attribute
    {
        public string Description { get; set; }
        public string ParameterType { get; set; }
        public bool IsRequired { get; set; }
        public string DataType { get; set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class ApiResponseAttribute : Attribute
    {
        public ApiResponseAttribute() { }

        public ApiResponseAttribute(HttpStatusCode statusCode, string description) : this((int)statusCode, description) { }

        public ApiResponseAttribute(int statusCode, string description)
        {
            StatusCode = statusCode;
            Description = description;
        }

        public string Description { get; set; }
        public int StatusCode { get; set; }
    }

    public interface IReturn<T> { }

    public interface IReturnVoid { }

    public abstract class QueryDb<From, Into> : IReturn<QueryResponse<Into>> { }

    public class QueryResponse<T>
    {
        public List<T> Results { get; set; }
    }

    public class ResponseStatus { }
}

namespace ServiceStack.DataAnnotations
{
    public class RequiredAttribute : Attribute { }

    public class IgnoreAttribute : Attribute { }

    public class ReferencesAttribute : Attribute
    {
        public ReferencesAttribute(Type type)
        {
            Type = type;
        }

        public Type Type { get; set; }
    }
}
