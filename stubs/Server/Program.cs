// Stand-in for the app's backend (not to be had here): an ASP.NET Core minimal-API program that
// serves the app's HTTP calls on 127.0.0.1 from the in-memory store (Store.cs, seeded from seed.json).
// Start: dotnet run --project stubs/Server -- 5080   (the app's ApiBaseAddress is then http://127.0.0.1:5080)
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;
using PrisaLix.Stubs.Server;

var port = args.Length > 0 && int.TryParse(args[0], out var p) ? p : 5080;
var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
builder.Logging.ClearProviders();
builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
var app = builder.Build();
var store = new Store(Path.Combine(AppContext.BaseDirectory, "seed.json"));
var inv = Store.Inv;

// One line a request; the tokens it carries, if any, are named after the status.
app.Use(async (context, next) =>
{
    await next();
    var carried = string.Join(", ", new[] { ("Authorization", "bearer"), ("ClaimsToken", "claims") }.Where(h => context.Request.Headers.ContainsKey(h.Item1)).Select(h => h.Item2));
    Console.WriteLine($"{context.Request.Method} {context.Request.Path} -> {context.Response.StatusCode}" + (carried.Length > 0 ? $" ({carried})" : string.Empty));
});

// Registers one route. Every route but the open ones needs a bearer token and a claims token
// that this server issued; the body is read as JSON whatever its Content-Type. A route whose caller
// reads the reply without checking the status names the body its 401 carries (denied).
void On(string verb, string pattern, Func<Call, IResult> handler, bool open = false, JToken denied = null) =>
    app.MapMethods(pattern, new[] { verb }, async (HttpContext http) =>
    {
        var call = new Call(http, store);
        var bodyError = await call.ReadBodyAsync();
        lock (store)
        {
            if (!call.Authorize() && !open)
            {
                return denied != null ? Reply.Json(denied, 401) : Reply.Error(401, "The access token or claims token is missing, expired or unknown.");
            }
            return bodyError != null ? Reply.Invalid("body", bodyError) : handler(call);
        }
    });

// ---------------------------------------------------------------- sign-in, MFA, tokens (A1, B1-B6)

JObject LoginReply(JObject customer, string status, string stateToken, Session session)
{
    var profile = customer["profile"];
    var okta = new JObject
    {
        ["status"] = status,
        ["statusText"] = status,
        ["profile"] = new JObject
        {
            ["login"] = Store.Email(customer),
            ["firstName"] = profile["firstName"],
            ["lastName"] = profile["lastName"],
            ["locale"] = "en_US",
            ["timeZone"] = "America/Chicago",
            ["email"] = Store.Email(customer),
            ["phoneNumber"] = customer["phone"]
        }
    };
    if (stateToken != null)
    {
        okta["stateToken"] = stateToken;
        okta["expiresAt"] = Store.Date(DateTime.Now.AddSeconds(Store.StateTokenSeconds));
        var enrolling = status == "MfaEnroll";
        okta["factors"] = new JArray(customer["factors"].Children<JObject>().Where(f => enrolling || Store.IsActive(f)).Select(f => new JObject
        {
            // The app drops the first character of the id (Factor(OktaFactor)).
            ["id"] = "f" + f["factorId"],
            ["factorType"] = f["factorType"],
            ["status"] = f["status"],
            ["provider"] = "OKTA",
            ["profile"] = new JObject { [string.Equals(store.Name("FactorType", f["factorType"]), "Email", StringComparison.OrdinalIgnoreCase) ? "email" : "phoneNumber"] = f["factorValue"] }
        }));
    }
    if (session != null)
    {
        okta["authorizeToken"] = Store.AuthorizeToken(session);
    }
    var linked = store.LinkedAccounts(customer).ToList();
    return new JObject
    {
        ["status"] = "200",
        ["statusText"] = "OK",
        ["sessionTokenExpiresAt"] = Store.StateTokenSeconds * 1000,
        ["oktaData"] = okta,
        ["myAccountData"] = new JObject
        {
            ["claimsToken"] = session?.ClaimsToken,
            ["hasLinkedAccounts"] = linked.Count > 0,
            ["profileAccountTypes"] = string.Join(",", linked.Select(a => (string)a["productType"]).Distinct())
        }
    };
}

IResult SignedIn(JObject customer) => Reply.Json(LoginReply(customer, "Success", null, store.Issue(customer)));

void Remember(JObject customer, string device, bool remember)
{
    var devices = (JArray)customer["rememberedDevices"];
    devices.Where(t => (string)t == device).ToList().ForEach(t => t.Remove());
    if (remember && !string.IsNullOrEmpty(device))
    {
        devices.Add(device);
    }
}

MfaState LiveState(Call c)
{
    var token = c.Str("stateToken") ?? "";
    return store.States.TryGetValue(token, out var state) && state.Expires > DateTime.UtcNow ? state : null;
}

On("POST", "/Login", c =>
{
    var customer = store.FindCustomer(c.Str("emailaddress"));
    if (customer == null || !Store.PasswordMatches(customer, c.Str("password")))
    {
        return Reply.Error(401, "The email address or password is incorrect.");
    }
    var device = c.Str("deviceToken");
    if (!string.IsNullOrEmpty(device) && customer["rememberedDevices"].Any(t => (string)t == device))
    {
        return SignedIn(customer);
    }
    var state = new MfaState { Customer = customer, DeviceToken = device, Expires = DateTime.UtcNow.AddSeconds(Store.StateTokenSeconds) };
    var stateToken = Store.NewToken();
    store.States[stateToken] = state;
    var mfaRequired = customer["factors"].Any(Store.IsActive);
    if (mfaRequired)
    {
        state.Code = Store.NewCode();
        Store.PrintCode(customer, state.Code);
    }
    return Reply.Json(LoginReply(customer, mfaRequired ? "MfaRequired" : "MfaEnroll", stateToken, null));
}, open: true);

On("POST", "/MfaVerify", c =>
{
    var state = LiveState(c);
    if (state == null)
    {
        return Reply.Error(401, "The sign-in has expired. Please sign in again.");
    }
    var factorId = c.Str("factorId");
    if (!string.IsNullOrEmpty(factorId) && Store.FindFactor(state.Customer, factorId) == null)
    {
        return Reply.Invalid("factorId", "The factor is unknown.");
    }
    if (state.Code == null || c.Str("passCode") != state.Code)
    {
        if (++state.Tries >= 5)
        {
            store.States.Remove(c.Str("stateToken"));
        }
        return Reply.Error(401, "The verification code is incorrect.");
    }
    store.States.Remove(c.Str("stateToken"));
    if (c.Bool("rememberDevice") == true)
    {
        Remember(state.Customer, c.Str("deviceToken") ?? state.DeviceToken, true);
    }
    return SignedIn(state.Customer);
}, open: true);

