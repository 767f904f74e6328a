// Stand-in for the app's backend (not to be had here): the in-memory store of the stand-in server.
// It is seeded from seed.json beside the program, whose objects already carry the JSON keys that the
// app's models read; the server changes them in place and answers from them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PrisaLix.Stubs.Server
{
    /// <summary>A signed-in session: the tokens issued to one customer.</summary>
    public sealed class Session
    {
        public JObject Customer;
        public string AccessToken;
        public string RefreshToken;
        public string ClaimsToken;
        public DateTime Expires;
    }

    /// <summary>A sign-in waiting for its MFA code (keyed by its state token).</summary>
    public sealed class MfaState
    {
        public JObject Customer;
        public string DeviceToken;
        public string Code;
        public int Tries;
        public DateTime Expires;
    }

    public sealed class Store
    {
        public const int TokenSeconds = 3600;
        public const int StateTokenSeconds = 300;
        public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            DateParseHandling = DateParseHandling.None,
            FloatParseHandling = FloatParseHandling.Decimal
        };

        public readonly JObject Data;
        public readonly Dictionary<string, Session> Sessions = new Dictionary<string, Session>();
        public readonly Dictionary<string, Session> Refreshes = new Dictionary<string, Session>();
        public readonly Dictionary<string, JObject> Claims = new Dictionary<string, JObject>();
        public readonly Dictionary<string, MfaState> States = new Dictionary<string, MfaState>();
        public readonly Dictionary<string, string> FactorCodes = new Dictionary<string, string>();
        public readonly HashSet<string> SurveyTokens = new HashSet<string>();
        public readonly Dictionary<string, JObject> RefundPortals = new Dictionary<string, JObject>();
        public readonly byte[] HmacKey = RandomNumberGenerator.GetBytes(32);
        private long _lastId = 700100;

        public Store(string seedPath)
        {
            Data = JsonConvert.DeserializeObject<JObject>(File.ReadAllText(seedPath), Settings);
            // "@today", "@today+14", "@today-30": dates kept relative to the day the server starts.
            foreach (var value in Data.Descendants().OfType<JValue>().Where(v => v.Type == JTokenType.String).ToList())
            {
                var match = Regex.Match((string)value, @"^@today([+-]\d+)?$");
                if (match.Success)
                {
                    value.Value = Date(DateTime.Today.AddDays(match.Groups[1].Success ? int.Parse(match.Groups[1].Value, Inv) : 0));
                }
            }
        }

        public static string Date(DateTime date) => date.ToString("yyyy-MM-dd'T'HH:mm:ss", Inv);

        public static DateTime? ParseDate(JToken token)
        {
            var text = token?.Type == JTokenType.Null ? null : token?.ToString();
            return DateTimeOffset.TryParse(text, Inv, DateTimeStyles.AssumeLocal, out var date) ? date.ToLocalTime().DateTime : (DateTime?)null;
        }

        public static decimal Money(JToken token) => token == null || token.Type == JTokenType.Null ? 0m : Math.Round(token.Value<decimal>(), 2);

        public static string NewToken(int bytes = 24) => Convert.ToHexString(RandomNumberGenerator.GetBytes(bytes)).ToLowerInvariant();

        public static string NewCode() => RandomNumberGenerator.GetInt32(0, 1000000).ToString("D6", Inv);

        public long NextId() => ++_lastId;

        /// <summary>Drops the keys whose value is null, so the app keeps its defaults.</summary>
        public static JObject Compact(JObject value)
        {
            value.Properties().Where(x => x.Value is JValue v && v.Value == null).ToList().ForEach(x => x.Remove());
            return value;
        }

        public static string Mask(string number) => string.IsNullOrEmpty(number) ? number : "****" + number.Substring(Math.Max(0, number.Length - 4));

        // ---- customers and accounts ----

        public IEnumerable<JObject> Customers => Data["customers"].Children<JObject>();

        public static string Email(JObject customer) => (string)customer["profile"]["emailAddress"];

        public JObject FindCustomer(string email) =>
            Customers.FirstOrDefault(c => string.Equals(Email(c), email?.Trim(), StringComparison.OrdinalIgnoreCase));

        public JObject FindAccount(string number) =>
            Data["accounts"].Children<JObject>().FirstOrDefault(a => (string)a["accountNumber"] == number?.Trim());

        public static bool IsLinked(JObject customer, string number) => customer["linkedAccounts"].Any(t => (string)t == number);

        public IEnumerable<JObject> LinkedAccounts(JObject customer) =>
            customer["linkedAccounts"].Select(t => FindAccount((string)t)).Where(a => a != null);

        /// <summary>The list that <paramref name="family"/> (wallets, payments, transactions) keeps for one account.</summary>
        public JArray ListFor(string family, string number)
        {
            var lists = (JObject)Data[family];
            return (JArray)(lists[number] ??= new JArray());
        }

        public JObject Plan(string number) => Data["recurringPayments"][number] as JObject;

        public IEnumerable<JObject> Refunds(string number) =>
            Data["refunds"].Children<JObject>().Where(r => (string)r["accountNumber"] == number);

        /// <summary>The account as the app reads it: statements with download paths, refunds, payoff quote.</summary>
        public JObject AccountOut(JObject account, string baseUrl)
        {
            var result = (JObject)account.DeepClone();
            var number = (string)account["accountNumber"];
            result["statements"] = new JArray(account["statements"]?.Select(s => StatementOut(baseUrl, number, s)) ?? Enumerable.Empty<JObject>());
            result["refunds"] = new JArray(Refunds(number));
            result["payoffQuote"] = PayoffQuote(account);
            var plan = Plan(number);
            if (plan != null)
            {
                result["recurringFirstPaymentDate"] = plan["startDate"];
            }
            return result;
        }

        public static JObject StatementOut(string baseUrl, string number, JToken statement) => new JObject
        {
            ["statementDate"] = statement["statementDate"],
            ["path"] = $"{baseUrl}/statements/{number}/{statement["index"]}.pdf",
            ["index"] = statement["index"]
        };

        /// <summary>Principal plus the interest that accrues over the next ten days, plus fees owed.</summary>
        public JObject PayoffQuote(JObject account)
        {
            const int days = 10;
            var principal = Money(account["principalBalance"]);
            var apr = account["apr"]?.Type == JTokenType.Null ? 0m : Money(account["apr"]);
            var amount = principal + Math.Round(principal * apr / 100m * days / 365m, 2)
                + Money(account["lateFeeDueAmount"]) + Money(account["unpaidMiscFeeAmount"]);
            return new JObject
            {
                ["amount"] = amount.ToString("0.00", Inv),
                ["effectiveDate"] = Date(DateTime.Today.AddDays(days)),
                ["ceCode"] = account["payoffQuote"]?["ceCode"]
            };
        }

        /// <summary>An AutoPay plan with its next payment dates worked out from its start, end and frequency.</summary>
        public static JObject PlanOut(JObject plan)
        {
            var result = (JObject)plan.DeepClone();
            var start = ParseDate(plan["startDate"]) ?? DateTime.Today;
            var end = ParseDate(plan["endDate"]);
            var frequency = ((string)plan["frequency"] ?? "MONTHLY").ToUpperInvariant();
            var dates = new JArray();
            for (var i = 0; dates.Count < 3 && i < 1000; i++)
            {
                var date = frequency.Contains("WEEK") ? start.AddDays((frequency.Contains("BI") ? 14 : 7) * i) : start.AddMonths(i);
                if (end != null && date > end)
                {
                    break;
                }
                if (date >= DateTime.Today)
                {
                    dates.Add(Date(date));
                }
            }
            result["paymentDates"] = dates;
            result["nextScheduledPaymentDate"] = dates.FirstOrDefault();
            return result;
        }

        // ---- tokens ----

        public Session Issue(JObject customer)
        {
            var session = new Session
            {
                Customer = customer,
                AccessToken = NewToken(),
                RefreshToken = NewToken(32),
                ClaimsToken = IssueClaims(customer),
                Expires = DateTime.UtcNow.AddSeconds(TokenSeconds)
            };
            Sessions[session.AccessToken] = session;
            Refreshes[session.RefreshToken] = session;
            return session;
        }

        public string IssueClaims(JObject customer)
        {
            var token = NewToken();
            Claims[token] = customer;
            return token;
        }

        public static JObject AuthorizeToken(Session session) => new JObject
        {
            ["accessToken"] = session.AccessToken,
            ["refreshToken"] = session.RefreshToken,
            ["idToken"] = NewToken(),
            ["expiresIn"] = TokenSeconds,
            ["tokenType"] = "Bearer",
            ["claimsData"] = new JObject
            {
                ["profileID"] = session.Customer["profile"]["profileID"],
                ["memberId"] = session.Customer["profile"]["memberId"],
                ["emailAddress"] = Email(session.Customer)
            }.ToString(Formatting.None)
        };

        // ---- factors ----

        /// <summary>An enum value of the app as its member name: the app writes enums as ints, which are
        /// looked up in seed.json's "enums" lists (index = the number in 007's enum); names pass through.</summary>
        public string Name(string type, JToken value) =>
            value?.Type == JTokenType.Integer && (int)value >= 0 && (int)value < Data["enums"][type].Count()
                ? (string)Data["enums"][type][(int)value]
                : value?.Type == JTokenType.Null ? null : value?.ToString();

        /// <summary>The app's password hash (AccountMediator): SHA-256 of salt + value, as Base64.</summary>
        public static string Hash(string value, string salt) =>
            Convert.ToBase64String(SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(salt + value)));

        /// <summary>A password as sent at sign-in (plain) or by a password change (hashed, salted with the
        /// user name or nothing) against the stored one, which is plain or such a hash.</summary>
        public static bool PasswordMatches(JObject customer, string sent)
        {
            var stored = (string)customer["password"];
            return sent != null && (sent == stored || new[] { Email(customer), "" }.Any(salt => Hash(sent, salt) == stored || sent == Hash(stored, salt)));
        }

        /// <summary>A factor by its id, also in the form with one leading character that sign-in gives out.</summary>
        public static JObject FindFactor(JObject customer, string id) =>
            string.IsNullOrEmpty(id) ? null : customer["factors"].Children<JObject>()
                .FirstOrDefault(f => (string)f["factorId"] == id || "f" + (string)f["factorId"] == id);

        public static bool IsActive(JToken factor) => (string)factor["status"] == "Active";

        /// <summary>The factor as the app reads it (FactorResponse / Factor).</summary>
        public static JObject FactorOut(JObject factor)
        {
            return new JObject
            {
                ["factorType"] = factor["factorType"],
                ["factorId"] = factor["factorId"],
                ["factorStatus"] = factor["status"],
                ["factorValue"] = factor["factorValue"]
            };
        }

        public static void PrintCode(JObject customer, string code) => Console.WriteLine($"MFA code for {Email(customer)}: {code}");
    }
}
