// Stand-in for the app's backend (not to be had here): the request plumbing of the stand-in server:
// JSON replies in the app's error shapes, and one request's body, tokens and values.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PrisaLix.Stubs.Server
{
    /// <summary>JSON replies, written with Newtonsoft.Json.</summary>
    public static class Reply
    {
        public static IResult Json(JToken body, int status = 200) =>
            Results.Text(body.ToString(Formatting.None), "application/json", Encoding.UTF8, status);

        /// <summary>The app's ApiResponseError body.</summary>
        public static IResult Error(int status, string message) =>
            Json(new JObject { ["appErrorCode"] = status, ["appErrorMessage"] = message }, status);

        /// <summary>400 with the app's ModelValidationResponseError body.</summary>
        public static IResult Invalid(string field, string message) =>
            Json(new JObject { ["message"] = "The request is invalid.", ["modelState"] = new JObject { [field] = new JArray(message) } }, 400);
    }

    /// <summary>One request: its JSON body, the session its tokens name and helpers to read it.</summary>
    public sealed class Call
    {
        private readonly Store _store;

        public Call(HttpContext http, Store store)
        {
            Http = http;
            _store = store;
        }

        public HttpContext Http { get; }
        public JToken Body { get; private set; } = new JObject();
        public Session Session { get; private set; }
        public JObject Customer => Session?.Customer;
        public string BaseUrl => $"{Http.Request.Scheme}://{Http.Request.Host}";

        /// <summary>A session named by the bearer token even if it has expired (for the refresh call).</summary>
        public Session AnySession => _store.Sessions.TryGetValue(BearerToken ?? "", out var session) ? session : null;

        private string BearerToken
        {
            get
            {
                var header = Http.Request.Headers["Authorization"].FirstOrDefault() ?? "";
                return header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header.Substring(7).Trim() : null;
            }
        }

        /// <summary>The wallet calls wrap their body in {"request": …}.</summary>
        public JObject Envelope => In("request") as JObject ?? Body as JObject ?? new JObject();

        public async Task<string> ReadBodyAsync()
        {
            var text = await new StreamReader(Http.Request.Body, Encoding.UTF8).ReadToEndAsync();
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }
            try
            {
                Body = JsonConvert.DeserializeObject<JToken>(text, Store.Settings);
                return null;
            }
            catch (JsonException e)
            {
                return "The body is not JSON: " + e.Message;
            }
        }

        public bool Authorize()
        {
            var session = AnySession;
            var claims = Http.Request.Headers["ClaimsToken"].FirstOrDefault() ?? "";
            if (session != null && session.Expires > DateTime.UtcNow && _store.Claims.TryGetValue(claims, out var owner) && owner == session.Customer)
            {
                Session = session;
            }
            return Session != null;
        }

        public string Query(string key) => Http.Request.Query[key].FirstOrDefault();

        public string Route(string key) => Http.Request.RouteValues[key]?.ToString();

        /// <summary>A body value by dotted path, keys matched without regard to case.</summary>
        public JToken In(string path)
        {
            var token = Body;
            foreach (var key in path.Split('.'))
            {
                token = (token as JObject)?.GetValue(key, StringComparison.OrdinalIgnoreCase);
            }
            return token == null || token.Type == JTokenType.Null ? null : token;
        }

        public string Str(string path) => In(path)?.ToString();

        public decimal? Dec(string path) =>
            decimal.TryParse(Str(path), System.Globalization.NumberStyles.Number, Store.Inv, out var value) ? value : (decimal?)null;

        public bool? Bool(string path) => In(path)?.Type == JTokenType.Boolean ? (bool)In(path)
            : bool.TryParse(Str(path), out var value) ? value : (decimal?)Dec(path) is decimal number ? number != 0 : (bool?)null;

        /// <summary>A linked account of the signed-in customer, or the error reply (400 without a number, 404 unknown).</summary>
        public IResult Account(string number, out JObject account)
        {
            account = null;
            if (string.IsNullOrWhiteSpace(number))
            {
                return Reply.Invalid("accountNumber", "The account number is required.");
            }
            account = Store.IsLinked(Customer, number.Trim()) ? _store.FindAccount(number) : null;
            return account == null ? Reply.Error(404, $"Account {number} was not found.") : null;
        }
    }
}