// Without passCode: (re)sends a code for the factor being enrolled; with it: activates the factor and signs in.
On("POST", "/MfaEnroll", c =>
{
    var state = LiveState(c);
    if (state == null)
    {
        return Reply.Error(401, "The sign-in has expired. Please sign in again.");
    }
    var id = c.Str("factorId");
    var factor = string.IsNullOrEmpty(id) ? state.Customer["factors"].Children<JObject>().FirstOrDefault(f => !Store.IsActive(f)) : Store.FindFactor(state.Customer, id);
    if (factor == null)
    {
        return Reply.Invalid("factorId", "The factor is unknown.");
    }
    var passCode = c.Str("passCode");
    if (string.IsNullOrEmpty(passCode))
    {
        state.Code = Store.NewCode();
        Store.PrintCode(state.Customer, state.Code);
        return Reply.Json(LoginReply(state.Customer, "MfaEnroll", c.Str("stateToken"), null));
    }
    if (passCode != state.Code)
    {
        return Reply.Error(401, "The verification code is incorrect.");
    }
    store.States.Remove(c.Str("stateToken"));
    factor["status"] = "Active";
    return SignedIn(state.Customer);
}, open: true);

On("POST", "/UpdateDevice", c =>
{
    var remember = c.Bool("rememberDevice");
    if (remember != null)
    {
        Remember(c.Customer, c.Str("deviceID"), remember.Value);
    }
    // The device's push tokens are kept, to reach it later; the console names them.
    var tokens = new JObject { ["fcmToken"] = c.Str("fcmToken"), ["apnToken"] = c.Str("apnToken") };
    ((JObject)(c.Customer["pushTokens"] ??= new JObject()))[c.Str("deviceID") ?? ""] = tokens;
    Console.WriteLine($"push tokens of device {c.Str("deviceID")}: fcm {tokens["fcmToken"]}, apn {tokens["apnToken"]}");
    return Reply.Json(new JObject { ["deviceID"] = c.Str("deviceID"), ["rememberDevice"] = c.Customer["rememberedDevices"].Any(t => (string)t == c.Str("deviceID")) });
});

// The app sends the passwords hashed (AccountMediator.ChangePasswordAsync), so the password rules
// (Account_GetPolicies) are the app's to check; here the old one must match and the new one be confirmed.
On("POST", "/ChangePassword", c =>
{
    if (!Store.PasswordMatches(c.Customer, c.Str("oldPassword")))
    {
        return Reply.Invalid("oldPassword", "The current password is incorrect.");
    }
    var password = c.Str("newPassword");
    if (string.IsNullOrEmpty(password) || password == c.Str("oldPassword"))
    {
        return Reply.Invalid("newPassword", "Choose a new password.");
    }
    if (c.Str("confirmationPassword") is string confirmation && confirmation != password)
    {
        return Reply.Invalid("confirmationPassword", "The passwords do not match.");
    }
    c.Customer["password"] = password;
    return Results.Ok();
});

On("POST", "/LEToken", c => Reply.Json(new JObject { ["accessToken"] = Store.NewToken(), ["status"] = "OK" }));

// The refresh token may come as a header, a query value or a body key; failing that, an access
// token this server issued (even an expired one) identifies the session.
On("GET", "/RefreshToken", c =>
{
    var token = c.Http.Request.Headers["RefreshToken"].FirstOrDefault() ?? c.Query("refreshToken") ?? c.Str("refreshToken");
    var session = token != null && store.Refreshes.TryGetValue(token, out var s) ? s : c.Session ?? c.AnySession;
    if (session == null)
    {
        return Reply.Json(new JObject
        {
            ["code"] = "401",
            ["message"] = "The refresh token is missing or unknown.",
            ["oktaErrorResponse"] = new JObject { ["errorCode"] = "E0000011", ["errorSummary"] = "Invalid token provided" }
        }, 401);
    }
    var renewed = store.Issue(session.Customer);
    var reply = Store.AuthorizeToken(renewed);
    reply["code"] = "200";
    reply["message"] = "Token refreshed.";
    reply["claimsToken"] = renewed.ClaimsToken;
    return Reply.Json(reply);
}, open: true);

// ---------------------------------------------------------------- content (C1-C2)

// The app reads the list under the root key "bannerMessages".
IResult Banners(Call c) => Reply.Json(new JObject { ["bannerMessages"] = store.Data["banners"] });
On("GET", "/POBMessage", Banners, open: true);
On("GET", "/{locale}/{brand}/POBMessage", Banners, open: true);

IResult LegalDocuments(Call c) => Reply.Json(new JArray(store.Data["legalDocuments"].Select(d => new JObject
{
    ["formTitle"] = d["formTitle"],
    ["formUrl"] = $"{c.BaseUrl}/forms/{d["file"]}"
})));
On("GET", "/LegalDocuments", LegalDocuments);
On("GET", "/{locale}/{brand}/LegalDocuments", LegalDocuments);

On("GET", "/forms/{file}", c =>
{
    var form = store.Data["legalDocuments"].FirstOrDefault(d => (string)d["file"] == c.Route("file"));
    return form == null
        ? Reply.Error(404, "The form was not found.")
        : Results.Bytes(Pdf.Page((string)form["formTitle"], form["text"].Select(t => (string)t)), "application/pdf");
}, open: true);

// ---------------------------------------------------------------- factors after sign-in (D1-D5)

On("GET", "/mobile/otp/factors", c => Reply.Json(new JArray(c.Customer["factors"].Children<JObject>().Select(Store.FactorOut))), denied: new JArray());

On("POST", "/mobile/otp/factors", c =>
{
    var type = c.In("FactorType");
    var value = c.Str("FactorValue");
    if (type == null || string.IsNullOrWhiteSpace(value))
    {
        return Reply.Json(new JObject { ["factorType"] = type }, 400);
    }
    var factor = new JObject { ["factorId"] = "f" + store.NextId(), ["factorType"] = store.Name("FactorType", type), ["factorValue"] = value.Trim(), ["status"] = "PendingActivation" };
    ((JArray)c.Customer["factors"]).Add(factor);
    var code = Store.NewCode();
    store.FactorCodes[(string)factor["factorId"]] = code;
    Store.PrintCode(c.Customer, code);
    return Reply.Json(Store.FactorOut(factor));
});

// Activate (body has PassCode) or resend the code (body has FactorValue).
On("POST", "/mobile/otp/factors/{id}", c =>
{
    var factor = Store.FindFactor(c.Customer, c.Route("id"));
    if (factor == null)
    {
        return Reply.Json(new JObject(), 404);
    }
    var id = (string)factor["factorId"];
    var passCode = c.Str("PassCode");
    if (passCode != null)
    {
        if (!store.FactorCodes.TryGetValue(id, out var code) || code != passCode)
        {
            return Reply.Json(Store.FactorOut(factor), 400);
        }
        store.FactorCodes.Remove(id);
        var type = store.Name("FactorType", factor["factorType"]);
        c.Customer["factors"].Children<JObject>()
            .Where(f => f != factor && string.Equals(store.Name("FactorType", f["factorType"]), type, StringComparison.OrdinalIgnoreCase))
            .ToList().ForEach(f => f.Remove());
        factor["status"] = "Active";
        return Reply.Json(Store.FactorOut(factor));
    }
    if (!string.IsNullOrWhiteSpace(c.Str("FactorValue")) && !Store.IsActive(factor))
    {
        factor["factorValue"] = c.Str("FactorValue").Trim();
    }
    store.FactorCodes[id] = Store.NewCode();
    Store.PrintCode(c.Customer, store.FactorCodes[id]);
    return Reply.Json(Store.FactorOut(factor));
});

