// Stand-in for JalvoFen's back end and its sign-in service (/oauth/token): an HttpListener on 127.0.0.1 serving, from a seeded data file held in memory, each path the app's client calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace JalvoFenServer
{
    /// <summary>
    /// Paths are matched on their last segment (the version prefix /api/vN is not checked).
    /// Tokens are HS256 JWTs signed with a key made at start; calls other than the public ones
    /// need a valid, unexpired bearer token (else 401). What is posted is stored and read back.
    /// </summary>
    public sealed class LocalServer : IDisposable
    {
        private const string EmailClaim = "https://online.galleto.com/claims/email";
        private const string TenantClaim = "https://connect.melnovo.com/claims/solution";
        private const string DemoTenantClaim = "https://online.galleto.com/claims/tenantid";
        private const string RegionClaim = "https://connect.melnovo.com/claims/region";
        /// <summary>The hours back from now of the time frames that are a span (by the number the app gives a time frame).</summary>
        private static readonly Dictionary<int, double> TimeFrameHours = new Dictionary<int, double> { [2] = 0.5, [3] = 1, [4] = 4, [5] = 8, [6] = 12, [19] = 2160, [20] = 24 };
        private static readonly HashSet<string> PublicPaths = new HashSet<string> { "RetrieveRegionsInformation", "GetMobileConfiguration", "GetDemoAccount", "GetTermsAndConditions", "ResetPassword", "token" };

        private readonly object gate = new object();
        private readonly byte[] signingKey = RandomNumberGenerator.GetBytes(32);
        private readonly string dataFile;
        private readonly Dictionary<string, (JObject User, string Region)> refreshTokens = new Dictionary<string, (JObject, string)>();
        private HttpListener listener;
        private JObject data;

        public LocalServer(string dataFile = null)
        {
            this.dataFile = dataFile ?? Path.Combine(AppContext.BaseDirectory, "data.json");
        }

        public string BaseAddress { get; private set; }

        /// <summary>Every request seen, as "METHOD /path" (for checking what a client did).</summary>
        public List<string> Requests { get; } = new List<string>();

        /// <summary>The stored data (seed plus what was posted).</summary>
        public JObject Data => data;

        /// <summary>How long an access token lives (tests shorten it to check refreshes).</summary>
        public TimeSpan TokenLifetime { get; set; } = TimeSpan.FromHours(1);

        /// <summary>When above zero, this many next refresh-token requests fail with 500.</summary>
        public int FailNextRefreshes { get; set; }

        public void Start(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }

            BaseAddress = $"http://127.0.0.1:{port}";
            data = JObject.Parse(File.ReadAllText(dataFile).Replace("{base}", BaseAddress));
            listener = new HttpListener();
            listener.Prefixes.Add(BaseAddress + "/");
            listener.Start();
            Task.Run(Loop);
        }

        public void Dispose()
        {
            try { listener?.Stop(); listener?.Close(); } catch (ObjectDisposedException) { }
        }

        /// <summary>A signed access token for the user, with the tenant and region claims TokenParsingService reads (the region by its name, which the app shows).</summary>
        public string CreateAccessToken(string email, string tenantId, string region)
        {
            string B64(byte[] bytes) => Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            var header = B64(Encoding.UTF8.GetBytes("{\"alg\":\"HS256\",\"typ\":\"JWT\"}"));
            var payload = new JObject
            {
                ["exp"] = DateTimeOffset.UtcNow.Add(TokenLifetime).ToUnixTimeSeconds(),
                [EmailClaim] = email,
                [TenantClaim] = tenantId,
                [DemoTenantClaim] = tenantId,
                [RegionClaim] = region
            };
            var body = B64(Encoding.UTF8.GetBytes(payload.ToString(Formatting.None)));
            using (var hmac = new HMACSHA256(signingKey))
            {
                return header + "." + body + "." + B64(hmac.ComputeHash(Encoding.UTF8.GetBytes(header + "." + body)));
            }
        }

        /// <summary>The token's claims when its signature is right and it has not expired, else null.</summary>
        public JObject ValidateToken(string token)
        {
            var parts = token?.Split('.');
            if (parts == null || parts.Length != 3) return null;
            using (var hmac = new HMACSHA256(signingKey))
            {
                var expected = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(parts[0] + "." + parts[1]))).TrimEnd('=').Replace('+', '-').Replace('/', '_');
                if (expected != parts[2]) return null;
            }

            var payload = parts[1].Replace('-', '+').Replace('_', '/');
            payload += new string('=', (4 - payload.Length % 4) % 4);
            var claims = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload)));
            return (long)claims["exp"] > DateTimeOffset.UtcNow.ToUnixTimeSeconds() ? claims : null;
        }

        private async Task Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            int status = 200;
            JToken result;
            try
            {
                var body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                var name = request.Url.AbsolutePath.TrimEnd('/').Split('/').Last();
                lock (gate)
                {
                    Requests.Add(request.HttpMethod + " " + request.Url.AbsolutePath);
                }

                JObject claims = null;
                if (!PublicPaths.Contains(name))
                {
                    var authorization = request.Headers["Authorization"];
                    claims = authorization != null && authorization.StartsWith("Bearer ") ? ValidateToken(authorization.Substring(7)) : null;
                    if (claims == null)
                    {
                        Reply(context, 401, new JObject { ["error"] = "invalid_token" });
                        return;
                    }
                }

                lock (gate)
                {
                    (status, result) = name == "token" ? Token(body) : Serve(name, request, body, claims);
                }
            }
            catch (Exception ex)
            {
                status = 500;
                result = new JObject { ["error"] = ex.Message };
            }

            Reply(context, status, result);
        }

        /// <summary>Sends the result as JSON; a text result (the terms' HTML, a URL, an id) is the body itself, as the client reads text results.</summary>
        private static void Reply(HttpListenerContext context, int status, JToken result)
        {
            var text = result?.Type == JTokenType.String;
            var bytes = Encoding.UTF8.GetBytes(text ? (string)result : result?.ToString(Formatting.None) ?? "");
            context.Response.StatusCode = status;
            context.Response.ContentType = text ? "text/html" : "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// /oauth/token: the password-realm grant checks the user's password and signs the token with the region of the
        /// connection signed in to (the realm: the user's own region among those it serves, else the first where the user has
        /// a tenant); the refresh grant trades a known refresh token for a new access token in that region, for the tenant the scope names.
        /// </summary>
        private (int, JToken) Token(string body)
        {
            var grant = JObject.Parse(body);
            var grantType = (string)grant["grant_type"];
            if (grantType == "http://auth0.com/oauth/grant-type/password-realm")
            {
                var user = Users().FirstOrDefault(u => string.Equals((string)u["email"], (string)grant["username"], StringComparison.OrdinalIgnoreCase));
                if (user == null || (string)user["password"] != (string)grant["password"])
                {
                    return (403, new JObject { ["error"] = "invalid_grant", ["error_description"] = "Wrong email or password." });
                }

                var connection = data["authenticationConnections"].FirstOrDefault(c => (string)c["Auth0Connection"] == (string)grant["realm"]);
                var regions = data["regions"].Where(r => (string)r["ConnectionId"] == (string)connection?["ConnectionId"]).ToList();
                var tenants = UserTenants(user);
                var region = regions.FirstOrDefault(r => (string)r["Id"] == (string)user["region"]) ?? regions.FirstOrDefault(r => tenants.Any(t => (string)t["Region"] == (string)r["Id"]));
                if (region == null)
                {
                    return (403, new JObject { ["error"] = "invalid_grant", ["error_description"] = "Wrong email or password." });
                }

                var tenant = tenants.Select(t => (string)t["TenantId"]).FirstOrDefault(t => RegionOf(t) == (string)region["Id"]) ?? (string)user["tenants"][0];
                var refreshToken = Guid.NewGuid().ToString("N");
                refreshTokens[refreshToken] = (user, (string)region["Name"]);
                return (200, new JObject { ["access_token"] = CreateAccessToken((string)user["email"], tenant, (string)region["Name"]), ["refresh_token"] = refreshToken });
            }

            if (grantType == "refresh_token")
            {
                if (FailNextRefreshes > 0)
                {
                    FailNextRefreshes--;
                    return (500, new JObject { ["error"] = "temporarily_unavailable" });
                }

                if (!refreshTokens.TryGetValue((string)grant["refresh_token"] ?? "", out var signedIn))
                {
                    return (401, new JObject { ["error"] = "invalid_grant", ["error_description"] = "Unknown or revoked refresh token." });
                }

                var scopeTenant = ((string)grant["scope"] ?? "").Split(' ').FirstOrDefault(s => s.StartsWith("tenantid:"))?.Substring("tenantid:".Length);
                var tenant = signedIn.User["tenants"].Values<string>().Contains(scopeTenant) ? scopeTenant : (string)signedIn.User["tenants"][0];
                return (200, new JObject { ["access_token"] = CreateAccessToken((string)signedIn.User["email"], tenant, signedIn.Region) });
            }

            return (400, new JObject { ["error"] = "unsupported_grant_type" });
        }

        private IEnumerable<JObject> Users() => data["users"].Children<JObject>();

        private JObject User(JObject claims) => Users().First(u => (string)u["email"] == (string)claims[EmailClaim]);

        private List<JToken> UserTenants(JObject user) => data["tenants"].Where(t => user["tenants"].Values<string>().Contains((string)t["TenantId"])).ToList();

        private string RegionOf(string tenantId) => (string)data["tenants"].FirstOrDefault(t => (string)t["TenantId"] == tenantId)?["Region"];

        /// <summary>The classic reports or content of the token's tenant.</summary>
        private IEnumerable<JToken> OfTenant(string key, JObject claims) => List(key).Where(c => (string)c["TenantId"] == (string)claims[TenantClaim]);

        private JArray List(string key) => (JArray)(data[key] ?? (data[key] = new JArray()));

        private static DateTime Ago(JToken item) => DateTime.UtcNow.AddMinutes(-(double)item["minutesAgo"]);

        private (int, JToken) Serve(string name, HttpListenerRequest request, string body, JObject claims)
        {
            string Query(string key) => request.QueryString[key];
            JToken Body() => string.IsNullOrWhiteSpace(body) ? new JObject() : JToken.Parse(body);
            var ok = (200, (JToken)new JObject());
            switch (name)
            {
                case "RetrieveRegionsInformation":
                    return (200, new JObject { ["AvailableRegions"] = data["regions"], ["AuthenticationConnections"] = data["authenticationConnections"] });
                case "GetMobileConfiguration": return (200, data["mobileConfiguration"]);
                case "GetDemoAccount": return (200, data["demoAccount"]);
                case "GetTermsAndConditions": return (200, data["termsAndConditions"]);
                case "GetUpgradeDefinition":
                    // By the version the app reports: below its platform's minimum it must upgrade, below the latest it is offered one.
                    var upgrade = data["upgrades"]?[Query("platform") ?? ""];
                    if (upgrade == null || !Version.TryParse(Query("version"), out var appVersion)) return (200, new JObject { ["DoNothing"] = true });
                    var definition = (JObject)upgrade.DeepClone();
                    var force = appVersion < Version.Parse((string)upgrade["MinimumVersion"]);
                    var offer = !force && appVersion < Version.Parse((string)upgrade["LatestVersion"]);
                    definition["ForceUpgrade"] = force;
                    definition["ShowNewVersionAvailable"] = offer;
                    definition["DoNothing"] = !force && !offer;
                    return (200, definition);
                case "GetUserTenants":
                    return (200, new JArray(UserTenants(User(claims)).Where(t => (string)t["Region"] == Query("regionId"))));
                case "GetUserDetails":
                    var details = (JObject)User(claims)["details"].DeepClone();
                    var tenantId = (string)claims[TenantClaim];
                    details["TenantId"] = tenantId;
                    details["TenantName"] = data["tenants"].FirstOrDefault(t => (string)t["TenantId"] == tenantId)?["TenantName"];
                    return (200, details);
                case "GetReportList": return (200, new JObject { ["Reports"] = new JArray(OfTenant("reports", claims)) });
                case "GetContentV3ReportList": return (200, new JObject { ["Reports"] = new JArray(OfTenant("content", claims)) });
                case "GetAlertList": return (200, new JObject { ["Alerts"] = data["alerts"] });
                case "GetMultiTagAlertList": return (200, new JObject { ["multiTagAlerts"] = data["multiTagAlerts"] });
                case "GetAlertsCount":
                    return (200, new JObject { ["Count"] = data["alerts"].Count(a => (bool?)a["IsActive"] == true) + data["multiTagAlerts"].Count(a => (bool?)a["IsActive"] == true) });
                case "ConfigureAlert":
                    var setting = (JObject)Body();
                    List("alertSettings").Where(s => (string)s["ReportId"] == (string)setting["ReportId"] && (string)s["Row"] == (string)setting["Row"] && (string)s["Column"] == (string)setting["Column"]).ToList().ForEach(s => s.Remove());
                    List("alertSettings").Add(setting);
                    return ok;
                case "DeleteTagAlertSetting":
                case "DeleteRowAlertSetting":
                case "DeleteColumnAlertSetting":
                    var key = name == "DeleteColumnAlertSetting" ? "Column" : "Row";
                    var value = Query("tagName") ?? Query("rowName") ?? Query("columnName");
                    List("alertSettings").Where(s => (string)s["ReportId"] == Query("reportId") && (string)s[key] == value).ToList().ForEach(s => s.Remove());
                    return ok;
                case "CreateMultiTagAlert":
                    var alert = (JObject)Body();
                    // The alert is placed where its asset is (the asset's location without its closing '/').
                    var alertAsset = data["assets"]?.FirstOrDefault(a => (string)a["Id"] == (string)alert["AssetID"]);
                    if (string.IsNullOrEmpty((string)alert["Location"]) && alertAsset != null) alert["Location"] = ((string)alertAsset["Location"]).TrimEnd('/');
                    // A stored alert is known by its behaviour id (its edit page reads it back by that id): a new one gets one, an edited one keeps its own.
                    var behaviorId = (string)alert["BehaviorId"];
                    var replaced = List("multiTagAlerts").Where(a => (string)a["Name"] == (string)alert["Name"] || (behaviorId != null && (string)a["BehaviorId"] == behaviorId)).ToList();
                    alert["BehaviorId"] = behaviorId ?? (string)replaced.FirstOrDefault()?["BehaviorId"] ?? Guid.NewGuid().ToString();
                    // An edited alert keeps its state, which is the back end's (evaluated, suspended or resumed), not the edit page's.
                    foreach (var stateName in new[] { "IsActive", "IsSuspended" }) if (replaced.Any()) alert[stateName] = replaced[0][stateName];
                    replaced.ForEach(a => a.Remove());
                    List("multiTagAlerts").Add(alert);
                    return (200, new JValue((string)alert["Name"]));
                case "DeleteMutliTagsAlert":
                    var existing = List("multiTagAlerts").Where(a => (string)a["Name"] == Query("alertName")).ToList();
                    existing.ForEach(a => a.Remove());
                    return existing.Any() ? ok : (404, new JObject());
                case "UpdateAlertEnabledState":
                    // The body names the alerts by behaviour id under what is done to them: {"Suspend":[id…]} or {"Resume":[id…]}.
                    var changed = false;
                    foreach (var property in ((JObject)Body()).Properties())
                    {
                        foreach (var target in List("multiTagAlerts").Where(a => property.Value.Values<string>().Contains((string)a["BehaviorId"])))
                        {
                            target["IsSuspended"] = property.Name == "Suspend";
                            target["IsActive"] = property.Name != "Suspend";
                            changed = true;
                        }
                    }

                    return changed ? ok : (404, new JObject());
                case "GetAlertsBehaviour":
                    var behaviour = data["multiTagAlerts"].FirstOrDefault(a => (string)a["BehaviorId"] == Query("behaviourId"))?.DeepClone() ?? new JObject();
                    // Each of its tags comes with the tag's metadata, which the edit page reads.
                    foreach (var tagAlert in behaviour["Alerts"] ?? new JArray()) tagAlert["TagMetadata"] ??= TagInformation((string)tagAlert["RowName"]);
                    return (200, behaviour);
                case "GetTagMetadata": return (200, new JObject { ["Tags"] = new JArray(Body().Values<string>().Select(TagInformation).Where(t => t != null)) });
                case "GetTagMetadataForAlert":
                    var multiTagAlert = data["multiTagAlerts"].FirstOrDefault(a => (string)a["Name"] == Query("alertId"));
                    var alertTags = multiTagAlert?["Alerts"]?.Select(a => (string)a["RowName"]) ?? Enumerable.Empty<string>();
                    return (200, new JObject { ["Tags"] = new JArray(alertTags.Select(TagInformation).Where(t => t != null)) });
                case "GetTagData": return (200, TagData(Body(), null, claims));
                case "GetTagDataByContent": return (200, TagData(Body(), Query("contentId"), claims));
                case "GetTagDataBySourceEntityId": return (200, TagData(Body(), Query("entityId"), claims));
                case "GetChartComments":
                    var commentRequest = Body();
                    return (200, new JObject
                    {
                        ["HasReachedMax"] = false,
                        ["JalvoFenTagComments"] = new JArray(commentRequest["Tags"].Values<string>().Select(fqn => new JObject
                        {
                            ["FQN"] = fqn,
                            ["CommentSeries"] = new JArray(List("comments").Where(c => (string)c["FQN"] == fqn && InRange(CommentTime(c), commentRequest)).Select(Comment))
                        }))
                    });
                case "AddComment":
                    var comment = (JObject)Body();
                    comment["Id"] = string.IsNullOrEmpty((string)comment["Id"]) ? Guid.NewGuid().ToString("N") : comment["Id"];
                    comment["Time"] = comment["DateTime"];
                    comment["UserEmail"] = claims[EmailClaim];
                    List("comments").Where(c => (string)c["Id"] == (string)comment["Id"]).ToList().ForEach(c => c.Remove());
                    List("comments").Add(comment);
                    return ok;
                case "DeleteComment":
                    var comments = List("comments").Where(c => (string)c["Id"] == Query("id")).ToList();
                    comments.ForEach(c => c.Remove());
                    return comments.Any() ? ok : (404, new JObject());
                case "GetChartEvents":
                    var eventRequest = Body();
                    return (200, new JObject
                    {
                        ["MaxNumberOfEventsPerTag"] = 100,
                        ["JalvoFenTagEvents"] = new JArray(eventRequest["Tags"].Values<string>().Select(fqn => new JObject
                        {
                            ["FQN"] = fqn,
                            ["EventSeries"] = new JArray(List("events").Where(e => (string)e["FQN"] == fqn && InRange(Ago(e), eventRequest)).Select(e => new JObject { ["Id"] = e["Id"], ["Type"] = e["Type"], ["AlarmId"] = e["AlarmId"], ["Time"] = Ago(e) }))
                        }))
                    });
                case "GetUserLocations": return (200, User(claims)["details"]["Locations"]);
                case "GetUserSettings": return (200, data["userSettings"]);
                case "SaveUserSettings": data["userSettings"] = Body(); return ok;
                case "RegisterForPush": List("pushIds").Add(Body()["PushId"]); return ok;
                case "UnregisterFromPush": List("pushIds").Where(p => (string)p == (string)Body()["PushId"]).ToList().ForEach(p => p.Remove()); return ok;
                case "ResetPassword":
                case "SendUserFeedback":
                case "LogUserEvent":
                    List(name).Add(Body());
                    return ok;
                case "AcceptTermsAndConditions":
                case "RefuseTermsAndConditions":
                    List("termsAnswers").Add(new JObject { ["Email"] = claims[EmailClaim], ["Answer"] = name });
                    return ok;
                case "GetBanners": return (200, data["banners"]);
                case "GetCdnUrl": return (200, data["cdnUrl"]);
                case "GetAllAssets": return (200, new JObject { ["value"] = data["assets"] });
                case "GetAssetsSearchResults":
                    return (200, new JObject { ["value"] = new JArray(data["assets"].Where(a => ((string)a["Name"]).IndexOf(Query("searchText") ?? "", StringComparison.OrdinalIgnoreCase) >= 0)) });
                case "GetTagList":
                    var text = Query("query") ?? "";
                    var top = int.TryParse(Query("top"), out var count) ? count : 32;
                    // The typed text comes first, as the entry that searches for it (the tag search page drops the first entry), then the tags
                    // whose name holds it, each as the page writes a tag entry itself (FieldName fqn).
                    return (200, new JObject
                    {
                        ["value"] = new JArray(new[] { new JObject { ["FieldName"] = "Search", ["Value"] = text, ["Type"] = "Search" } }.Concat(data["tags"].Where(t => ((string)t["Fqn"]).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0).Take(top)
                            .Select(t => new JObject { ["FieldName"] = "fqn", ["Value"] = t["Fqn"], ["Type"] = "Tag", ["Location"] = t["Location"], ["Count"] = 1, ["SearchRanking"] = 1 })))
                    });
                case "AddContent":
                case "UpdateContent":
                case "ImportContent":
                    // Stored in the token's tenant, with the time frame it was saved with (TimePreset: the time frame's number; its range when custom).
                    var upsert = (JObject)(Body()["upsert"] ?? Body());
                    var id = (string)upsert["SourceEntityId"];
                    if (string.IsNullOrEmpty(id)) id = Guid.NewGuid().ToString();
                    var layoutInfo = upsert["LayoutInfo"];
                    var saved = new JObject { ["Id"] = id, ["SourceEntityId"] = id, ["ReportNameLine1"] = upsert["Name"], ["Type"] = "Chart", ["ContentType"] = upsert["ContentType"], ["DefaultDisplay"] = "CompositeChart", ["Location"] = upsert["Location"],
                        ["ContentTimeFrameType"] = int.TryParse((string)layoutInfo?["TimePreset"], out var timePreset) ? timePreset : null, ["ContentStartTime"] = layoutInfo?["StartTime"], ["ContentEndTime"] = layoutInfo?["EndTime"], ["TenantId"] = claims[TenantClaim],
                        ["CreatedBy"] = claims[EmailClaim], ["AssetId"] = upsert["AssetId"], ["SharedMode"] = upsert["SharedMode"], ["tags"] = new JArray(layoutInfo?["TagDetails"]?.Select(t => t["TagName"]) ?? Enumerable.Empty<JToken>()) };
                    var previous = List("content").FirstOrDefault(c => (string)c["SourceEntityId"] == id);
                    if (previous != null) previous.Replace(saved); else List("content").Add(saved);
                    return (200, new JValue(id));
                case "GetContentV3":
                    var entity = data["content"].FirstOrDefault(c => (string)c["SourceEntityId"] == Query("sourceEntityId") || EntityId(c) == Query("sourceEntityId"));
                    // A content linked to an asset has one link, the asset its destination. A content not saved yet is an empty entity.
                    return entity == null ? (200, new JObject()) : (200, new JObject { ["EntityId"] = EntityId(entity), ["Name"] = entity["ReportNameLine1"], ["CreatedBy"] = entity["CreatedBy"],
                        ["links"] = new JArray(new[] { (string)entity["AssetId"] }.Where(a => !string.IsNullOrEmpty(a)).Select(a => new JObject { ["sourceEntityId"] = EntityId(entity), ["destinationEntityId"] = a })) });
                case "GetTagEntityList":
                    // The entities of the tags named (one page holding them all).
                    var tagEntities = Body().Values<string>().Select(TagInformation).Where(t => t != null).Select(t => new JObject
                    {
                        ["entityId"] = NameGuid((string)t["Fqn"]).ToString(), ["entityUrl"] = BaseAddress + "/api/v3/tags/" + Uri.EscapeDataString((string)t["Fqn"]), ["entityDefinitionId"] = Guid.Empty.ToString(),
                        ["entityDefinitionUrl"] = BaseAddress + "/api/v3/definitions/tag", ["scope"] = "Public", ["name"] = t["Fqn"]
                    }).ToList();
                    return (200, new JObject { ["totalRecords"] = tagEntities.Count, ["totalPages"] = 1, ["requestedPageSize"] = tagEntities.Count, ["currentPageSize"] = tagEntities.Count, ["currentPageNumber"] = 1, ["items"] = new JArray(tagEntities) });
                case "DeleteContentV3":
                    var removed = List("content").Where(c => (string)c["SourceEntityId"] == Query("sourceEntityId")).ToList();
                    removed.ForEach(c => c.Remove());
                    return removed.Any() ? (200, new JValue(Query("sourceEntityId"))) : (404, new JObject());
                case "GetContentSearchResults":
                case "GetEntitySearchResults":
                    // Over all the user's list (classic reports and content of the tenant), by name; at most the top asked for.
                    var search = Query("searchText") ?? (string)Body()["query"] ?? "";
                    var found = OfTenant("reports", claims).Concat(OfTenant("content", claims)).Where(c => ((string)c["ReportNameLine1"]).IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0);
                    return (200, new JObject { ["Reports"] = new JArray((int?)Body()["top"] > 0 ? found.Take((int)Body()["top"]) : found) });
                case "GetAssetList":
                    var assetQuery = (string)Body()["query"] ?? "";
                    return (200, new JObject { ["Result"] = new JArray(data["assets"].Where(a => ((string)a["Name"]).IndexOf(assetQuery, StringComparison.OrdinalIgnoreCase) >= 0).Select(a => new JObject { ["Id"] = a["Id"], ["Name"] = a["Name"] })) });
                case "GetAssetAlertCount":
                    var assetAlerts = data["alerts"].Concat(data["multiTagAlerts"]).Where(a => AtAsset(a, Body())).ToList();
                    var active = assetAlerts.Count(a => (bool?)a["IsActive"] == true);
                    return (200, new JObject { ["TotalAlerts"] = assetAlerts.Count, ["TotalAlertsActive"] = active, ["TotalAlertsNotActive"] = assetAlerts.Count - active });
                case "GetAssetStatusBoardTags":
                    return (200, new JObject { ["value"] = new JArray(data["tags"].Where(t => AtAsset(t, Body())).Select(t => TagInformation((string)t["Fqn"]))) });
                case "GetAssetAssociatedContent":
                    var linked = data["content"].Where(c => (string)c["AssetId"] != null && (string)c["AssetId"] == (string)Body()["Id"]);
                    return (200, new JObject { ["AssetAssociatedContents"] = new JObject { ["value"] = new JArray(linked.Select(c => new JObject
                    {
                        ["entityId"] = EntityId(c), ["entityUrl"] = BaseAddress + "/api/v3/content/" + EntityId(c), ["entityDefinitionId"] = Guid.Empty, ["entityDefinitionUrl"] = BaseAddress + "/api/v3/definitions/content",
                        ["scope"] = "Public", ["name"] = c["ReportNameLine1"], ["createdBy"] = c["CreatedBy"], ["data"] = new JObject { ["contentType"] = c["ContentType"] }
                    })) } });
                case "GetAssetEfficiencyDetails":
                    // OEE = availability x performance x quality, over the asset's run, down and production figures.
                    var equipment = data["assets"].FirstOrDefault(a => (string)a["Id"] == (string)Body()["Id"])?["equipment"];
                    if (equipment == null) return (200, new JObject());
                    double Figure(string key) => (double)equipment[key];
                    var availability = Figure("RuntimeDuration") / (Figure("RuntimeDuration") + Figure("DowntimeDuration"));
                    var performance = (Figure("GoodCount") + Figure("WasteCount")) / Figure("IdealQuantity");
                    var quality = Figure("GoodCount") / (Figure("GoodCount") + Figure("WasteCount"));
                    return (200, new JObject { ["assetEfficiency"] = new JArray(new[] { "OEE", "Availability" }.Select(context =>
                    {
                        var efficiency = (JObject)equipment.DeepClone();
                        efficiency["context"] = context;
                        efficiency["Availability"] = availability * 100;
                        efficiency["Performance"] = performance * 100;
                        efficiency["Quality"] = quality * 100;
                        efficiency["OEE"] = availability * performance * quality * 100;
                        return efficiency;
                    })) });
                case "GetReportData":
                case "GetQuickViewData":
                case "GetStateTransitions":
                case "GetReportAdditionalInformation":
                    var report = data["reports"].FirstOrDefault(r => (string)r["Id"] == Query("reportId"));
                    return report == null ? (404, new JObject()) : (200, ClassicReport(name, (JObject)report, Body()));
                default:
                    return (404, new JObject { ["error"] = "No such path: " + request.Url.AbsolutePath });
            }
        }

        /// <summary>
        /// A classic report over its tags' samples in the range asked (Start/End, else the hours of
        /// the TimeFilter, else the last hour): a row per tag with its value at each sample time
        /// (the columns), the tags with their last values, their state transitions, or the
        /// report's information texts.
        /// </summary>
        private JToken ClassicReport(string name, JObject report, JToken request)
        {
            var now = DateTime.UtcNow;
            var custom = request["Start"]?.Type == JTokenType.Date;
            var start = custom ? ((DateTime)request["Start"]).ToUniversalTime() : now.AddHours(-(TimeFrameHours.TryGetValue((int?)request["TimeFilter"] ?? -1, out var h) ? h : 1));
            var end = custom ? ((DateTime)request["End"]).ToUniversalTime() : now;
            var fqns = (request["TagFQNs"] ?? report["CustomTagFQNs"]).Values<string>().ToList();
            var tags = fqns.Select(f => data["tags"].FirstOrDefault(t => (string)t["Fqn"] == f)).Where(t => t != null).ToList();
            var samples = tags.ToDictionary(t => (string)t["Fqn"], t => (t["values"] ?? t["states"]).Select(v => (Time: now.AddMinutes(-(double)v["minutesAgo"]), Value: (string)v["value"]))
                .Where(v => v.Time >= start && v.Time <= end).OrderBy(v => v.Time).ToList());
            var metadata = (JObject)report.DeepClone();
            metadata.Remove("information");
            metadata["ReportTimestamp"] = now.ToString("o");
            string Iso(DateTime time) => time.ToString("yyyy-MM-ddTHH:mm:ssZ");
            switch (name)
            {
                case "GetReportData":
                    var times = samples.Values.SelectMany(s => s.Select(v => Iso(v.Time))).Distinct().OrderBy(t => t).ToList();
                    return new JObject
                    {
                        ["Metadata"] = metadata, ["ColumnNames"] = new JArray(new[] { "Tag" }.Concat(times)), ["IsDateFormatIso"] = true,
                        ["Rows"] = new JArray(samples.Select(s => new JObject { ["Values"] = new JArray(new[] { s.Key }.Concat(times.Select(t => s.Value.FirstOrDefault(v => Iso(v.Time) == t).Value ?? "")).Select(v => new JObject { ["Value"] = v })) })),
                        ["AlertSettings"] = new JArray(List("alertSettings").Where(a => (string)a["ReportId"] == (string)report["Id"])),
                        ["Alerts"] = new JArray(List("alerts").Where(a => (string)a["ReportId"] == (string)report["Id"]))
                    };
                case "GetQuickViewData":
                    return new JObject
                    {
                        ["MetaData"] = metadata,
                        ["Tags"] = new JArray(tags.Select(t => new JObject { ["Name"] = t["Fqn"], ["DisplayName"] = t["ShortDisplayName"], ["TagType"] = t["TagType"], ["LastValue"] = samples[(string)t["Fqn"]].LastOrDefault().Value })),
                        ["AlertSettings"] = new JArray(List("alertSettings").Where(a => (string)a["ReportId"] == (string)report["Id"])),
                        ["Alerts"] = new JArray(List("alerts").Where(a => (string)a["ReportId"] == (string)report["Id"]))
                    };
                case "GetStateTransitions":
                    return new JObject
                    {
                        ["ContentStartTime"] = start.ToString("o"), ["ContentEndTime"] = end.ToString("o"),
                        ["StateTransitions"] = new JArray(samples.Select(s => new JObject { ["FQN"] = s.Key, ["HasTooManyData"] = false, ["Transitions"] = new JArray(s.Value.Select(v => new JObject { ["State"] = v.Value, ["TransitionStart"] = v.Time })) }))
                    };
                default:
                    return report["information"] ?? new JObject();
            }
        }

        private static bool AtAsset(JToken item, JToken asset) => item["Location"] != null && ((string)item["Location"]).TrimEnd('/') == ((string)asset["Location"])?.TrimEnd('/');

        /// <summary>The content's id as an entity id (a GUID; ids that are not one are turned into one).</summary>
        private static string EntityId(JToken content)
        {
            var id = (string)content["SourceEntityId"];
            return (Guid.TryParse(id, out var guid) ? guid : NameGuid(id)).ToString();
        }

        private static Guid NameGuid(string name) => new Guid(MD5.HashData(Encoding.UTF8.GetBytes(name)));

        private static DateTime CommentTime(JToken comment) => comment["minutesAgo"] != null ? Ago(comment) : (DateTime)comment["Time"];

        private static JObject Comment(JToken comment)
        {
            var result = (JObject)comment.DeepClone();
            result["Time"] = CommentTime(comment);
            result.Remove("minutesAgo");
            return result;
        }

        private static bool InRange(DateTime time, JToken request) => time.ToUniversalTime() >= Bound(request["Start"], DateTime.MinValue) && time.ToUniversalTime() <= Bound(request["End"], DateTime.MaxValue);

        /// <summary>A range's start or end as UTC (a date or its text), else the value given.</summary>
        private static DateTime Bound(JToken value, DateTime otherwise) =>
            (value?.Type == JTokenType.Date ? (DateTime)value : DateTime.TryParse((string)value, null, System.Globalization.DateTimeStyles.AdjustToUniversal, out var time) ? time : otherwise).ToUniversalTime();

        /// <summary>A state tag's states over the range: the one in effect at its start (from there), then the changes inside it.</summary>
        private static List<(string State, DateTime Start)> States(JToken states, JToken request)
        {
            var start = Bound(request["Start"], DateTime.MinValue);
            var ordered = states.OrderBy(Ago).ToList();
            var before = ordered.LastOrDefault(v => Ago(v) < start);
            return (before == null ? Enumerable.Empty<(string, DateTime)>() : new[] { ((string)before["value"], start) })
                .Concat(ordered.Where(v => InRange(Ago(v), request)).Select(v => ((string)v["value"], Ago(v)))).ToList();
        }

        private JObject TagInformation(string fqn)
        {
            var tag = data["tags"].FirstOrDefault(t => (string)t["Fqn"] == fqn);
            if (tag == null) return null;
            var information = (JObject)tag.DeepClone();
            information.Remove("values");
            information.Remove("states");
            information["IsExpression"] = information["IsExpression"] ?? false;
            return information;
        }

        /// <summary>
        /// The tags of the content (or of the request), their values in the time range, and the state transitions and time in state of string tags.
        /// A range reaching further back than the user's subscription keeps history (HistoryDays) starts there instead (one that ends before then too
        /// is the whole history kept), and the data says it was cropped.
        /// </summary>
        private JObject TagData(JToken request, string contentId, JObject claims)
        {
            var content = contentId == null ? null : data["content"].FirstOrDefault(c => (string)c["SourceEntityId"] == contentId || (string)c["Id"] == contentId || EntityId(c) == contentId);
            var fqns = content != null ? content["tags"].Values<string>().ToList() : request["TagInfos"].Select(t => (string)t["Fqn"]).ToList();
            if (content != null && request["Start"]?.Type == JTokenType.Null)
            {
                // The content's saved time frame, its range worked out as the app does; its own range when custom.
                var frame = (int?)content["ContentTimeFrameType"] ?? -1;
                var range = TimeFrameRange(frame, DateTime.Now);
                request["Start"] = frame == 16 ? content["ContentStartTime"] : range.Start;
                request["End"] = frame == 16 ? content["ContentEndTime"] : range.End;
            }

            var historyDays = (double?)data["subscriptions"]?[(string)User(claims)["details"]["SubscriptionType"] ?? ""]?["HistoryDays"];
            var horizon = DateTime.UtcNow.AddDays(-(historyDays ?? 0));
            var cropped = historyDays != null && Bound(request["Start"], DateTime.MaxValue) < horizon;
            if (cropped)
            {
                request["Start"] = horizon.ToString("o");
                if (Bound(request["End"], DateTime.UtcNow) <= horizon) request["End"] = DateTime.UtcNow.ToString("o");
            }

            var tags = fqns.Select(f => data["tags"].FirstOrDefault(t => (string)t["Fqn"] == f)).Where(t => t != null).ToList();
            var metadata = content == null ? null : (JObject)content.DeepClone();
            metadata?.Remove("tags");
            if (metadata != null)
            {
                metadata["ContentStartTime"] = request["Start"];
                metadata["ContentEndTime"] = request["End"];
            }

            return new JObject
            {
                ["Tags"] = new JArray(tags.Select(t =>
                {
                    var information = TagInformation((string)t["Fqn"]);
                    information["IsSelected"] = information["IsSelected"] ?? true;
                    return information;
                })),
                ["ReportMetadata"] = metadata,
                ["DataCroppedByDataSubscription"] = cropped,
                ["BestfitData"] = new JObject
                {
                    ["TagsWithValues"] = new JArray(tags.Where(t => t["values"] != null).Select(t => new JObject
                    {
                        ["FQN"] = t["Fqn"],
                        ["Values"] = new JArray(t["values"].Where(v => InRange(Ago(v), request)).Select(v => new JObject { ["Value"] = v["value"], ["Datetime"] = Ago(v) }))
                    }))
                },
                ["GanttData"] = new JObject
                {
                    ["GanttSeries"] = new JArray(tags.Where(t => t["states"] != null).Select(t => new JObject
                    {
                        ["FQN"] = t["Fqn"],
                        ["HasTooManyData"] = false,
                        ["Transitions"] = new JArray(States(t["states"], request).Select(v => new JObject { ["State"] = v.State, ["TransitionStart"] = v.Start }))
                    }))
                },
                ["ParetoData"] = new JObject
                {
                    ["Tags"] = new JArray(tags.Where(t => t["states"] != null).Select(t => new JObject { ["FQN"] = t["Fqn"], ["States"] = TimeInState(States(t["states"], request), Bound(request["End"], DateTime.UtcNow)) }))
                }
            };
        }

        /// <summary>
        /// A time frame's range (local time) by the app's rules (TALDATRAContentDetails.UpdateContentTimeFrame): "last N days" counts today
        /// as one of them, weeks start on Monday, months on the 1st; a frame that is a span is that many hours back (an hour when none).
        /// </summary>
        private static (DateTime Start, DateTime End) TimeFrameRange(int frame, DateTime now)
        {
            var monday = now.Date.AddDays(-(((int)now.DayOfWeek + 6) % 7));
            var firstOfMonth = now.Date.AddDays(1 - now.Day);
            switch (frame)
            {
                case 0: return (now.Date, now); // Today
                case 1: return (now.Date.AddDays(-1), now.Date); // Yesterday
                case 7: return (now.Date.AddDays(-2), now); // Last 3 days
                case 8: return (now.Date.AddDays(-6), now); // Last 7 days
                case 9: return (now.Date.AddDays(-29), now); // Last 30 days
                case 10: return (monday, now); // This week
                case 11: return (monday.AddDays(-7), monday); // Last week
                case 12: return (firstOfMonth, now); // This month
                case 13: return (firstOfMonth.AddMonths(-1), firstOfMonth); // Last month
                default: return (now.AddHours(-(TimeFrameHours.TryGetValue(frame, out var hours) ? hours : 1)), now);
            }
        }

        /// <summary>The time in each state over the range, the longest first, with its share and the running total.</summary>
        private static JArray TimeInState(List<(string State, DateTime Start)> states, DateTime rangeEnd)
        {
            var durations = new Dictionary<string, double>();
            for (var i = 0; i < states.Count; i++)
            {
                var end = i + 1 < states.Count ? states[i + 1].Start : (rangeEnd < DateTime.UtcNow ? rangeEnd : DateTime.UtcNow);
                var state = states[i].State;
                durations[state] = (durations.TryGetValue(state, out var d) ? d : 0) + (end - states[i].Start).TotalMilliseconds;
            }

            var total = durations.Values.Sum();
            var cumulative = 0.0;
            return new JArray(durations.OrderByDescending(d => d.Value).Select(d =>
            {
                cumulative += d.Value / total * 100;
                return new JObject { ["Name"] = d.Key, ["TimeInState"] = d.Value.ToString(System.Globalization.CultureInfo.InvariantCulture), ["Percentage"] = (d.Value / total * 100).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture), ["PercentageCumulative"] = cumulative.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) };
            }));
        }
    }
}
