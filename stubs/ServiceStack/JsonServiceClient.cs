// Stand-in for the client half of ServiceStack.Client (IJsonServiceClient, JsonServiceClient, WebServiceException):
// only what EvnoTro.Console calls, sent over HTTP with ServiceStack.Text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using ServiceStack.Text;

namespace ServiceStack
{
    public interface IJsonServiceClient
    {
        TResponse Get<TResponse>(IReturn<TResponse> requestDto);
        TResponse Put<TResponse>(object requestDto);
    }

    public class JsonServiceClient : IJsonServiceClient
    {
        private readonly string baseUrl;
        private readonly Dictionary<string, string> headers = new Dictionary<string, string>();

        public JsonServiceClient(string baseUrl)
        {
            this.baseUrl = baseUrl.TrimEnd('/');
        }

        public string BearerToken { get; set; }
        public string RefreshToken { get; set; }

        public void AddHeader(string name, string value)
        {
            headers[name] = value;
        }

        public TResponse Get<TResponse>(IReturn<TResponse> requestDto)
        {
            return Send<TResponse>("GET", requestDto);
        }

        public TResponse Put<TResponse>(object requestDto)
        {
            return Send<TResponse>("PUT", requestDto);
        }

        private TResponse Send<TResponse>(string verb, object requestDto)
        {
            var route = requestDto.GetType().GetCustomAttributes<RouteAttribute>(true).First(r => r.Verbs.Contains(verb));
            var args = requestDto.ToObjectDictionary().Where(kv => kv.Value != null).ToDictionary(kv => kv.Key, kv => kv.Value, StringComparer.OrdinalIgnoreCase);
            var path = route.Path;
            foreach (var name in route.Path.Split('/').Where(p => p.StartsWith("{")).Select(p => p.Trim('{', '}')))
            {
                path = path.Replace("{" + name + "}", Uri.EscapeDataString(args[name].ToString()));
                args.Remove(name);
            }
            if (verb == "GET")
            {
                path += "?" + string.Join("&", args.Select(kv => kv.Key + "=" + Uri.EscapeDataString(kv.Value as string ?? TypeSerializer.SerializeToString(kv.Value))));
            }

            var request = (HttpWebRequest)WebRequest.Create(baseUrl + path);
            request.Method = verb;
            request.Accept = "application/json";
            foreach (var header in headers)
            {
                request.Headers[header.Key] = header.Value;
            }
            if (!string.IsNullOrEmpty(BearerToken))
            {
                request.Headers[HttpRequestHeader.Authorization] = "Bearer " + BearerToken;
            }
            if (verb != "GET")
            {
                request.ContentType = "application/json";
                using (var writer = new StreamWriter(request.GetRequestStream()))
                {
                    writer.Write(requestDto.ToJson());
                }
            }

            try
            {
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    return reader.ReadToEnd().FromJson<TResponse>();
                }
            }
            catch (WebException e) when (e.Response is HttpWebResponse response)
            {
                using (response)
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    var body = reader.ReadToEnd();
                    var message = JsonObject.Parse(body)?.Object("ResponseStatus")?.Get("Message") ?? response.StatusDescription;
                    throw new WebServiceException(message);
                }
            }
        }
    }

    public class WebServiceException : Exception
    {
        public WebServiceException(string message) : base(message)
        {
        }
    }
}