// The app names the factor by its type's number (and again in the Client-Inputs header).
On("DELETE", "/mobile/otp/factors/{id}", c =>
{
    var id = c.Route("id");
    var type = int.TryParse(id, out var number) ? store.Name("FactorType", new JValue(number)) : null;
    var doomed = c.Customer["factors"].Children<JObject>()
        .Where(f => (string)f["factorId"] == id || (type != null && string.Equals(store.Name("FactorType", f["factorType"]), type, StringComparison.OrdinalIgnoreCase)))
        .ToList();
    if (doomed.Count == 0)
    {
        return Reply.Error(404, "The factor was not found.");
    }
    doomed.ForEach(f => f.Remove());
    return Results.NoContent();
});

// ---------------------------------------------------------------- profile and accounts (E1, E6-E10, E15, E16, E24, E25, E29, E30)

On("GET", "/UserProfileApiBaseUrl/GetUserProfile", c =>
{
    var profile = (JObject)c.Customer["profile"].DeepClone();
    profile["accounts"] = new JArray(store.LinkedAccounts(c.Customer).Select(a => store.AccountOut(a, c.BaseUrl)));
    profile["subscriptions"] = c.Customer["subscriptions"].DeepClone();
    return Reply.Json(profile);
});

On("GET", "/APIDetailURL/{aid}", c => c.Account(c.Route("aid"), out var account) ?? Reply.Json(store.AccountOut(account, c.BaseUrl)));

On("GET", "/ActiveLoansApi/{aid}/PayOffQuote", c => c.Account(c.Route("aid"), out var account) ?? Reply.Json(store.PayoffQuote(account)));

On("GET", "/ActiveLoansApi/{aid}/ContractTerms", c => c.Account(c.Route("aid"), out var account)
    ?? Reply.Json(new JObject { ["contractAPR"] = account["apr"] }));

// A one-time token that opens the partner's purchase quote of the account's vehicle.
On("POST", "/ActiveLoansApi/{aid}/RenewalToken", c =>
{
    var failed = c.Account(c.Route("aid"), out var account);
    if (failed != null)
    {
        return failed;
    }
    return string.Equals(c.Str("vin"), (string)account["vehicle"]?["vin"], StringComparison.OrdinalIgnoreCase)
        ? Reply.Json(new JObject { ["token"] = Store.NewToken() })
        : Reply.Invalid("vin", "The VIN is not the account's vehicle.");
});

// Acknowledges a password changed elsewhere (no body either way).
On("GET", "/UserProfileApiBaseUrl/UpdateUserPassword", c =>
{
    c.Customer["passwordUpdateDate"] = Store.Date(DateTime.Now);
    return Results.Ok();
});

On("POST", "/UserProfileApiBaseUrl/UpdateContactInfo", c =>
{
    var failed = c.Account(c.Str("accountNumber"), out var account);
    if (failed != null)
    {
        return failed;
    }
    var rules = new (string Key, string Pattern, string Message)[]
    {
        ("homePhone", @"^\D*(\d\D*){10}$", "A phone number has 10 digits."),
        ("workPhone", @"^\D*(\d\D*){10}$", "A phone number has 10 digits."),
        ("otherPhone", @"^\D*(\d\D*){10}$", "A phone number has 10 digits."),
        ("address", @"\S", "The street address is required."),
        ("city", @"\S", "The city is required."),
        ("state", @"^[A-Za-z]{2}$", "The state is two letters."),
        ("zip", @"^\d{5}$", "The ZIP code is five digits."),
        ("zip4", @"^\d{4}$", "The ZIP+4 code is four digits.")
    };
    foreach (var rule in rules.Where(r => !string.IsNullOrEmpty(c.Str(r.Key)) || r.Key == "address" && c.In("address") != null))
    {
        if (!Regex.IsMatch(c.Str(rule.Key) ?? "", rule.Pattern))
        {
            return Reply.Invalid(rule.Key, rule.Message);
        }
    }
    var contact = (JObject)(account["contactInfo"] ??= new JObject());
    foreach (var rule in rules.Where(r => !string.IsNullOrEmpty(c.Str(r.Key))))
    {
        contact[rule.Key] = rule.Key == "state" ? c.Str(rule.Key).ToUpperInvariant()
            // Phones are kept as the seed has them, 512-555-0110, however the app formats them.
            : rule.Key.EndsWith("Phone") ? Regex.Replace(Regex.Replace(c.Str(rule.Key), @"\D", ""), @"^(\d{3})(\d{3})", "$1-$2-")
            : c.Str(rule.Key).Trim();
    }
    // The second address line is optional: what is sent replaces it, empty too.
    contact["addressLine2"] = c.Str("addressLine2")?.Trim();
    contact["validContactInfo"] = true;
    return Reply.Json(contact);
});

// Deletes the signed-in customer's online profile: the customer goes with the sessions issued to
// them, so the email signs in no more (the loans stay).
On("DELETE", "/UserProfileApiBaseUrl/DeleteProfile", c =>
{
    var customer = c.Customer;
    customer.Remove();
    foreach (var sessions in new[] { store.Sessions, store.Refreshes })
    {
        sessions.Where(s => s.Value.Customer == customer).Select(s => s.Key).ToList().ForEach(key => sessions.Remove(key));
    }
    return Results.Ok();
});

On("GET", "/VehicleImagesApiUrl", c =>
{
    var vin = c.Query("vin");
    var account = store.LinkedAccounts(c.Customer).FirstOrDefault(a => (string)a["vehicle"]?["vin"] == vin);
    if (account == null)
    {
        return Reply.Error(404, "No image for this vehicle.");
    }
    var url = $"{c.BaseUrl}/vehicleImages/{vin}";
    return Reply.Json(new JObject { ["smallSizeUrl"] = url + "/small.svg", ["mediumSizeUrl"] = url + "/medium.svg", ["largeSizeUrl"] = url + "/large.svg" });
});

On("GET", "/vehicleImages/{vin}/{size}.svg", c =>
{
    var vehicle = store.Data["accounts"].Select(a => a["vehicle"]).FirstOrDefault(v => (string)v?["vin"] == c.Route("vin"));
    var width = c.Route("size") == "small" ? 160 : c.Route("size") == "medium" ? 320 : 640;
    if (vehicle == null)
    {
        return Reply.Error(404, "No image for this vehicle.");
    }
    var label = System.Net.WebUtility.HtmlEncode($"{vehicle["vehicleYear"]} {vehicle["vehicleMake"]} {vehicle["vehicleModel"]}");
    return Results.Text($"<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"{width}\" height=\"{width / 2}\" viewBox=\"0 0 320 160\">"
        + $"<rect width=\"320\" height=\"160\" fill=\"#dde4ee\"/><text x=\"160\" y=\"86\" font-size=\"18\" text-anchor=\"middle\">{label}</text></svg>", "image/svg+xml");
}, open: true);

