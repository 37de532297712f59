// Stand-in for the EvnoTro API and its token endpoint: only the calls EvnoTro.Console makes
// (POST /token, GET /bookings, GET /customers, PUT /customers/{Id}, GET /resource), answered from
// data.json beside it, kept in memory. Run: mono EvnoTroApi.exe <port>  (listens on 127.0.0.1).
using EvnoTro.API.ServiceModel.Dtos;
using EvnoTro.Console.Extensions;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace EvnoTroApi
{
    public class ApiUser
    {
        public string ClientId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public Guid CompanyId { get; set; }
    }

    public class ApiData
    {
        public Guid ApiKey { get; set; }
        public List<ApiUser> Users { get; set; }
        public List<BookingQueryResponse> Bookings { get; set; }
        public List<CustomerQueryResponse> Customers { get; set; }
        public List<ResourceQueryResponse> Resources { get; set; }
    }

    public class EvnoTroApiServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, ApiUser> tokens = new Dictionary<string, ApiUser>();
        private readonly ApiData data = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")).FromJson<ApiData>();

        public static void Main(string[] args)
        {
            new EvnoTroApiServer().Start(int.Parse(args[0]));
            Console.WriteLine("EvnoTro API stand-in listening on http://127.0.0.1:{0}/", args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    Handle(listener.GetContext());
                }
            }
            catch (Exception) when (!listener.IsListening)
            {
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath.Trim('/').Split('/');
            var query = request.QueryString.AllKeys.ToDictionary(k => k, k => (object)request.QueryString[k]);
            var body = new StreamReader(request.InputStream).ReadToEnd();
            tokens.TryGetValue((request.Headers["Authorization"] ?? "").Replace("Bearer ", ""), out var user);
            object answer;
            var status = 200;

            if (request.HttpMethod == "POST" && path[0] == "token")
            {
                var form = HttpUtility.ParseQueryString(body);
                user = data.Users.FirstOrDefault(u => u.ClientId == form["client_id"] && u.Username == form["username"] && u.Password == form["password"]);
                var token = Guid.NewGuid().ToString("N");
                if (form["grant_type"] == "password" && user != null)
                {
                    tokens[token] = user;
                    answer = new Dictionary<string, object> { ["access_token"] = token, ["refresh_token"] = Guid.NewGuid().ToString("N"), ["token_type"] = "bearer" };
                }
                else
                {
                    status = 400;
                    answer = new Dictionary<string, string> { ["error"] = "invalid_grant", ["error_description"] = "Wrong client id, user name or password" };
                }
            }
            else if (user == null || request.Headers["x-api-key"] != data.ApiKey.ToString())
            {
                status = 401;
                answer = Error("Unauthorized", "Missing or unknown bearer token or API key");
            }
            else if (request.HttpMethod == "GET" && path[0] == "bookings")
            {
                var q = query.FromObjectDictionary<BookingQuery>();
                answer = new QueryResponse<BookingQueryResponse>
                {
                    Results = data.Bookings.Where(b => b.CompanyId == user.CompanyId && (q.CompanyId == null || b.CompanyId == q.CompanyId)
                        && (q.StatusIds.Length == 0 || q.StatusIds.Contains(b.StatusId))
                        && (q.BookingStart == null || b.To >= q.BookingStart) && (q.BookingEnd == null || b.From <= q.BookingEnd)).ToList()
                };
            }
            else if (request.HttpMethod == "GET" && path[0] == "customers")
            {
                var q = query.FromObjectDictionary<CustomerQuery>();
                answer = new QueryResponse<CustomerQueryResponse> { Results = data.Customers.Where(c => q.CustomerId == null || c.Id == q.CustomerId).ToList() };
            }
            else if (request.HttpMethod == "PUT" && path[0] == "customers" && data.Customers.Any(c => c.Id.ToString() == path[1]))
            {
                var update = body.FromJson<UpdateCustomer>();
                var customer = data.Customers.First(c => c.Id.ToString() == path[1]);
                customer.Firstname = update.Firstname;
                customer.Lastname = update.Lastname;
                customer.Email = update.Email;
                customer.Phone = update.Phone;
                if (string.IsNullOrEmpty(customer.AccessKeys.GetPinCode()) && string.IsNullOrEmpty(customer.AccessKeys.GetCardId()))
                {
                    // A customer with neither PIN nor card gets the next free PIN.
                    var pin = data.Customers.Select(c => c.AccessKeys.GetPinCode()).Where(p => p != null).Select(int.Parse).DefaultIfEmpty(1000).Max() + 1;
                    customer.AccessKeys.Add(new UserAccessKeys { CompanyId = user.CompanyId, CustomerId = customer.Id, AccessKeyTypeId = AccessKeyExtensions.PinCodeTypeId, Value = pin.ToString() });
                }
                answer = new UpdateCustomerResponse { Id = customer.Id, CompanyId = user.CompanyId, Firstname = customer.Firstname, Lastname = customer.Lastname, Email = customer.Email, Phone = customer.Phone };
            }
            else if (request.HttpMethod == "GET" && path[0] == "resource")
            {
                var q = query.FromObjectDictionary<ResourceQuery>();
                answer = new QueryResponse<ResourceQueryResponse> { Results = data.Resources.Where(r => q.Id == null || r.Id == q.Id).ToList() };
            }
            else
            {
                status = 404;
                answer = Error("NotFound", request.HttpMethod + " " + request.Url.AbsolutePath + " is not served");
            }

            var bytes = Encoding.UTF8.GetBytes(answer.ToJson());
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static object Error(string errorCode, string message)
        {
            return new Dictionary<string, object> { ["ResponseStatus"] = new Dictionary<string, string> { ["ErrorCode"] = errorCode, ["Message"] = message } };
        }
    }
}
