// Stand-in for the Mimeno back end: the endpoints the services call, on 127.0.0.1, with a cookie session,
// data seeded from seed.json, and what is posted stored in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace MimenoServer
{
    public sealed partial class MimenoServer : IAsyncDisposable
    {
        public static async Task Main(string[] args)
        {
            var server = await StartAsync(args.Length > 0 ? args[0] : "http://127.0.0.1:52817/");
            Console.WriteLine($"Mimeno server stand-in on {server.Url}; codes sent by SMS/email are printed here. Enter ends it.");
            server.CodeSent = (memberId, code) => Console.WriteLine($"one-time code for {memberId}: {code}");
            Console.ReadLine();
            await server.DisposeAsync();
        }

        private const string SessionCookie = "MimenoSession";
        private readonly WebApplication _app;
        private readonly JsonObject _seed;
        private readonly Dictionary<string, Session> _sessions = new Dictionary<string, Session>();
        private readonly List<(string Method, Regex Path, bool? NeedsMfa, Func<Call, IResult> Handle)> _routes = new();
        private int _nextId = 5000;

        /// <summary>Every request as "METHOD path", for a caller that checks what reached the server.</summary>
        public List<string> Requests { get; } = new List<string>();

        /// <summary>One-time codes "sent" by SMS or email: (member id, code).</summary>
        public List<(string MemberId, string Code)> Outbox { get; } = new List<(string, string)>();

        public Action<string, string> CodeSent { get; set; }

        public string Url { get; }

        private MimenoServer(string url)
        {
            Url = url;
            using (var reader = new StreamReader(typeof(MimenoServer).Assembly.GetManifestResourceStream("seed.json")))
                _seed = JsonNode.Parse(reader.ReadToEnd()).AsObject();
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls(url);
            _app = builder.Build();
            _app.Run(HandleAsync);
            AddRoutes();
        }

        public static async Task<MimenoServer> StartAsync(string url)
        {
            var server = new MimenoServer(url);
            await server._app.StartAsync();
            return server;
        }

        public async ValueTask DisposeAsync()
        {
            await _app.StopAsync();
            await _app.DisposeAsync();
        }

        private sealed class Session
        {
            public string MemberId;
            public bool MfaDone;
            public string Code;
            public int Attempts = 3;
            public string AntiForgeryToken;
        }

        private sealed class Call
        {
            public HttpContext Http;
            public Match Match;
            public JsonNode Body;
            public Session Session;
            public JsonObject Member;
            public JsonObject Data;
            public string Q(string name) => Http.Request.Query[name].ToString();
            public string P(int group) => Uri.UnescapeDataString(Match.Groups[group].Value);
            public JsonArray List(string name) => (JsonArray)(Data[name] ??= new JsonArray());
        }

        private async Task HandleAsync(HttpContext http)
        {
            // The client builds some paths as "/api/" + "/x", so runs of slashes count as one.
            var path = Regex.Replace(http.Request.Path.Value ?? "", "/+", "/").Trim('/');
            lock (Requests) Requests.Add(http.Request.Method + " " + path);
            http.Request.EnableBuffering();
            var raw = new MemoryStream();
            await http.Request.Body.CopyToAsync(raw);
            http.Request.Body.Position = 0;
            var call = new Call { Http = http };
            if ((http.Request.ContentType ?? "").StartsWith("multipart")) await http.Request.ReadFormAsync();
            if (!(http.Request.ContentType ?? "").StartsWith("multipart") && raw.Length > 0)
            {
                try { call.Body = JsonNode.Parse(raw.ToArray()); } catch { }
            }

            IResult result;
            lock (_seed)
            {
                result = Dispatch(call, path);
            }
            await result.ExecuteAsync(http);
        }

        private IResult Dispatch(Call call, string path)
        {
            var method = call.Http.Request.Method;
            foreach (var route in _routes)
            {
                if (route.Method != method) continue;
                var match = route.Path.Match(path);
                if (!match.Success) continue;
                call.Match = match;
                if (route.NeedsMfa != null && !Bind(call, route.NeedsMfa))
                    return Results.StatusCode(401);
                return route.Handle(call);
            }

            // Any other /api/ path: a value kept per member under its path, posted and read back.
            if (!path.StartsWith("api/", StringComparison.OrdinalIgnoreCase)) return Results.NotFound();
            if (!Bind(call, true)) return Results.StatusCode(401);
            var store = (JsonObject)(call.Data["Store"] ??= new JsonObject());
            var key = path.Substring(4).ToLowerInvariant();
            switch (method)
            {
                case "GET": return store[key] == null ? Results.NotFound() : Json(store[key]);
                case "DELETE": store.Remove(key); return Results.Ok();
                default: store[key] = call.Body?.DeepClone(); return Results.Ok();
            }
        }

        // Binds the session's member; data calls need the second factor done.
        private bool Bind(Call call, bool? needsMfa)
        {
            var id = call.Http.Request.Cookies[SessionCookie];
            if (id == null || !_sessions.TryGetValue(id, out var session)) return false;
            if (needsMfa == true && !session.MfaDone) return false;
            call.Session = session;
            call.Member = Members.First(m => (string)m["MemberId"] == session.MemberId);
            call.Data = (JsonObject)_seed["Data"][session.MemberId];
            return true;
        }

        private IEnumerable<JsonObject> Members => _seed["Members"].AsArray().Select(m => m.AsObject());

        private void On(string method, string pattern, bool? needsMfa, Func<Call, IResult> handle)
        {
            _routes.Add((method, new Regex("^" + pattern + "$", RegexOptions.IgnoreCase), needsMfa, handle));
        }

        private static IResult Json(JsonNode node) => Results.Text(node?.ToJsonString() ?? "null", "application/json");

        private static IResult JsonText(string text) => Json(JsonValue.Create(text));

        private string NewId(string prefix) => prefix + Interlocked(ref _nextId);

        private static int Interlocked(ref int value) => System.Threading.Interlocked.Increment(ref value);

        private static JsonObject Find(JsonArray list, string key, string value) =>
            list.Select(n => n.AsObject()).FirstOrDefault(o => string.Equals(o[key]?.ToString(), value, StringComparison.OrdinalIgnoreCase));

        private static string Token(int bytes) => Convert.ToHexString(RandomNumberGenerator.GetBytes(bytes));

        private IResult SignIn(Call call, JsonObject member)
        {
            if (member == null)
                return Json(new JsonObject { ["Success"] = false, ["Message"] = "The username or password is not valid." });
            var id = Token(16);
            var memberId = (string)member["MemberId"];
            var device = call.Http.Request.Cookies["deviceToken"];
            var devices = (JsonArray)(member["DeviceTokens"] ??= new JsonArray());
            _sessions[id] = new Session { MemberId = memberId, MfaDone = !MfaEnabled(member) || device != null && devices.Any(d => (string)d == device) };
            call.Http.Response.Cookies.Append(SessionCookie, id, new CookieOptions { Path = "/", HttpOnly = true });
            return Json(new JsonObject { ["Success"] = true, ["MemberId"] = memberId, ["Message"] = "" });
        }

        private static bool MfaEnabled(JsonObject member) => member["MfaEnabled"]?.GetValue<bool>() == true;

        private static bool Emailable(JsonObject member) => member["Email"] != null && member["NotUsersEmail"]?.GetValue<bool>() != true;

        private IResult SendCode(Call call)
        {
            call.Session.Code = RandomNumberGenerator.GetInt32(100000, 1000000).ToString(CultureInfo.InvariantCulture);
            lock (Outbox) Outbox.Add((call.Session.MemberId, call.Session.Code));
            CodeSent?.Invoke(call.Session.MemberId, call.Session.Code);
            return Json(new JsonObject { ["Success"] = true, ["IsLocked"] = false, ["AttemptsRemaining"] = call.Session.Attempts, ["OnlineIdStep"] = "IdOtp" });
        }

        // Checks a code; the third wrong one locks the challenge. A remembered device gets a deviceToken cookie.
        private IResult VerifyCode(Call call, string code, bool rememberDevice)
        {
            var ok = call.Session.Attempts > 0 && call.Session.Code != null && code == call.Session.Code;
            if (ok)
            {
                call.Session.MfaDone = true;
                call.Session.Code = null;
                if (rememberDevice)
                {
                    var device = Token(16);
                    ((JsonArray)(call.Member["DeviceTokens"] ??= new JsonArray())).Add(device);
                    call.Http.Response.Cookies.Append("deviceToken", device, new CookieOptions { Path = "/" });
                }
            }
            else if (call.Session.Attempts > 0)
            {
                call.Session.Attempts--;
            }
            return Json(new JsonObject
            {
                ["Success"] = ok, ["IsLocked"] = call.Session.Attempts == 0, ["ChallengeLocked"] = call.Session.Attempts == 0,
                ["AttemptsRemaining"] = call.Session.Attempts, ["OnlineIdStep"] = ok ? "None" : "IdOtp"
            });
        }

        private IResult NeedsToken(Call call, Func<IResult> handle)
        {
            var sent = call.Http.Request.Headers["RequestVerificationToken"].ToString();
            return sent.Length > 0 && sent == call.Session.AntiForgeryToken ? handle() : Results.BadRequest("anti-forgery token");
        }

        private static string Money(JsonNode amount) => ((decimal)amount).ToString("C", CultureInfo.GetCultureInfo("en-US"));

        private static DateTime Date(JsonNode value) => DateTime.Parse(value.ToString(), CultureInfo.InvariantCulture);

        // ABA routing number check digit: 3, 7, 1 weights over the nine digits.
        private static bool RoutingNumberValid(string number)
        {
            if (number == null || !Regex.IsMatch(number, "^[0-9]{9}$")) return false;
            var d = number.Select(c => c - '0').ToArray();
            return (3 * (d[0] + d[3] + d[6]) + 7 * (d[1] + d[4] + d[7]) + d[2] + d[5] + d[8]) % 10 == 0;
        }

        private static JsonObject ClaimItem(JsonObject claim) => new JsonObject
        {
            ["ClaimId"] = claim["ClaimId"]?.ToString(), ["RealClaimId"] = claim["ClaimId"]?.ToString(),
            ["ClaimDate"] = Date(claim["ClaimDate"]).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture),
            ["Amount"] = Money(claim["Amount"]), ["UnpaidAmount"] = Money(claim["UnpaidAmount"]),
            ["Status"] = claim["Status"]?.ToString(), ["ClaimStatus"] = claim["Status"]?.ToString(),
            ["ExpenseType"] = claim["ExpenseType"]?.ToString(), ["PatientName"] = claim["Patient"]?.ToString(),
            ["Provider"] = claim["ProviderName"]?.ToString(), ["CanLinkToImage"] = true, ["CanLinkToPayment"] = true
        };

        private static DateTime Next(DateTime day, string frequency) => frequency?.ToLowerInvariant() switch
        {
            "weekly" => day.AddDays(7), "biweekly" => day.AddDays(14), "quarterly" => day.AddMonths(3), "annually" or "yearly" => day.AddYears(1), _ => day.AddMonths(1)
        };

        private static byte[] Pdf(string text) => Encoding.ASCII.GetBytes("%PDF-1.4\n% " + text + "\n%%EOF\n");

        private void AddRoutes()
        {
            const string Asmx = "partner/mobileauthenws\\.asmx/";
            // Sign-in and sign-out.
            On("POST", Asmx + "loginauthenticate", null, c => SignIn(c, Members.FirstOrDefault(m =>
                string.Equals((string)m["Username"], c.Body?["Username"]?.ToString(), StringComparison.OrdinalIgnoreCase) && (string)m["Password"] == c.Body?["Password"]?.ToString())));
            On("POST", Asmx + "loginauthenticatewithtoken", null, c => SignIn(c, Members.FirstOrDefault(m => m["LoginToken"] != null && (string)m["LoginToken"] == c.Body?["Token"]?.ToString())));
            On("POST", Asmx + "mobilelogout", null, c => { _sessions.Remove(c.Http.Request.Cookies[SessionCookie] ?? ""); return Results.Ok(); });
            On("POST", Asmx + "isappidentityenabled", null, c => Json(new JsonObject { ["Enabled"] = (bool)_seed["AppIdentityEnabled"] }));
            On("POST", "api/forgotpassword", null, c => { ((JsonArray)(_seed["PasswordResets"] ??= new JsonArray())).Add(c.Body?.DeepClone()); return Results.Ok(); });
            On("GET", "api/mobile/getcurrentappversion/(\\w+)", null, c => Json(new JsonObject { ["Version"] = _seed["AppVersion"][c.P(1)]?.ToString() }));
            On("GET", "api/mobile/getappupdateinfo/(\\w+)/([\\w.]+)", null, c => Json(new JsonObject
            {
                ["UpdateAvailable"] = new Version(c.P(2)) < new Version(_seed["MinimumOsVersion"][c.P(1)].ToString()),
                ["UpdateRequired"] = new Version(c.P(2)) < new Version(_seed["MinimumOsVersion"][c.P(1)].ToString())
            }));
            On("GET", "api/sessionutilities/keepalive", false, c => Results.Ok());

            // Second factor: a one-time code by SMS or email, or identity questions.
            On("GET", "api/postloginprocess/initialstate", false, c => JsonText(c.Session.MfaDone ? "3" : "1"));
            On("GET", "api/v2/otp/ismfaenabledformember", false, c => Json(new JsonObject { ["IsMfaEnabled"] = MfaEnabled(c.Member) }));
            // An email the member says is not theirs is no channel for a code.
            On("GET", "api/mfa/getcurrentmfachallenge", false, c => Json(new JsonObject
            {
                ["ChallengeTypeNext"] = c.Member["MobilePhone"] != null ? (Emailable(c.Member) ? "Both" : "SMS") : Emailable(c.Member) ? "Email" : "None",
                ["IsLocked"] = c.Session.Attempts == 0
            }));
            On("POST", "api/mfa/sendotp", false, SendCode);
            On("POST", "api/onlineid/idotp/(generatecode|regeneratecode)", false, SendCode);
            On("POST", "api/mfa/verifyotp", false, c => VerifyCode(c, c.Body?["Code"]?.ToString(), c.Body?["RememberDevice"]?.GetValue<bool>() == true));
            On("POST", "api/onlineid/idotp/verifycode", false, c => VerifyCode(c, c.Body?["KbaOtpCode"]?.ToString(), false));
            // Skipping the code leaves the identity questions as the next challenge.
            On("POST", "api/onlineid/idotp/skipidotp", false, c => Json(new JsonObject { ["Success"] = true, ["OnlineIdStep"] = "Kba" }));
            On("GET", "api/v2/kba/acceptdisclaimer", false, c => { c.Member["DisclaimerAccepted"] = true; return Results.Ok(); });
            On("GET", "api/kba/declinedisclaimer", false, c => { c.Member["DisclaimerAccepted"] = false; return Results.Ok(); });
            On("PUT", "api/v2/otp/notusersemail", false, c => { c.Member["NotUsersEmail"] = true; return Results.Ok(); });
            On("POST", "api/v2/kba/initnewtransaction", false, c => Json(new JsonObject { ["Questions"] = _seed["KbaQuestions"].DeepClone(), ["IsError"] = false }));
            On("POST", "api/onlineid/kba/disclaimer", false, c => Json(new JsonObject
            {
                ["Success"] = c.Body?.GetValue<bool>() == true, ["OnlineIdStep"] = c.Body?.GetValue<bool>() == true ? "Questions" : "Failed",
                ["Questions"] = c.Body?.GetValue<bool>() == true ? _seed["KbaQuestions"].DeepClone() : new JsonArray()
            }));
            On("POST", "api/onlineid/kba/validatequestionresponses", false, c =>
            {
                var answers = c.Body?["Answers"]?.AsArray() ?? new JsonArray();
                var right = c.Member["KbaAnswers"].AsObject();
                var ok = right.Count == answers.Count && answers.All(a => right[a["QuestionId"].ToString()]?.ToString() == a["ChoiceId"].ToString());
                c.Session.MfaDone |= ok;
                return Json(new JsonObject { ["Success"] = ok, ["OnlineIdStep"] = ok ? "Complete" : "Failed", ["Questions"] = new JsonArray() });
            });

            // The page the anti-forgery token is cut from (the site's and the API's path).
            On("GET", "(api/)?member/manageindividuals", true, c =>
            {
                c.Session.AntiForgeryToken ??= Token(130);
                return Results.Text($"<html><body><div ng-init=\"vm.antiForgeryToken='{c.Session.AntiForgeryToken}'\"></div></body></html>", "text/html");
            });

            // Accounts.
            On("GET", "api/accountsmember/([^/]+)", true, c => c.P(1) != c.Session.MemberId ? Results.StatusCode(403) : Json(new JsonObject { ["Accounts"] = c.List("Accounts").DeepClone() }));
            On("GET", "api/wealthview", true, c => Json(c.List("Wealthview").DeepClone()));
            On("GET", "api/acceleratedcontribution", true, c => Json(new JsonObject { ["Accounts"] = new JsonArray(c.List("Accounts").Where(a => (string)a["Type"] == "Accelerated Contribution").Select(a => a.DeepClone()).ToArray()) }));
            On("GET", "api/account/([^/]+)", true, c => Json(c.Data["Ledger"]?[c.Q("accountid")]?.DeepClone() ?? new JsonArray()));
            On("GET", "api/product/(resources|affiliatelinks)", true, c => Json(new JsonObject { ["Resources"] = _seed[c.P(1).ToLowerInvariant()].DeepClone() }));
            On("GET", "api/member/(hasenhancedrates|selectedenhancedrates)/([^/]+)", true, c =>
                Results.Text((Find(c.List("Accounts"), "AccountId", c.P(2))?[c.P(1).StartsWith("has", StringComparison.OrdinalIgnoreCase) ? "HasEnhancedRates" : "SelectedEnhancedRates"]?.GetValue<bool>() == true).ToString().ToLowerInvariant()));

            // Cards: the list comes as a JSON string holding the JSON.
            On("GET", "api/card/results", true, c => JsonText(c.List("Cards").ToJsonString()));
            On("GET", "api/card/new", true, c =>
            {
                c.List("Cards").Add(new JsonObject
                {
                    ["CardId"] = NewId("K"), ["DependentId"] = c.Q("dependentId"), ["Status"] = "Inactive", ["IsRaCard"] = c.Q("isRaCard") == "True",
                    ["CardNumberLastFour"] = RandomNumberGenerator.GetInt32(1000, 10000).ToString(CultureInfo.InvariantCulture), ["CreationDate"] = DateTime.Now
                });
                return Results.Ok();
            });
            On("POST", "api/card/replace", true, c =>
            {
                var old = Find(c.List("Cards"), "CardId", c.Q("cardId"));
                if (old == null) return Results.NotFound();
                old["Status"] = c.Q("cardStatus");
                var card = old.DeepClone().AsObject();
                card["CardId"] = NewId("K");
                card["Status"] = "Inactive";
                card["CardNumberLastFour"] = RandomNumberGenerator.GetInt32(1000, 10000).ToString(CultureInfo.InvariantCulture);
                c.List("Cards").Add(card);
                return Results.Ok();
            });
            On("GET", "api/card/activate", true, c =>
            {
                var card = Find(c.List("Cards"), "CardId", c.Q("cardId"));
                if (card == null || card["CardNumberLastFour"]?.ToString() != c.Q("lastFour")) return Results.BadRequest();
                card["Status"] = "Active";
                card["ActivationDate"] = DateTime.Now;
                return Results.Ok();
            });

            // Expenses (claims) and providers.
            On("GET", "api/v2/claim", true, c =>
            {
                var claims = c.List("Claims").Select(n => n.AsObject());
                if (c.Q("start").Length > 0)
                {
                    var start = DateTime.ParseExact(c.Q("start"), "yyyyMMdd", CultureInfo.InvariantCulture);
                    var end = DateTime.ParseExact(c.Q("end"), "yyyyMMdd", CultureInfo.InvariantCulture);
                    claims = claims.Where(x => Date(x["ClaimDate"]).Date >= start && Date(x["ClaimDate"]).Date <= end);
                }
                if (c.Q("dependentId").Length > 0) claims = claims.Where(x => x["DependentId"]?.ToString() == c.Q("dependentId"));
                return Json(new JsonArray(claims.Select(x => (JsonNode)ClaimItem(x)).ToArray()));
            });
            On("GET", "api/claimdetail/claimsdetails/([^/]*)", true, c =>
                Json(new JsonArray(c.P(1).Split(',').Select(id => Find(c.List("Claims"), "ClaimId", id)).Where(x => x != null).Select(x => x.DeepClone()).ToArray())));
            On("GET", "api/claimdetail/([^/]+)", true, c => Find(c.List("Claims"), "ClaimId", c.P(1)) is JsonObject claim ? Json(claim) : Results.NotFound());
            On("POST", "api/claim", true, c =>
            {
                var b = c.Body.AsObject();
                var claim = new JsonObject
                {
                    ["ClaimId"] = NewId("C"), ["ClaimDate"] = b["ServiceStartDate"]?.DeepClone(), ["Amount"] = b["Amount"]?.DeepClone(), ["UnpaidAmount"] = b["Amount"]?.DeepClone(),
                    ["Status"] = "Pending", ["ExpenseType"] = b["ExpenseType"]?.DeepClone(), ["Patient"] = b["DependentName"]?.DeepClone(), ["DependentId"] = b["DependentId"]?.DeepClone(),
                    ["ProviderName"] = b["ProviderName"]?.DeepClone(), ["PayToName"] = b["PayToName"]?.DeepClone(), ["Notes"] = b["Notes"]?.DeepClone(), ["Editable"] = true
                };
                claim["RealClaimId"] = claim["ClaimId"].DeepClone();
                c.List("Claims").Add(claim);
                return Json(claim);
            });
            On("POST", "api/claimdetail", true, c =>
            {
                var claim = Find(c.List("Claims"), "ClaimId", c.Body?["claimid"]?.ToString());
                if (claim == null) return Results.NotFound();
                claim["Notes"] = c.Body["note"]?.DeepClone();
                return Json(claim);
            });
            On("GET", "api/provider/([^/]+)", true, c => Json(c.List("Providers").DeepClone()));
            On("POST", "api/provider", true, c => { c.List("Providers").Add(c.Body.DeepClone()); return Results.Ok(); });
            On("GET", "api/membermisc/([^/]+)", true, c => Json(new JsonObject
            {
                ["ExpenseTypes"] = _seed["ExpenseTypes"].DeepClone(), ["Providers"] = new JsonArray(c.List("Providers").Select(p => (JsonNode)p["Name"].ToString()).ToArray()),
                ["ClaimPayees"] = c.List("Providers").DeepClone(), ["Dependents"] = c.List("Dependents").DeepClone()
            }));

            // Payments: one SubmitPayment endpoint whose query flag picks the action.
            On("GET", "api/paymentsmember/([^/]+)", true, c => Json(c.List("Payments").DeepClone()));
            On("GET", "api/payment/([^/]+)", true, c => Find(c.List("Payments"), "PaymentId", c.P(1)) is JsonObject p ? Json(p) : Results.NotFound());
            On("POST", "api/payment/submitpayment", true, c =>
            {
                var payments = c.List("Payments");
                var item = c.Body.AsObject();
                var stored = Find(payments, "PaymentId", item["PaymentId"]?.ToString());
                if (c.Q("new") == "true")
                {
                    item = item.DeepClone().AsObject();
                    item["PaymentId"] = NewId("P");
                    payments.Add(item);
                }
                else if (stored == null) return Results.NotFound();
                else if (c.Q("delete") == "true") payments.Remove(stored);
                else
                {
                    var claims = (JsonArray)(stored["LinkedClaims"] ??= new JsonArray());
                    var claim = c.Q("linktoclaim").Length > 0 ? c.Q("linktoclaim") : c.Q("unlinkfromclaim");
                    var linked = claims.FirstOrDefault(x => (string)x == claim);
                    if (c.Q("linktoclaim").Length > 0 && linked == null) claims.Add(claim);
                    if (c.Q("unlinkfromclaim").Length > 0 && linked != null) claims.Remove(linked);
                    stored["LinkedToClaim"] = claims.Count > 0;
                }
                return Results.Ok();
            });
            On("POST", "api/payment/submitbatchreimbursement", true, c =>
            {
                foreach (var p in c.Body.AsArray())
                {
                    var item = p.DeepClone().AsObject();
                    item["PaymentId"] = NewId("P");
                    item["IsReimbursement"] = true;
                    c.List("Payments").Add(item);
                }
                return Results.Ok();
            });

            // Documents: the library, uploads and links.
            On("GET", "api/librarymember/([^/]+)", true, c => Json(new JsonObject { ["LinkedLibraryItems"] = new JsonArray(c.List("Library").Select(i => (JsonNode)Without(i, "File")).ToArray()) }));
            On("GET", "api/libraryitems/([0-9]+)", true, c => Find(c.List("Library"), "LibraryItemId", c.P(1)) is JsonObject i ? Json(Without(i, "File")) : Results.NotFound());
            On("GET", "member/documenthandler\\.ashx", true, c =>
                Find(c.List("Library"), "LibraryItemId", c.Q("id")) is JsonObject i ? Results.Bytes(Convert.FromBase64String(i["File"]?.ToString() ?? ""), "application/octet-stream") : Results.NotFound());
            On("POST", "api/v2/document", true, c =>
            {
                var file = c.Http.Request.Form.Files["file"];
                if (file == null) return Results.BadRequest();
                using var bytes = new MemoryStream();
                file.CopyTo(bytes);
                var key = Token(8);
                ((JsonObject)(c.Data["Uploads"] ??= new JsonObject()))[key] = Convert.ToBase64String(bytes.ToArray());
                return Json(new JsonArray(key));
            });
            On("POST", "api/documentdetails", true, c =>
            {
                var file = c.Data["Uploads"]?[c.Body?["CacheKey"]?.ToString() ?? ""];
                if (file == null) return Results.BadRequest("no upload");
                var id = Interlocked(ref _nextId);
                c.List("Library").Add(new JsonObject
                {
                    ["LibraryItemId"] = id, ["Member"] = c.Session.MemberId, ["Type"] = c.Body["Type"]?.DeepClone(), ["Description"] = c.Body["Description"]?.DeepClone() ?? c.Body["DocumentName"]?.DeepClone(),
                    ["ServiceDateShort"] = DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture), ["Claims"] = new JsonArray(), ["Payments"] = new JsonArray(), ["File"] = file.DeepClone()
                });
                return Json(new JsonObject { ["LibraryItemId"] = id });
            });
            On("POST", "api/libraryitems", true, c =>
            {
                var item = Find(c.List("Library"), "LibraryItemId", c.Body?["LibraryItemId"]?.ToString());
                if (item == null) return Results.NotFound();
                if (c.Q("claim").Length > 0) ((JsonArray)item["Claims"]).Add(c.Q("claim"));
                else if (c.Q("payment").Length > 0) ((JsonArray)item["Payments"]).Add(c.Q("payment"));
                else if (c.Q("delete") == "true") c.List("Library").Remove(item);
                else foreach (var field in new[] { "Description", "Provider", "Type", "ServiceDateShort" }) item[field] = c.Body[field]?.DeepClone();
                return Results.Ok();
            });
            On("DELETE", "api/v2/libraryitem/([0-9]+)/(claim|payment)/([^/]+)", true, c =>
            {
                var links = Find(c.List("Library"), "LibraryItemId", c.P(1))?[c.P(2).ToLowerInvariant() == "claim" ? "Claims" : "Payments"] as JsonArray;
                var link = links?.FirstOrDefault(x => (string)x == c.P(3));
                if (link == null) return Results.NotFound();
                links.Remove(link);
                return Results.Ok();
            });

            // Investments: funds, trades and the settings kept per account.
            On("GET", "api/investments/availablefunds", true, c => Json(new JsonObject { ["Funds"] = _seed["Funds"].DeepClone() }));
            On("GET", "api/investments/balance", true, c =>
                Results.Text(((decimal?)Find(c.List("Accounts"), "AccountId", c.Q("investmentSource"))?["Balance"] ?? 0m).ToString(CultureInfo.InvariantCulture)));
            On("GET", "api/investments/memberinvestmentaccounts", true, c => Json(new JsonArray(c.List("Accounts").Where(a => a["Type"]?.ToString() == "Investment")
                .Select(a => (JsonNode)new JsonObject { ["InvestmentAccountId"] = a["AccountId"].ToString(), ["Name"] = a["Name"]?.ToString(), ["Balance"] = a["Balance"]?.DeepClone() }).ToArray())));
            On("POST", "api/investments/trades", true, c =>
            {
                var account = c.Body["InvestmentAccountId"]?.ToString();
                var results = new JsonArray();
                foreach (var t in c.Body["NewTrades"]?.AsArray() ?? new JsonArray())
                {
                    var fund = Find(_seed["Funds"].AsArray(), "FundId", t["FundId"]?.ToString());
                    var id = NewId("T");
                    if (fund != null)
                        c.List("Trades").Add(new JsonObject
                        {
                            ["TradeId"] = id, ["InvestmentAccountId"] = account, ["PendingTradeAmount"] = (t["IsSell"]?.GetValue<bool>() == true ? -1 : 1) * (decimal)t["Amount"],
                            ["TradeStatus"] = "Pending", ["CanCancelTrade"] = true, ["DueDate"] = DateTime.Today.AddDays(1), ["Fund"] = fund.DeepClone()
                        });
                    results.Add(new JsonObject { ["TradeId"] = fund != null ? id : null, ["FundId"] = t["FundId"]?.ToString(), ["Success"] = fund != null, ["Message"] = fund != null ? "" : "Unknown fund" });
                }
                return Json(new JsonObject { ["InvestmentAccountId"] = account, ["SaveTradeResults"] = results });
            });
            On("GET", "api/investments/trades/([^/]+)", true, c => Json(new JsonObject
            {
                ["FundTrades"] = new JsonArray(c.List("Trades").Where(t => t["InvestmentAccountId"]?.ToString() == c.P(1) && (t["TradeStatus"].ToString() == "Cancelled") == (c.Q("cancelled") == "True")).Select(t => t.DeepClone()).ToArray())
            }));
            On("POST", "api/investments/trades/cancel", true, c =>
            {
                var cancelled = new JsonArray();
                foreach (var r in c.Body.AsArray())
                    if (Find(c.List("Trades"), "TradeId", r["TradeId"]?.ToString()) is JsonObject trade && trade["CanCancelTrade"].GetValue<bool>())
                    {
                        trade["TradeStatus"] = "Cancelled";
                        trade["CanCancelTrade"] = false;
                        cancelled.Add(trade["TradeId"].ToString());
                    }
                return Json(new JsonObject { ["CancelledTradeIds"] = cancelled });
            });
            On("GET", "api/investments/autocashreplenish", true, c => Json(new JsonObject { ["AutoCashReplenishSettingsModel"] = c.Data["CashReplenish"]?[c.Q("investmentAccountId")]?.DeepClone() }));
            On("POST", "api/investments/autocashreplenish", true, c => NeedsToken(c, () =>
            {
                ((JsonObject)(c.Data["CashReplenish"] ??= new JsonObject()))[c.Body["InvestmentAccountId"]?.ToString() ?? ""] = c.Body.DeepClone();
                return Results.Ok();
            }));

            // Messages: read, rate and action flags are set with GETs.
            On("GET", "api/message/get", true, c => Json(new JsonArray(c.List("Messages").Where(m => m["Archived"]?.GetValue<bool>() != true).Select(m => m.DeepClone()).ToArray())));
            On("GET", "api/message/details/([^/]+)", true, c => Find(c.List("Messages"), "MessageTrackId", c.P(1)) is JsonObject m ? Json(m) : Results.NotFound());
            On("GET", "api/message/(read|rate|actionstarted|actioncompleted)/([^/]+)", true, c => UpdateMessage(c, c.P(1).ToLowerInvariant(), c.P(2)));
            On("POST", "api/message/archive/([^/]+)", true, c => UpdateMessage(c, "archive", c.P(1)));

            // Profile and contact details.
            On("GET", "api/member/contactinformation", true, c => Json(new JsonObject
            {
                ["MemberId"] = c.Session.MemberId, ["FirstName"] = c.Member["FirstName"]?.DeepClone(), ["LastName"] = c.Member["LastName"]?.DeepClone(), ["Email"] = c.Member["Email"]?.DeepClone()
            }));
            On("GET", "api/member/getmemberphonenumbers", true, c => Json(new JsonObject
            {
                ["Email"] = c.Member["Email"]?.DeepClone(), ["MobilePhone"] = c.Member["MobilePhone"]?.DeepClone(), ["HomePhone"] = c.Member["HomePhone"]?.DeepClone()
            }));
            On("GET", "api/mfa/obfuscatedcontactinformation", true, c => Json(new JsonObject { ["Email"] = Obfuscate(c.Member["Email"]), ["MobilePhone"] = Obfuscate(c.Member["MobilePhone"]) }));
            On("GET", "api/v2/otp/obfuscatedemail", true, c => Json(new JsonObject { ["Email"] = Obfuscate(c.Member["Email"]) }));
            On("POST", "api/member/(updatephonenumbersandemail|updateemailaddress|updatephonenumbers)", true, c =>
            {
                var what = c.P(1).ToLowerInvariant();
                var fields = what == "updateemailaddress" ? new[] { "Email" } : what == "updatephonenumbers" ? new[] { "MobilePhone", "HomePhone" } : new[] { "Email", "MobilePhone", "HomePhone" };
                foreach (var field in fields) c.Member[field] = c.Body?[field]?.DeepClone();
                return Results.Ok();
            });
            On("GET", "api/member/getextendedmemberinfo", true, c => Json(new JsonObject
            {
                ["MemberId"] = c.Session.MemberId, ["DisplayMemberId"] = c.Session.MemberId, ["MemberLoginId"] = c.Member["Username"]?.DeepClone(),
                ["FirstName"] = c.Member["FirstName"]?.DeepClone(), ["LastName"] = c.Member["LastName"]?.DeepClone(),
                ["FullName"] = $"{c.Member["FirstName"]} {c.Member["LastName"]}", ["DisplayName"] = $"{c.Member["FirstName"]} {c.Member["LastName"]}",
                ["ContactPhoneNumber"] = c.Member["MobilePhone"]?.DeepClone(), ["ActiveProductIDs"] = new JsonArray(c.List("Accounts").Select(a => (JsonNode)a["AccountId"].ToString()).ToArray()),
                ["HasDebitCard"] = c.List("Cards").Any(k => k["IsRaCard"]?.GetValue<bool>() != true), ["HasRA_DebitCard"] = c.List("Cards").Any(k => k["IsRaCard"]?.GetValue<bool>() == true),
                ["HSABalance"] = c.List("Accounts").Where(a => a["Type"]?.ToString() == "HSA").Sum(a => (double)a["Balance"]), ["Agreements"] = c.List("SignedAgreements").DeepClone()
            }));
            On("GET", "api/v1/security/security-questions", true, c => Json(_seed["SecurityQuestions"].DeepClone()));
            On("PUT", "api/v1/security/security-question-and-answer-mobile", true, c =>
            {
                if (c.Body?["Password"]?.ToString() != c.Member["Password"]?.ToString()) return Results.BadRequest("password");
                c.Member["SecurityQuestion"] = c.Body["Question"]?.DeepClone();
                c.Member["SecurityAnswer"] = c.Body["Answer"]?.DeepClone();
                return Results.Ok();
            });
            On("GET", "api/intercomdata/(\\w+)", true, c => Json(new JsonObject
            {
                ["MemberGuid"] = c.Member["MemberGuid"]?.ToString(),
                ["HashedMemberGuid"] = Convert.ToHexString(HMACSHA256.HashData(Encoding.UTF8.GetBytes(_seed["IntercomSecret"].ToString()), Encoding.UTF8.GetBytes(c.Member["MemberGuid"]?.ToString() ?? ""))).ToLowerInvariant()
            }));

            // Member-defined individuals; writes carry the anti-forgery token.
            const string Individuals = "api/v1/member/member-defined-individuals";
            On("GET", Individuals, true, c => Json(c.List("Individuals").DeepClone()));
            On("GET", Individuals + "/plan-restriction", true, c => Json(new JsonObject { ["MaximumIndividuals"] = _seed["MaximumIndividuals"].DeepClone() }));
            On("POST", Individuals, true, c => NeedsToken(c, () =>
            {
                if (c.List("Individuals").Count >= (int)_seed["MaximumIndividuals"]) return Results.BadRequest("plan restriction");
                var person = c.Body.DeepClone().AsObject();
                person["Id"] = NewId("I");
                c.List("Individuals").Add(person);
                return Json(person);
            }));
            On("PUT", Individuals, true, c => NeedsToken(c, () =>
            {
                var stored = Find(c.List("Individuals"), "Id", c.Body?["Id"]?.ToString());
                if (stored == null) return Results.NotFound();
                c.List("Individuals")[c.List("Individuals").IndexOf(stored)] = c.Body.DeepClone();
                return Json(c.Body);
            }));
            On("DELETE", Individuals, true, c => NeedsToken(c, () =>
            {
                var stored = Find(c.List("Individuals"), "Id", c.Body?["Id"]?.ToString());
                if (stored == null) return Results.NotFound();
                c.List("Individuals").Remove(stored);
                return Json(stored);
            }));

            // Beneficiaries: saves and deletes carry the whole list.
            On("GET", "api/hsa/beneficiary", true, c => Json(c.List("Beneficiaries").DeepClone()));
            On("POST", "api/hsa/beneficiary", true, c =>
            {
                foreach (var b in c.Body.AsArray())
                {
                    var stored = Find(c.List("Beneficiaries"), "Name", b["Name"]?.ToString());
                    if (stored != null) c.List("Beneficiaries").Remove(stored);
                    var copy = b.DeepClone().AsObject();
                    copy["BeneficiaryId"] ??= NewId("B");
                    c.List("Beneficiaries").Add(copy);
                }
                return Results.Ok();
            });
            On("DELETE", "api/hsa/beneficiary", true, c =>
            {
                foreach (var b in c.Body.AsArray())
                    if (Find(c.List("Beneficiaries"), "Name", b["Name"]?.ToString()) is JsonObject stored) c.List("Beneficiaries").Remove(stored);
                return Results.Ok();
            });
            On("POST", "api/hsa/beneficiary/designation", true, c => { c.Data["Designation"] = c.Body.DeepClone(); return Results.Ok(); });

            // Bank accounts (payment authorizations).
            On("GET", "api/paymentauthorization/verifyroutingnumber/([^/]+)", true, c => JsonText(RoutingNumberValid(c.P(1)) ? "true" : "false"));
            On("GET", "api/paymentauthorization/([^/]+)", true, c => Json(c.List("BankAccounts").DeepClone()));
            On("POST", "api/paymentauthorization", true, c =>
            {
                var account = c.Body.DeepClone().AsObject();
                if (!RoutingNumberValid(account["AchRoutingNumber"]?.ToString())) return Results.BadRequest("routing number");
                var stored = Find(c.List("BankAccounts"), "PaymentAuthorizationId", account["PaymentAuthorizationId"]?.ToString());
                if (stored != null) c.List("BankAccounts").Remove(stored);
                else account["PaymentAuthorizationId"] = NewId("A");
                var number = account["AchAccountNumber"]?.ToString() ?? "";
                account["MaskedAccountNumber"] = "****" + number.Substring(Math.Max(0, number.Length - 4));
                c.List("BankAccounts").Add(account);
                return Results.Ok();
            });
            On("POST", "api/paymentauthorization/([^/]+)", true, c =>
            {
                var stored = Find(c.List("BankAccounts"), "PaymentAuthorizationId", c.P(1));
                if (stored == null) return Results.NotFound();
                stored["State"] = "Revoked";
                return Results.Ok();
            });
            On("POST", "api/bankaccount/verifyownership", true, c => NeedsToken(c, () =>
            {
                var ok = RoutingNumberValid(c.Body?["AchRoutingNumber"]?.ToString()) && (c.Body?["AchAccountNumber"]?.ToString() ?? "").Length >= 4;
                return Json(new JsonObject { ["Verified"] = ok, ["Message"] = ok ? "Ownership verified" : "The account could not be verified" });
            }));

            // Single sign-on: Wealthview (link in the body, token in a header) and the knowledge base.
            On("POST", "signon/createsignonshortcutv2", true, c =>
            {
                if (c.Http.Request.Headers["x-mimeno-mobile"] != "BelvoNex") return Results.BadRequest();
                var token = Token(16);
                ((JsonArray)(c.Data["SsoTokens"] ??= new JsonArray())).Add(token);
                c.Http.Response.Headers["encToken"] = token;
                var destination = c.Body?["DestinationUrl"]?.ToString();
                return JsonText(string.IsNullOrEmpty(destination) ? _seed["WealthviewUrl"].ToString() : destination);
            });
            On("POST", "authentication/knowledgebaselogin", true, c =>
            {
                if (c.Body?["LoginId"]?.ToString() != $"l_{c.Session.MemberId}_00") return Results.StatusCode(403);
                var token = Token(16);
                ((JsonArray)(c.Data["SsoTokens"] ??= new JsonArray())).Add(token);
                return JsonText(_seed["KnowledgeBaseUrl"] + "?token=" + token);
            });

            // Contributions.
            On("GET", "api/contribution", true, c =>
            {
                var year = int.Parse(c.Q("year"), CultureInfo.InvariantCulture);
                var items = c.List("Contributions").Where(x => (int)x["TaxYear"] == year).ToList();
                return Json(new JsonObject
                {
                    ["Year"] = year, ["TotalContributions"] = items.Sum(x => (decimal)x["Amount"]),
                    ["Contributions"] = c.Q("includeDetails") == "True" ? new JsonArray(items.Select(x => x.DeepClone()).ToArray()) : null
                });
            });
            On("POST", "api/contribution/onetimecontribution", true, c =>
            {
                var year = (int)c.Body["TaxYear"];
                var limit = (decimal?)_seed["ContributionLimits"][year.ToString(CultureInfo.InvariantCulture)];
                var total = c.List("Contributions").Where(x => (int)x["TaxYear"] == year).Sum(x => (decimal)x["Amount"]) + (decimal)c.Body["Amount"];
                if (limit == null || total > limit) return Results.BadRequest("over the contribution limit");
                c.List("Contributions").Add(c.Body.DeepClone());
                return Results.Ok();
            });
            // This year's contributions and the recurring one's payments still to come this year (it is kept under its path).
            On("GET", "api/contribution/getprojectedcontributions", true, c =>
            {
                var projected = c.List("Contributions").Where(x => (int)x["TaxYear"] == DateTime.Today.Year).Sum(x => (decimal)x["Amount"]);
                if (c.Data["Store"]?["contribution/recurring"] is JsonObject recurring && recurring["Amount"] != null)
                    for (var day = new[] { Date(recurring["StartDate"]), DateTime.Today }.Max(); day.Year == DateTime.Today.Year; day = Next(day, recurring["Frequency"]?.ToString()))
                        projected += (decimal)recurring["Amount"];
                return Json(new JsonObject { ["ProjectedAmount"] = projected });
            });
            On("GET", "api/contribution/contributiontaxyearinfo/([0-9]+)", true, c => Json(new JsonArray(_seed["ContributionLimits"].AsObject().Select(l => (JsonNode)new JsonObject
            {
                ["TaxYear"] = int.Parse(l.Key, CultureInfo.InvariantCulture), ["Limit"] = l.Value.DeepClone(),
                ["Contributed"] = c.List("Contributions").Where(x => x["TaxYear"].ToString() == l.Key).Sum(x => (decimal)x["Amount"])
            }).ToArray())));

            // Agreements.
            On("GET", "api/agreements", true, c => Json(c.List("SignedAgreements").DeepClone()));
            On("GET", "api/agreements/detail", true, c => Find(c.List("Agreements"), "AgreementType", c.Q("agreementType")) is JsonObject a ? Json(a) : Results.NotFound());
            On("GET", "api/agreements/reviewable", true, c => Json(new JsonArray(c.List("Agreements").Where(a => a["AgreementState"]?.ToString() != "Accepted").Select(a => a.DeepClone()).ToArray())));
            On("POST", "api/v2/agreements", true, c =>
            {
                var agreement = Find(c.List("Agreements"), "AgreementType", c.Body?["agreementType"]?.ToString());
                if (agreement == null || agreement["Version"]?.ToString() != c.Body["version"]?.ToString()) return Results.BadRequest();
                agreement["AgreementState"] = c.Body["state"]?.DeepClone();
                if (c.Body["state"]?.ToString() == "Accepted")
                {
                    agreement["DateAgreed"] = DateTime.Now;
                    c.List("SignedAgreements").Add(new JsonObject { ["Version"] = agreement["Version"].DeepClone(), ["ObjectType"] = agreement["AgreementType"].DeepClone(), ["DateAgreed"] = DateTime.Now });
                }
                return Results.Ok();
            });

            // Tax statements and forms.
            On("GET", "api/taxforms/monthlystatement/([0-9]+)/([0-9]+)/(\\w+)", true, c => TaxForm(c, x =>
                x["Kind"].ToString() == "Monthly" && x["Year"].ToString() == c.P(1) && x["Month"].ToString() == c.P(2) && string.Equals(x["AccountType"].ToString(), c.P(3), StringComparison.OrdinalIgnoreCase)));
            On("GET", "api/taxforms/returnyearendstatement/([0-9]+)", true, c => TaxForm(c, x => x["Kind"].ToString() == "YearEnd" && x["Year"].ToString() == c.P(1)));
            On("GET", "api/taxforms/(get1099sapdf|gettaxform5498sa)/([0-9]+)", true, c => TaxForm(c, x => x["TaxFormId"]?.ToString() == c.P(2)));
            On("GET", "api/taxforms/(get1099sapdfvalues|gettaxform5498savalues)", true, c => Json(new JsonObject
            {
                ["ContentType"] = "application/json",
                ["Data"] = new JsonArray(c.List("TaxForms").Where(x => x["Kind"].ToString() == (c.P(1).ToLowerInvariant().Contains("1099") ? "1099SA" : "5498SA"))
                    .Select(x => (JsonNode)new JsonObject { ["TaxFormId"] = x["TaxFormId"].DeepClone(), ["TaxYear"] = x["Year"].DeepClone(), ["TrusteeName"] = _seed["TrusteeName"].DeepClone() }).ToArray())
            }));

            // Feature switches.
            On("GET", "api/featureflag/get/([^/]+)/([^/]+)", true, c => Results.Text((_seed["FeatureFlags"][c.P(1) + "/" + c.P(2)]?.GetValue<bool>() == true).ToString().ToLowerInvariant()));
            On("GET", "api/featureflag/mobilefeedbackplatformenabled", true, c => Results.Text(_seed["FeatureFlags"]["MobileFeedbackPlatformEnabled"].ToString().ToLowerInvariant()));
            On("GET", "api/product/features", true, c => Json(_seed["Features"].DeepClone()));
            On("GET", "api/product/anrinterval", true, c => JsonText(_seed["AnrInterval"].ToString()));

            // Push registrations.
            const string Push = "api/pushnotification/registrations";
            On("POST", Push, true, c =>
            {
                var registration = c.Body.DeepClone().AsObject();
                registration["RegistrationId"] = NewId("R");
                c.List("Registrations").Add(registration);
                return Results.Ok();
            });
            On("GET", Push, true, c => Json(c.List("Registrations").DeepClone()));
            On("DELETE", Push + "/deleteallregistrationsfordevice", true, c =>
            {
                foreach (var r in c.List("Registrations").Where(r => r["DeviceId"]?.ToString() == c.Q("deviceId")).ToList()) c.List("Registrations").Remove(r);
                return Results.Ok();
            });
            On("GET", Push + "/([^/]+)", true, c => Find(c.List("Registrations"), "RegistrationId", c.P(1)) is JsonObject r ? Json(r) : Results.NotFound());
            On("DELETE", Push + "/([^/]+)", true, c => Find(c.List("Registrations"), "RegistrationId", c.P(1)) is JsonObject r && c.List("Registrations").Remove(r) ? Results.Ok() : Results.NotFound());
            On("DELETE", Push, true, c => { c.List("Registrations").Clear(); return Results.Ok(); });

            On("GET", "api/barcode/lookupitem/([^/]+)", true, c => _seed["Barcodes"][c.P(1)] is JsonNode item ? JsonText(item.ToString()) : Results.NotFound());
            AddInvestmentRoutes();
        }

        private static JsonObject Without(JsonNode item, string field)
        {
            var copy = item.DeepClone().AsObject();
            copy.Remove(field);
            return copy;
        }

        private static string Obfuscate(JsonNode value)
        {
            var text = value?.ToString() ?? "";
            var at = text.IndexOf('@');
            return at > 1 ? text[0] + new string('*', at - 1) + text.Substring(at) : text.Length > 4 ? new string('*', text.Length - 4) + text.Substring(text.Length - 4) : text;
        }

        private IResult UpdateMessage(Call c, string action, string id)
        {
            var message = Find(c.List("Messages"), "MessageTrackId", id);
            if (message == null) return Results.NotFound();
            var details = (JsonObject)(message["Details"] ??= new JsonObject());
            var value = c.Q("value");
            switch (action)
            {
                case "read":
                    message["Read"] = value == "true";
                    details["DateRead"] = value == "true" ? DateTime.Now : null;
                    break;
                case "rate":
                    if (!short.TryParse(value, out var rating) || rating < 1 || rating > 5) return Results.BadRequest();
                    details["Rating"] = rating;
                    break;
                case "actionstarted": details["DateActionStarted"] = DateTime.Now; break;
                case "actioncompleted": details["DateActionCompleted"] = DateTime.Now; break;
                case "archive":
                    message["Archived"] = value == "true";
                    details["DateArchived"] = DateTime.Now;
                    break;
            }
            return JsonText(action);
        }

        private IResult TaxForm(Call c, Func<JsonObject, bool> match)
        {
            var form = c.List("TaxForms").Select(n => n.AsObject()).FirstOrDefault(match);
            return Json(form == null
                ? new JsonObject { ["Success"] = false, ["ErrorMessage"] = "No tax document was found." }
                : new JsonObject { ["Success"] = true, ["TaxForm"] = form["Kind"].DeepClone(), ["Data"] = Convert.ToBase64String(Pdf($"{form["Kind"]} {form["Year"]} {form["Month"]} {form["AccountType"]} member {c.Session.MemberId}")) });
        }
    }
}