On("GET", "/ProfileAccountIndicators/{accountNumber}", c =>
{
    var failed = c.Account(c.Route("accountNumber"), out var account);
    var roleCode = c.Query("roleCode");
    if (failed == null && roleCode != null && !string.Equals(roleCode, (string)account["roleCode"], StringComparison.OrdinalIgnoreCase))
    {
        failed = Reply.Error(404, $"The account has no role {roleCode} for this profile.");
    }
    return failed ?? Reply.Json(store.Data["indicators"][(string)account["accountNumber"]] ?? new JObject());
});

// Links an account the customer owns: the last four SSN digits must match the account's.
On("POST", "/AuthenticationAPIBaseURL/Register", c =>
{
    var number = c.Str("accountNum");
    var account = store.FindAccount(number);
    if (string.IsNullOrEmpty(number) || number == "0")
    {
        return Reply.Invalid("accountNum", "The account number is required.");
    }
    if (account == null)
    {
        return Reply.Error(404, $"Account {number} was not found.");
    }
    if (Store.IsLinked(c.Customer, number))
    {
        return Reply.Invalid("accountNum", "This account is already linked to your profile.");
    }
    var ssn = Regex.Replace((string)account["ssn"] ?? "", @"\D", "");
    if (ssn.Length < 4 || c.Str("ssN4") != ssn.Substring(ssn.Length - 4))
    {
        return Reply.Invalid("ssN4", "The last four digits of the Social Security number do not match our records.");
    }
    if (store.Customers.Any(other => other != c.Customer && Store.IsLinked(other, number)))
    {
        return Reply.Invalid("accountNum", "This account is linked to another profile.");
    }
    ((JArray)c.Customer["linkedAccounts"]).Add(number);
    return Reply.Json(new JObject { ["claimsToken"] = c.Session.ClaimsToken = store.IssueClaims(c.Customer) });
});

// Links a further account of the same owner (same SSN as an account already linked), no SSN asked;
// named with an account already linked, it marks the profile's newly linked accounts as seen.
On("PATCH", "/AuthenticationAPIBaseURL/UpdateLinkedAccount", c =>
{
    var number = c.Query("accountNumber");
    var account = store.FindAccount(number);
    if (account == null)
    {
        return Reply.Error(404, $"Account {number} was not found.");
    }
    if (!Store.IsLinked(c.Customer, number))
    {
        if (!store.LinkedAccounts(c.Customer).Any(a => (string)a["ssn"] == (string)account["ssn"]))
        {
            return Reply.Invalid("accountNumber", "This account can't be linked without verification.");
        }
        ((JArray)c.Customer["linkedAccounts"]).Add(number);
    }
    else
    {
        foreach (var linked in store.LinkedAccounts(c.Customer))
        {
            linked["viewedFlag"] = true;
        }
    }
    return Reply.Json(new JObject { ["claimsToken"] = c.Session.ClaimsToken = store.IssueClaims(c.Customer) });
});

// Unlinks an account linked to the profile.
On("POST", "/AuthenticationAPIBaseURL/UnlinkAccount", c =>
{
    var number = c.Str("accountNum");
    if (!Store.IsLinked(c.Customer, number))
    {
        return Reply.Invalid("accountNum", "This account is not linked to your profile.");
    }
    c.Customer["linkedAccounts"].Where(linked => (string)linked == number).ToList().ForEach(linked => linked.Remove());
    return Results.NoContent();
});

On("GET", "/SurveyApiEligibilityUrl/GSCC_Mobile_Notification_Flow", c => Reply.Json(new JObject
{
    ["surveyInviteDelayTime"] = c.Customer["surveyInviteDelayTime"],
    ["displaySurvey"] = (bool)c.Customer["profile"]["surveyEligible"] && (bool)c.Customer["showClientSurvey"]
}));

On("GET", "/IsDealerURL", c => Reply.Json(new JObject { ["isDealer"] = c.Customer["isDealer"] }));

// ---------------------------------------------------------------- wallets (E2-E5)

// A wallet is "isRecurring" when the account's AutoPay plan debits it.
On("GET", "/AccountsWalletsURL/getwallets", c => c.Account(c.Query("accountId"), out var account)
    ?? Reply.Json(new JArray(store.ListFor("wallets", (string)account["accountNumber"]).Select(w => new JObject((JObject)w)
    {
        ["isRecurring"] = (string)store.Plan((string)account["accountNumber"])?["debitAccount"] == (string)w["debitAccount"]
    }))));

// Checks the bank account and ABA routing number of a wallet request; null when they are fine.
IResult BankError(string debitAccount, string routing)
{
    if (!Regex.IsMatch(debitAccount ?? "", @"^\d{4,17}$"))
    {
        return Reply.Invalid("debitAccount", "The bank account number has 4 to 17 digits.");
    }
    var d = (routing ?? "").Select(ch => ch - '0').ToArray();
    if (d.Length != 9 || d.Any(x => x < 0 || x > 9) || (3 * (d[0] + d[3] + d[6]) + 7 * (d[1] + d[4] + d[7]) + d[2] + d[5] + d[8]) % 10 != 0)
    {
        return Reply.Invalid("debitRouting", "The routing number is not valid.");
    }
    return null;
}

On("POST", "/WalletsAPIURL/create", c =>
{
    var request = c.Envelope;
    var failed = c.Account((string)request["accountNumber"], out var account);
    var debitAccount = (string)request["debitAccount"];
    var routing = (string)request["debitRouting"];
    failed ??= BankError(debitAccount, routing);
    if (failed != null)
    {
        return failed;
    }
    var wallets = store.ListFor("wallets", (string)account["accountNumber"]);
    if (wallets.Any(w => (string)w["debitAccount"] == debitAccount && (string)w["debitRouting"] == routing))
    {
        return Reply.Invalid("debitAccount", "This bank account is already saved.");
    }
    var wallet = new JObject
    {
        ["walletId"] = "W" + store.NextId(),
        ["accountName"] = (string)request["accountName"] ?? "Bank account " + Store.Mask(debitAccount),
        ["accountType"] = store.Name("PaymentMethodType", request["accountType"]),
        ["bankName"] = store.Data["banks"][routing] ?? "Bank " + routing,
        ["debitAccount"] = debitAccount,
        ["debitRouting"] = routing,
        ["paymentType"] = store.Name("PaymentType", request["paymentType"]),
        ["sortDate"] = Store.Date(DateTime.Now),
        ["debitAccountAuthorized"] = true
    };
    wallets.Add(Store.Compact(wallet));
    return Reply.Json(wallet);
});

On("POST", "/WalletsAPIURL/modify", c =>
{
    var request = c.Envelope;
    var failed = c.Account((string)request["accountNumber"], out var account);
    if (failed != null)
    {
        return failed;
    }
    var wallet = store.ListFor("wallets", (string)account["accountNumber"]).Children<JObject>().FirstOrDefault(w => (string)w["walletId"] == (string)request["walletId"]);
    if (wallet == null)
    {
        return Reply.Error(404, $"Wallet {request["walletId"]} was not found.");
    }
    var debitAccount = (string)request["debitAccount"] ?? (string)wallet["debitAccount"];
    var routing = (string)request["debitRouting"] ?? (string)wallet["debitRouting"];
    if (BankError(debitAccount, routing) is IResult bad)
    {
        return bad;
    }
    foreach (var key in new[] { "accountName", "accountType", "paymentType" }.Where(k => request[k] != null))
    {
        wallet[key] = key == "accountName" ? request[key] : store.Name(key == "accountType" ? "PaymentMethodType" : "PaymentType", request[key]);
    }
    wallet["debitAccount"] = debitAccount;
    wallet["debitRouting"] = routing;
    wallet["bankName"] = store.Data["banks"][routing] ?? "Bank " + routing;
    wallet["sortDate"] = Store.Date(DateTime.Now);
    return Reply.Json(wallet);
});

On("DELETE", "/WalletsAPIURL/delete", c =>
{
    var failed = c.Account(c.Query("accountId"), out var account);
    var wallet = failed == null
        ? store.ListFor("wallets", (string)account["accountNumber"]).FirstOrDefault(w => (string)w["walletId"] == c.Query("walletId"))
        : null;
    if (failed == null && wallet == null)
    {
        failed = Reply.Error(404, $"Wallet {c.Query("walletId")} was not found.");
    }
    wallet?.Remove();
    return failed ?? Results.NoContent();
});

// ---------------------------------------------------------------- payments and AutoPay (E11-E14, E20-E23, E31)

On("GET", "/TransactionHistoryApi", c => c.Account(c.Query("accountNumber"), out var account)
    ?? Reply.Json(store.ListFor("transactions", (string)account["accountNumber"])));

On("GET", "/PaymentHistoryApi", c => c.Account(c.Query("accountNumber"), out var account)
    ?? Reply.Json(store.ListFor("payments", (string)account["accountNumber"])));

// Stores a pending payment and answers its confirmation number as a JSON string.
On("POST", "/PaymentsApi", c =>
{
    var failed = c.Account(c.Str("customerInfo.accountNumber"), out var account);
    if (failed != null)
    {
        return failed;
    }
    var number = (string)account["accountNumber"];
    var amount = c.Dec("paymentInfo.paymentAmount") ?? 0m;
    var principal = c.Dec("paymentInfo.principalAmount") ?? 0m;
    var payoff = decimal.Parse((string)store.PayoffQuote(account)["amount"], inv);
    var date = Store.ParseDate(c.In("paymentInfo.scheduledPaymentDate"))?.Date ?? DateTime.Today;
    var lastDate = Store.ParseDate(account["futureDate"]);
    var debitAccount = c.Str("debitInfo.debitAccount");
    var wallet = store.ListFor("wallets", number).FirstOrDefault(w => (string)w["debitAccount"] == debitAccount);
    var routing = c.Str("debitInfo.debitRouting") ?? (string)wallet?["debitRouting"];
    failed = amount <= 0 ? Reply.Invalid("paymentInfo.paymentAmount", "The payment amount must be greater than zero.")
        : amount > payoff ? Reply.Invalid("paymentInfo.paymentAmount", $"The payment amount is more than the payoff amount of {payoff:0.00}.")
        : principal < 0 || principal > amount ? Reply.Invalid("paymentInfo.principalAmount", "The principal amount must be between zero and the payment amount.")
        : date < DateTime.Today ? Reply.Invalid("paymentInfo.scheduledPaymentDate", "The payment date can't be in the past.")
        : lastDate != null && date > lastDate ? Reply.Invalid("paymentInfo.scheduledPaymentDate", $"The payment date can't be after {lastDate:MM/dd/yyyy}.")
        : BankError(debitAccount, routing);
    if (failed != null)
    {
        return failed;
    }
    var id = store.NextId();
    var payment = new JObject
    {
        ["bankName"] = (string)wallet?["bankName"] ?? (string)store.Data["banks"][routing] ?? "Bank " + routing,
        ["debitAccountNumber"] = Store.Mask(debitAccount),
        ["enteredBy"] = "Mobile",
        ["feeAmount"] = 0m,
        ["isPaymentPending"] = true,
        ["paymentAccountType"] = store.Name("PaymentMethodType", c.In("debitInfo.transType") ?? wallet?["accountType"]),
        ["paymentAmount"] = amount,
        ["paymentDate"] = Store.Date(date),
        ["paymentEnteredDate"] = Store.Date(DateTime.Now),
        ["paymentId"] = id,
        ["paymentProcessedDate"] = Store.Date(date),
        ["paymentType"] = store.Name("PaymentType", c.In("debitInfo.paymentType")),
        ["scheduledPaymentDate"] = Store.Date(date),
        ["principalAmount"] = principal
    };
    store.ListFor("payments", number).Insert(0, Store.Compact(payment));
    return Reply.Json(new JValue(id.ToString(inv)));
});

On("DELETE", "/PaymentsApi", c =>
{
    var failed = c.Account(c.Query("accountNumber"), out var account);
    if (failed != null)
    {
        return failed;
    }
    var payment = store.ListFor("payments", (string)account["accountNumber"]).FirstOrDefault(x => (string)x["paymentId"] == c.Query("paymentId"));
    if (payment == null)
    {
        return Reply.Error(404, $"Payment {c.Query("paymentId")} was not found.");
    }
    if (!(bool)payment["isPaymentPending"])
    {
        return Reply.Invalid("paymentId", "Only a pending payment can be cancelled.");
    }
    payment.Remove();
    return Results.NoContent();
});

// Sets up the account's AutoPay plan, or replaces it; a replacement may keep the plan's own start.
On("POST", "/RecurringPaymentsApi", c =>
{
    var failed = c.Account(c.Str("recurringPayment.accountNumber"), out var account);
    if (failed != null)
    {
        return failed;
    }
    var number = (string)account["accountNumber"];
    var amount = c.Dec("recurringPayment.debitAmount") ?? 0m;
    var source = c.Str("recurringPayment.debitSource") ?? c.Str("initialDebitAccount");
    var wallet = store.ListFor("wallets", number).FirstOrDefault(w => (string)w["walletId"] == source || (string)w["debitAccount"] == source);
    var start = Store.ParseDate(c.In("recurringPayment.recurringScheduleStartDate"))?.Date ?? Store.ParseDate(account["nextPaymentDate"]) ?? DateTime.Today.AddDays(1);
    var day = (int?)c.Dec("recurringPayment.recurringScheduleDayOfMonth");
    if (day >= 1 && day <= 28)
    {
        start = new DateTime(start.Year, start.Month, day.Value).AddMonths(day < start.Day ? 1 : 0);
    }
    var end = Store.ParseDate(c.In("recurringPayment.recurringScheduleEndDate"));
    failed = amount <= 0 ? Reply.Invalid("recurringPayment.debitAmount", "The AutoPay amount must be greater than zero.")
        : amount < Store.Money(account["minimumRecurringPaymentAmount"]) ? Reply.Invalid("recurringPayment.debitAmount", $"The AutoPay amount must be at least {account["minimumRecurringPaymentAmount"]}.")
        : amount > Store.Money(account["maxRecurringPaymentAmount"]) ? Reply.Invalid("recurringPayment.debitAmount", $"The AutoPay amount must be at most {account["maxRecurringPaymentAmount"]}.")
        : string.IsNullOrEmpty(source) ? Reply.Invalid("recurringPayment.debitSource", "The bank account to debit is required.")
        : start < DateTime.Today && start != Store.ParseDate(store.Plan(number)?["startDate"])?.Date ? Reply.Invalid("recurringPayment.recurringScheduleStartDate", "The start date can't be in the past.")
        : end != null && end < start ? Reply.Invalid("recurringPayment.recurringScheduleEndDate", "The end date is before the start date.")
        : null;
    if (failed != null)
    {
        return failed;
    }
    var plan = new JObject
    {
        ["scheduleId"] = "RS" + store.NextId(),
        ["amountBase"] = amount,
        ["debitAccount"] = (string)wallet?["debitAccount"] ?? source,
        ["debitRouting"] = wallet?["debitRouting"],
        ["bankAccountType"] = wallet?["accountType"],
        ["createDate"] = Store.Date(DateTime.Now),
        ["startDate"] = Store.Date(start),
        ["endDate"] = end == null ? null : Store.Date(end.Value),
        ["frequency"] = c.Str("recurringPayment.recurringScheduleFrequency") ?? "MONTHLY",
        ["paymentNotificiationType"] = "EMAIL",
        ["emailAddress"] = Store.Email(c.Customer)
    };
    store.Data["recurringPayments"][number] = Store.Compact(plan);
    return Reply.Json(Store.PlanOut(plan));
});

// An account without AutoPay answers null.
On("GET", "/RecurringPaymentsApi", c => c.Account(c.Query("accountNumber"), out var account)
    ?? Reply.Json(store.Plan((string)account["accountNumber"]) is JObject plan ? (JToken)Store.PlanOut(plan) : JValue.CreateNull()));

// Cancels the AutoPay plan named by recurringScheduleId.
On("PATCH", "/RecurringPaymentsApi", c =>
{
    var failed = c.Account(c.Query("accountNumber"), out var account);
    var plan = failed == null ? store.Plan((string)account["accountNumber"]) : null;
    if (failed == null && (string)plan?["scheduleId"] != c.Query("recurringScheduleId"))
    {
        failed = Reply.Error(404, $"AutoPay plan {c.Query("recurringScheduleId")} was not found.");
    }
    if (failed != null)
    {
        return failed;
    }
    plan.Parent.Remove();
    return Results.NoContent();
});

// Paperless notices ("auto": true) or mailed ones for the account's AutoPay plan.
On("PATCH", "/AccountAPIBaseURL/{accountNumber}/autopay", c =>
{
    var failed = c.Account(c.Route("accountNumber"), out var account);
    var plan = failed == null ? store.Plan((string)account["accountNumber"]) : null;
    if (failed == null && plan == null)
    {
        failed = Reply.Error(404, "The account has no AutoPay plan.");
    }
    if (failed != null)
    {
        return failed;
    }
    plan["paymentNotificiationType"] = c.Bool("auto") == true ? "EMAIL" : "MAIL";
    return Reply.Json(Store.PlanOut(plan));
});

// Signs the debit page's request: HMAC-SHA256 over the account, amounts and time.
On("POST", "/NextGenApi", c =>
{
    var failed = c.Account(c.Str("creditAccount"), out var account);
    if (failed != null)
    {
        return failed;
    }
    var timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    var text = string.Join("|", c.Str("creditAccount"), c.Str("emailAddress"), c.Str("totalAmountDue"), c.Str("pastDue"), timestamp);
    var hmac = Convert.ToHexString(HMACSHA256.HashData(store.HmacKey, Encoding.UTF8.GetBytes(text))).ToLowerInvariant();
    return Reply.Json(new JObject { ["hmac"] = hmac, ["timestamp"] = timestamp });
});

// ---------------------------------------------------------------- statements and paperless (E17-E19)

On("POST", "/AvailableInteractiveStatementsApi", c =>
{
    var failed = c.Account(c.Str("accountId"), out var account);
    return failed ?? Reply.Json(new JArray(account["statements"].Children<JObject>()
        .GroupBy(s => Store.ParseDate(s["statementDate"])?.Year ?? 0)
        .OrderByDescending(g => g.Key)
        .Select(g => new JObject
        {
            ["year"] = g.Key,
            ["statements"] = new JArray(g.Select(s => Store.StatementOut(c.BaseUrl, (string)account["accountNumber"], s)))
        })));
});

On("GET", "/statements/{accountNumber}/{index}.pdf", c =>
{
    var account = store.FindAccount(c.Route("accountNumber"));
    var statement = account?["statements"].FirstOrDefault(s => (string)s["index"] == c.Route("index"));
    if (statement == null)
    {
        return Reply.Error(404, "The statement was not found.");
    }
    var date = Store.ParseDate(statement["statementDate"]).Value;
    var payments = store.ListFor("payments", (string)account["accountNumber"])
        .Where(x => Store.ParseDate(x["paymentDate"]) is DateTime d && d <= date && d > date.AddMonths(-1))
        .Select(x => $"  Payment received {Store.ParseDate(x["paymentDate"]):MM/dd/yyyy}: ${Store.Money(x["paymentAmount"]):N2}");
    var contact = account["contactInfo"];
    var lines = new[]
    {
        $"Statement date: {date:MM/dd/yyyy}",
        $"Account: {Store.Mask((string)account["accountNumber"])}",
        $"{account["legalName"]}",
        $"{contact?["address"]}, {contact?["city"]}, {contact?["state"]} {contact?["zip"]}",
        $"Vehicle: {account["vehicle"]?["vehicleYear"]} {account["vehicle"]?["vehicleMake"]} {account["vehicle"]?["vehicleModel"]}",
        "",
        $"Principal balance: ${Store.Money(statement["principalBalance"] ?? account["principalBalance"]):N2}",
        $"Amount due: ${Store.Money(statement["amountDue"] ?? account["totalAmountDue"]):N2}",
        $"Payment due date: {Store.ParseDate(statement["dueDate"]) ?? date.AddDays(28):MM/dd/yyyy}",
        $"APR: {account["apr"]}%",
        "",
        "Payments this period:"
    }.Concat(payments.DefaultIfEmpty("  none"));
    return Results.Bytes(Pdf.Page("Monthly statement", lines), "application/pdf");
}, open: true);

On("POST", "/PaperlessSettingsURL", c =>
{
    var results = new JArray();
    foreach (var request in c.In("paperlessAccts")?.Children<JObject>() ?? Enumerable.Empty<JObject>())
    {
        var number = (string)request.GetValue("accountNumber", StringComparison.OrdinalIgnoreCase);
        var account = Store.IsLinked(c.Customer, number) ? store.FindAccount(number) : null;
        var eligible = account != null && (bool?)account["paperlessEligible"] == true;
        if (eligible)
        {
            account["eBillEnroll"] = (bool?)request.GetValue("paperless", StringComparison.OrdinalIgnoreCase) ?? false;
        }
        results.Add(Store.Compact(new JObject
        {
            ["status"] = eligible ? "Success" : "Failed",
            ["appErrorCode"] = account == null ? "404" : eligible ? null : "400",
            ["accountNumber"] = number,
            ["message"] = account == null ? "The account was not found." : eligible ? (bool)account["eBillEnroll"] ? "Enrolled in paperless statements." : "Paper statements will be mailed." : "The account can't go paperless."
        }));
    }
    if (results.Count == 0)
    {
        return Reply.Invalid("paperlessAccts", "At least one account is required.");
    }
    return Reply.Json(new JObject { ["status"] = results.All(r => (string)r["status"] == "Success") ? "Success" : "Failed", ["results"] = results });
});

// ---------------------------------------------------------------- subscriptions (E26-E28)

On("GET", "/SubscriptionAPIURL", c => Reply.Json(c.Customer["subscriptions"]));

On("PATCH", "/SubscriptionAPIURL/notificationPreferences", c =>
{
    var requested = c.In("subscriptions")?.Children<JObject>().ToList();
    if (requested == null || requested.Any(s => string.IsNullOrEmpty((string)s.GetValue("category", StringComparison.OrdinalIgnoreCase))))
    {
        return Reply.Invalid("subscriptions", "Each subscription needs its category.");
    }
    var smsWanted = requested.Any(s => (bool?)s.GetValue("smsSubscription", StringComparison.OrdinalIgnoreCase) == true);
    var phone = c.Str("otherPhone");
    if (smsWanted && string.IsNullOrEmpty(phone) && string.IsNullOrEmpty((string)c.Customer["phone"]))
    {
        return Reply.Invalid("otherPhone", "A mobile number is required for text messages.");
    }
    if (!string.IsNullOrEmpty(phone))
    {
        c.Customer["phone"] = phone;
    }
    var subscriptions = (JArray)c.Customer["subscriptions"];
    foreach (var request in requested)
    {
        var category = (string)request.GetValue("category", StringComparison.OrdinalIgnoreCase);
        var subscription = subscriptions.Children<JObject>().FirstOrDefault(s => string.Equals((string)s["category"], category, StringComparison.OrdinalIgnoreCase));
        if (subscription == null)
        {
            subscriptions.Add(subscription = new JObject { ["category"] = category });
        }
        foreach (var key in new[] { "emailSubscription", "smsSubscription", "smsOptOut" })
        {
            subscription[key] = (bool?)request.GetValue(key, StringComparison.OrdinalIgnoreCase) ?? false;
        }
    }
    return Reply.Json(subscriptions);
});

On("PATCH", "/SubscriptionAPIURL/surveyPreferences", c =>
{
    c.Customer["showClientSurvey"] = c.Bool("showClientSurvey") ?? false;
    return Results.NoContent();
});

// ---------------------------------------------------------------- refunds (F1-F3); errors keep the success type's shape

JObject RefundOf(Call c, out string error)
{
    var number = c.Str("accountNumber");
    var refund = Store.IsLinked(c.Customer, number)
        ? store.Refunds(number).FirstOrDefault(r => (string)r["refundNumber"] == c.Str("refundNumber"))
        : null;
    error = refund == null ? "The refund was not found for this account."
        : !(bool)refund["isRefundActive"] ? "The refund has already been claimed."
        : Store.ParseDate(refund["refundExpireDate"]) < DateTime.Today ? "The refund has expired."
        : c.Dec("refundAmount") != Store.Money(refund["refundAmount"]) ? $"The refund amount is {refund["refundAmount"]}."
        : null;
    return refund;
}

On("GET", "/PayOff_GetRefundAmount/{profileId}", c =>
{
    var profileId = c.Customer["profile"]["profileID"];
    if (c.Route("profileId") != (string)profileId)
    {
        return Reply.Json(new JObject { ["profileId"] = profileId, ["refunds"] = new JArray() }, 404);
    }
    return Reply.Json(new JObject
    {
        ["profileId"] = profileId,
        ["refunds"] = new JArray(store.LinkedAccounts(c.Customer).SelectMany(a => store.Refunds((string)a["accountNumber"])))
    });
});

On("POST", "/PayOff_GetRefundPaymentMethods", c =>
{
    var refund = RefundOf(c, out var error);
    if (error != null)
    {
        return Reply.Json(new JObject { ["message"] = error }, 400);
    }
    var key = Store.NewToken(16);
    store.RefundPortals[key] = new JObject
    {
        ["refundNumber"] = refund["refundNumber"],
        ["accountNumber"] = refund["accountNumber"],
        ["paymentMethod"] = c.Str("paymentMethod"),
        ["successURL"] = c.Str("successURL"),
        ["errorURL"] = c.Str("errorURL")
    };
    return Reply.Json(new JObject { ["message"] = "Choose where the refund goes.", ["fundingPortalURL"] = $"{c.BaseUrl}/RefundPortal/{key}" });
});

// The funding portal page: continuing redirects to the app's success URL with the session's details.
On("GET", "/RefundPortal/{key}", c =>
{
    if (!store.RefundPortals.TryGetValue(c.Route("key"), out var portal))
    {
        return Results.Text("<html><body><p>This refund session has ended.</p></body></html>", "text/html", statusCode: 404);
    }
    return Results.Text($"<html><body><h1>Refund {portal["refundNumber"]}</h1><p>Account {Store.Mask((string)portal["accountNumber"])}, method {portal["paymentMethod"]}.</p>"
        + $"<a href=\"/RefundPortal/{c.Route("key")}/continue\">Continue</a></body></html>", "text/html");
}, open: true);

On("GET", "/RefundPortal/{key}/continue", c =>
{
    if (!store.RefundPortals.TryGetValue(c.Route("key"), out var portal))
    {
        return Results.Text("<html><body><p>This refund session has ended.</p></body></html>", "text/html", statusCode: 404);
    }
    return Results.Redirect($"{portal["successURL"]}?ssoSessionKey={c.Route("key")}&ssoSessionStatus=SUCCESS&tokenId=T{c.Route("key").Substring(0, 8)}&maskedAccountNumber=****0000&accountSubType=Checking");
}, open: true);

On("POST", "/PayOff_ProcessRefundRequest", c =>
{
    var refund = RefundOf(c, out var error);
    var key = c.Str("ssoSessionKey");
    if (error == null && !string.IsNullOrEmpty(key) && (!store.RefundPortals.TryGetValue(key, out var portal) || (string)portal["refundNumber"] != (string)refund["refundNumber"]))
    {
        error = "The funding session is unknown.";
    }
    if (error != null)
    {
        return Reply.Json(new JObject { ["confirmationNumber"] = 0, ["message"] = error, ["isError"] = true }, 400);
    }
    if (key != null)
    {
        store.RefundPortals.Remove(key);
    }
    refund["isRefundActive"] = false;
    refund["refundStatus"] = "Processed";
    var confirmation = (int)(store.NextId() % 100000000);
    refund["confirmationNumber"] = confirmation;
    return Reply.Json(new JObject { ["confirmationNumber"] = confirmation, ["message"] = "The refund has been processed.", ["isError"] = false });
});

// ---------------------------------------------------------------- rewards (G1-G2); errors keep the success type's shape

JObject Points(JObject rewards)
{
    var perDollar = (decimal)rewards["pointsPerDollar"];
    var points = (decimal)rewards["pointBalance"];
    var capLeft = Math.Max(0m, (decimal)rewards["redemptionCapInDollars"] - (decimal)rewards["redeemedInDollars"]);
    var redeemable = Math.Min(Math.Floor(points / perDollar / (decimal)rewards["incrementAmount"]) * (decimal)rewards["incrementAmount"], capLeft);
    var minimum = (decimal)rewards["minRedeemableDollars"];
    return new JObject
    {
        ["incrementAmount"] = rewards["incrementAmount"],
        ["gmfRedeemableEligible"] = redeemable >= minimum ? "yes" : "no",
        ["gmfRedeemableDollars"] = redeemable,
        ["gmfRedeemablePoints"] = redeemable * perDollar,
        ["memberNumber"] = rewards["memberNumber"],
        ["gmfMinRedeemableDollarAmount"] = minimum,
        ["offerId"] = rewards["offerId"],
        ["offerTotalRedemptionAmountInDollars"] = ((decimal)rewards["redeemedInDollars"]).ToString("0.00", inv),
        ["offerTotalRedemptionAmountInPoints"] = ((decimal)rewards["redeemedInDollars"] * perDollar).ToString("0", inv),
        ["redeemablePointBalanceInDollars"] = redeemable,
        ["redeemablePointBalanceInPoints"] = redeemable * perDollar,
        ["redemptionCapAvailableInDollars"] = capLeft,
        ["redemptionCapAvailableInPoints"] = capLeft * perDollar,
        ["totalPointBalanceInDollars"] = Math.Round(points / perDollar, 2),
        ["totalPointBalanceInPoints"] = points,
        ["respCode"] = "00",
        ["respMessage"] = "Success"
    };
}

On("GET", "/PayOff_GetZalvaVexPoints/{memberNumber}", c =>
{
    var rewards = (JObject)c.Customer["rewards"];
    return c.Route("memberNumber") == (string)rewards["memberNumber"]
        ? Reply.Json(Points(rewards))
        : Reply.Json(new JObject { ["memberNumber"] = c.Route("memberNumber"), ["respCode"] = "404", ["respMessage"] = "The member was not found." }, 404);
});

// Redeems points toward a linked loan: the points go down, the loan's principal goes down and a
// transaction is added to its history.
On("POST", "/PayOff_PostZalvaVexRedemption", c =>
{
    var rewards = (JObject)c.Customer["rewards"];
    var points = Points(rewards);
    var amount = c.Dec("redemptionAmountInDollars") ?? 0m;
    var account = Store.IsLinked(c.Customer, c.Str("accountNumber")) ? store.FindAccount(c.Str("accountNumber")) : null;
    var error = c.Str("memberNumber") != (string)rewards["memberNumber"] ? "The member number is not yours."
        : account == null ? "The account was not found."
        : !string.Equals(c.Str("vin"), (string)account["vehicle"]?["vin"], StringComparison.OrdinalIgnoreCase) ? "The VIN does not match the account."
        : c.Str("offerId") != null && c.Str("offerId") != (string)rewards["offerId"] ? "The offer is unknown."
        : amount < (decimal)points["gmfMinRedeemableDollarAmount"] ? $"The least you can redeem is {points["gmfMinRedeemableDollarAmount"]} dollars."
        : amount > (decimal)points["gmfRedeemableDollars"] ? $"The most you can redeem is {points["gmfRedeemableDollars"]} dollars."
        : amount % (decimal)rewards["incrementAmount"] != 0 ? $"Redeem in steps of {rewards["incrementAmount"]} dollars."
        : null;
    if (error != null)
    {
        return Reply.Json(new JObject { ["respCode"] = "400", ["respMessage"] = error }, 400);
    }
    rewards["pointBalance"] = (decimal)rewards["pointBalance"] - amount * (decimal)rewards["pointsPerDollar"];
    rewards["redeemedInDollars"] = (decimal)rewards["redeemedInDollars"] + amount;
    account["principalBalance"] = Store.Money(account["principalBalance"]) - amount;
    account["currentBalance"] = Store.Money(account["currentBalance"]) - amount;
    var auth = "RA" + store.NextId();
    store.ListFor("transactions", (string)account["accountNumber"]).Insert(0, new JObject
    {
        ["checkNumber"] = auth,
        ["externalSequenceNumber"] = store.NextId(),
        ["internalSequenceNumber"] = store.NextId(),
        ["principalBalanceAfterPosting"] = account["principalBalance"],
        ["reverseCode"] = 0,
        ["totalTransAmt"] = amount,
        ["transCode"] = "RWD",
        ["transEffectiveDate"] = Store.Date(DateTime.Today),
        ["transOrgProcessDate"] = Store.Date(DateTime.Today),
        ["transProcessDate"] = Store.Date(DateTime.Today),
        ["transRsnCode"] = "RD",
        ["transShortDesc"] = "Rewards redemption",
        ["transTypeCode"] = "PMT",
        ["transactionTypeDetail"] = new JArray(new JObject
        {
            ["amount"] = amount, ["paybleByCustomer"] = false, ["transType"] = "PRINCIPAL", ["transTypeCategory"] = "Payment", ["transTypeDesc"] = "Principal"
        })
    });
    var after = Points(rewards);
    return Reply.Json(new JObject
    {
        ["respCode"] = "00",
        ["respMessage"] = "Success",
        ["redemptionAuthNumber"] = auth,
        ["newPointBalance"] = (int)(decimal)after["totalPointBalanceInPoints"],
        ["newDollarBalance"] = after["totalPointBalanceInDollars"]
    });
});

// ---------------------------------------------------------------- security (H1-H2)

On("GET", "/Security_GetAppVersionInfo", c => Reply.Json(store.Data["appVersion"]), open: true);

On("GET", "/Account_GetPolicies", c => Reply.Json(store.Data["passwordPolicies"]), open: true);

// ---------------------------------------------------------------- survey SDK (I1-I2); I2 is authorized by the survey token in its URL

On("POST", "/SurveyToken", c =>
{
    var token = Store.NewToken();
    store.SurveyTokens.Add(token);
    return Reply.Json(new JObject { ["access_token"] = token, ["token_type"] = "Bearer", ["expires_in"] = Store.TokenSeconds, ["scope"] = c.Str("scope") ?? "manage:directory" });
}, open: true);

On("PUT", "/RaygunCrashReporting_PUTUser/{id}", c =>
{
    if (!store.SurveyTokens.Contains(c.Query("token") ?? ""))
    {
        return Reply.Error(401, "The survey token is missing or unknown.");
    }
    var contacts = (JObject)(store.Data["surveyContacts"] ??= new JObject());
    contacts[c.Route("id")] = new JObject { ["extRef"] = c.Str("extRef"), ["email"] = c.Str("email") };
    return Reply.Json(contacts[c.Route("id")]);
}, open: true);

Console.WriteLine($"Backend stand-in listening on http://127.0.0.1:{port} (seeded sign-in: {string.Join(", ", store.Customers.Select(Store.Email))})");
app.Run();
