using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Autofac;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.Model;
using JalvoFen.Resources;
using JalvoFen.ServerSchema;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace JalvoFen.Services
{
    /// <summary>
    /// The HTTP client of the back end. Each call goes to one path named after the method under the
    /// region's versioned base URL (CommonConfiguration.ServerBaseUrlV1 ... V5), with the access
    /// token as a bearer token. Text results are the response body; a failed status throws
    /// HttpRequestException, except for the JalvoFenServiceResponse calls, which report a
    /// rejected token (401/403) as not authorized.
    /// </summary>
    public class JalvoFenService : IJalvoFenService
    {
        private readonly IHttpClientFactory httpClientFactory;
        private readonly IAnalytics analyticsService;

        public JalvoFenService(IHttpClientFactory httpClientFactory, IAnalytics analyticsService)
        {
            this.httpClientFactory = httpClientFactory;
            this.analyticsService = analyticsService;
        }

        private static string V1 => CommonConfiguration.ServerBaseUrlV1;
        private static string V3 => CommonConfiguration.ServerBaseUrlV3;
        private static string V5 => CommonConfiguration.ServerBaseUrlV5;

        public Task ResetPassword(string userName) => Send(HttpMethod.Post, $"{V1}/ResetPassword", null, new { UserName = userName });

        public Task<string> GetReportList(string token) => GetString($"{V1}/GetReportList", token);

        public Task<string> GetContentV3ReportList(string token) => GetString($"{V3}/GetContentV3ReportList", token);

        public Task<string> GetAlertList(string token) => GetString($"{V1}/GetAlertList", token);

        public Task<string> GetMultiTagAlertList(string token) => GetString($"{V1}/GetMultiTagAlertList", token);

        public Task ConfigureAlert(string reportId, string column, string row, string threshold, string threshold2, string operation, string token, string reportType, AlertType typeOfAlert, bool notifyWhenBackToNormal)
        {
            var alertSetting = new
            {
                ReportId = reportId,
                Column = column,
                Row = row,
                Value = threshold,
                Value2 = threshold2,
                Operator = operation,
                ReportType = reportType,
                TypeOfAlert = typeOfAlert.ToString(),
                NotifyWhenBackToNormal = notifyWhenBackToNormal
            };
            return Send(HttpMethod.Post, $"{V1}/ConfigureAlert", token, alertSetting);
        }

        public Task DeleteTagAlertSetting(string token, string reportId, string tagName) =>
            Send(HttpMethod.Delete, $"{V1}/DeleteTagAlertSetting?reportId={Q(reportId)}&tagName={Q(tagName)}", token, null);

        public Task DeleteColumnAlertSetting(string token, string reportId, string columnName) =>
            Send(HttpMethod.Delete, $"{V1}/DeleteColumnAlertSetting?reportId={Q(reportId)}&columnName={Q(columnName)}", token, null);

        public Task DeleteRowAlertSetting(string token, string reportId, string rowName) =>
            Send(HttpMethod.Delete, $"{V1}/DeleteRowAlertSetting?reportId={Q(reportId)}&rowName={Q(rowName)}", token, null);

        public Task RegisterForPush(string pushId, string token) => Send(HttpMethod.Post, $"{V1}/RegisterForPush", token, new { PushId = pushId });

        public Task UnregisterFromPush(string pushId, string token) => Send(HttpMethod.Post, $"{V1}/UnregisterFromPush", token, new { PushId = pushId });

        public Task<JalvoFenServiceResponse> GetChartComments(string token, IEnumerable<string> tagList, DateTime startTime, DateTime endTime) =>
            GetResponse(HttpMethod.Post, $"{V1}/GetChartComments", token, new ChartOverlaysRequest { Tags = tagList, Start = Time(startTime), End = Time(endTime) });

        public Task<JalvoFenServiceResponse> GetChartEvents(string token, IEnumerable<string> tagList, DateTime starTime, DateTime endTime) =>
            GetResponse(HttpMethod.Post, $"{V1}/GetChartEvents", token, new ChartOverlaysRequest { Tags = tagList, Start = Time(starTime), End = Time(endTime) });

        public Task<JalvoFenServiceResponse> DeleteComment(string token, string id) =>
            GetResponse(HttpMethod.Delete, $"{V1}/DeleteComment?id={Q(id)}", token, null);

        public Task AddComment(AddCommentInfo addCommentInfo, string token) => Send(HttpMethod.Post, $"{V1}/AddComment", token, addCommentInfo);

        public Task<JalvoFenServiceResponse> GetTagData(TagDataRequestV5 tagDataRequest, string token) =>
            GetResponse(HttpMethod.Post, $"{V5}/GetTagData", token, tagDataRequest);

        public Task<JalvoFenServiceResponse> GetTagDataByContent(string contentId, TagDataRequestV5 tagDataRequest, string token, bool useCache) =>
            GetResponse(HttpMethod.Post, $"{V5}/GetTagDataByContent?contentId={Q(contentId)}&useCache={useCache}", token, tagDataRequest);

        public Task<JalvoFenServiceResponse> GetTagDataBySourceEntityId(string entityId, TagDataRequestV5 tagDataRequest, string token, bool useCache) =>
            GetResponse(HttpMethod.Post, $"{V5}/GetTagDataBySourceEntityId?entityId={Q(entityId)}&useCache={useCache}", token, tagDataRequest);

        public async Task<IEnumerable<string>> GetUserLocations(IEnumerable<string> tagFQNs, string token)
        {
            var json = await Send(HttpMethod.Post, $"{V1}/GetUserLocations", token, new UserLocationRequest { TagFQNs = tagFQNs });
            return JsonConvert.DeserializeObject<List<string>>(json);
        }

        public Task<string> GetUserSettings(string token) => GetString($"{V1}/GetUserSettings", token);

        public Task SaveUserSettings(UserSettings userSettings, string token) => Send(HttpMethod.Post, $"{V1}/SaveUserSettings", token, userSettings);

        public async Task<IEnumerable<Tenant>> GetUserTenants(string token, string regionId, string serverUrl)
        {
            var json = await GetString($"{serverUrl}/v1/GetUserTenants?regionId={Q(regionId)}", token);
            return JsonConvert.DeserializeObject<List<Tenant>>(json);
        }

        public Task<IEnumerable<Tenant>> GetUserTenants(string token, string regionId) => GetUserTenants(token, regionId, CommonConfiguration.ServerBaseUrl);

        public async Task<UpgradeDefinition> GetUpgradeDefinition(string token, string platform, string version) =>
            JsonConvert.DeserializeObject<UpgradeDefinition>(await GetString($"{V1}/GetUpgradeDefinition?platform={Q(platform)}&version={Q(version)}", token));

        public async Task<RegionInformationResponse> RetrieveRegionsInformation() =>
            JsonConvert.DeserializeObject<RegionInformationResponse>(await GetString($"{V1}/RetrieveRegionsInformation", null));

        public async Task<DemoAccount> GetDemoAccount() =>
            JsonConvert.DeserializeObject<DemoAccount>(await GetString($"{V1}/GetDemoAccount", null));

        public Task<JalvoFenServiceResponse> GetTagMetadata(string token, params string[] fqn) =>
            GetResponse(HttpMethod.Post, $"{V1}/GetTagMetadata", token, fqn);

        public Task<JalvoFenServiceResponse> GetTagMetadata(string token, string alertId) =>
            GetResponse(HttpMethod.Get, $"{V1}/GetTagMetadataForAlert?alertId={Q(alertId)}", token, null);

        public Task AcceptTermsAndConditions(string token) => Send(HttpMethod.Post, $"{V1}/AcceptTermsAndConditions", token, null);

        public Task RefuseTermsAndConditions(string token) => Send(HttpMethod.Post, $"{V1}/RefuseTermsAndConditions", token, null);

        public Task<string> GetTermsAndConditions() => GetString($"{V1}/GetTermsAndConditions", null);

        public Task SendUserFeedback(string token, string feedback) => Send(HttpMethod.Post, $"{V1}/SendUserFeedback", token, new { Feedback = feedback });

        public async Task<MobileConfiguration> GetMobileConfiguration() =>
            JsonConvert.DeserializeObject<MobileConfiguration>(await GetString($"{V1}/GetMobileConfiguration", null));

        public void LogUserEventAsync(UserEvents userEvent)
        {
            Task.Run(async () =>
            {
                try
                {
                    var token = await IOCManager.Container.Resolve<ILogOnService>().RetrieveAccessToken();
                    await Send(HttpMethod.Post, $"{V1}/LogUserEvent", token, new { UserEvent = userEvent.ToString() });
                }
                catch (Exception ex)
                {
                    analyticsService.TrackException(ex, "JalvoFenService.LogUserEventAsync");
                }
            });
        }

        public Task<string> GetBanners(string token) => GetString($"{V1}/GetBanners", token);

        public Task<string> GetCdnUrl(string token) => GetString($"{V1}/GetCdnUrl", token);

        public Task<string> GetAllAssets(string token) => GetString($"{V1}/GetAllAssets", token);

        public Task<string> GetAssetAlertCount(string token, AssetValue assetItem) => Send(HttpMethod.Post, $"{V1}/GetAssetAlertCount", token, assetItem);

        public Task<string> GetAssetStatusBoardTags(string token, AssetValue assetItem) => Send(HttpMethod.Post, $"{V1}/GetAssetStatusBoardTags", token, assetItem);

        public Task<string> GetAssetAssociatedContent(string token, AssetValue assetItem) => Send(HttpMethod.Post, $"{V1}/GetAssetAssociatedContent", token, assetItem);

        public Task<string> GetAssetEfficiencyDetails(string token, AssetValue assetItem) => Send(HttpMethod.Post, $"{V1}/GetAssetEfficiencyDetails", token, assetItem);

        public Task<string> GetUserDetails(string token) => GetString($"{V1}/GetUserDetails", token);

        public Task<string> GetTagList(string token, string type, string query, string top, string orderby) =>
            GetString($"{V1}/GetTagList?type={Q(type)}&query={Q(query)}&top={Q(top)}&orderby={orderby}", token);

        public Task<string> AddContent(string token, ContentUpsert contentUpsert) => Send(HttpMethod.Post, $"{V3}/AddContent", token, contentUpsert);

        public Task<string> ImportContent(string token, ImportRequest importRequest) => Send(HttpMethod.Post, $"{V3}/ImportContent", token, importRequest);

        public Task<string> GetContentV3(string token, string sourceEntityId) => GetString($"{V3}/GetContentV3?sourceEntityId={Q(sourceEntityId)}", token);

        public Task<string> DeleteContentV3(string token, string sourceEntityId) => Send(HttpMethod.Delete, $"{V3}/DeleteContentV3?sourceEntityId={Q(sourceEntityId)}", token, null);

        public Task<string> UpdateContent(string token, ContentUpsert contentUpsert, bool UpdateKeywords) =>
            Send(HttpMethod.Post, $"{V3}/UpdateContent?updateKeywords={UpdateKeywords}", token, contentUpsert);

        public Task<string> DeleteContent(string token, DeleteContent deleteContent) => Send(HttpMethod.Post, $"{V3}/DeleteContent", token, deleteContent);

        public Task<string> CreateMultiTagAlert(string token, MultiTagAlert multiTagAlert) => Send(HttpMethod.Post, $"{V1}/CreateMultiTagAlert", token, multiTagAlert);

        public async Task<bool> DeleteMutliTagsAlert(string token, string alertName)
        {
            var response = await Execute(HttpMethod.Delete, $"{V1}/DeleteMutliTagsAlert?alertName={Q(alertName)}", token, null);
            return response.IsSuccessStatusCode;
        }

        public async Task<bool> UpdateAlertEnabledState(string token, JObject alertEnabledState)
        {
            var response = await Execute(HttpMethod.Post, $"{V1}/UpdateAlertEnabledState", token, alertEnabledState);
            return response.IsSuccessStatusCode;
        }

        public Task<string> GetAlertsBehaviour(string token, string behaviourId) => GetString($"{V1}/GetAlertsBehaviour?behaviourId={Q(behaviourId)}", token);

        public Task<string> GetAlertsCount(string token) => GetString($"{V1}/GetAlertsCount", token);

        public Task<string> GetAssetList(string token, SearchSuggestQuery suggestQuery) => Send(HttpMethod.Post, $"{V1}/GetAssetList", token, suggestQuery);

        public Task<string> GetEntityByEntityId(string token, EntityDefinition entityDefinition) => Send(HttpMethod.Post, $"{V3}/GetEntityByEntityId", token, entityDefinition);

        public Task<string> GetTagEntityList(string token, string[] tagsList) => Send(HttpMethod.Post, $"{V3}/GetTagEntityList", token, tagsList);

        public Task<string> GetContentSearchResults(string token, SearchSuggestQuery suggestQuery) => Send(HttpMethod.Post, $"{V3}/GetContentSearchResults", token, suggestQuery);

        public Task<string> GetEntitySearchResults(string token, string searchText) => GetString($"{V3}/GetEntitySearchResults?searchText={Q(searchText)}", token);

        public Task<string> GetAssetsSearchResults(string token, string searchText) => GetString($"{V1}/GetAssetsSearchResults?searchText={Q(searchText)}", token);

        public Task<JalvoFenServiceResponse> GetReportData(string token, string reportId, ReportDataRequest reportDataRequest) =>
            GetResponse(HttpMethod.Post, $"{V1}/GetReportData?reportId={Q(reportId)}", token, reportDataRequest);

        public Task<JalvoFenServiceResponse> GetQuickViewData(string token, string reportId, QuickViewDataRequest quickViewDataRequest) =>
            GetResponse(HttpMethod.Post, $"{V1}/GetQuickViewData?reportId={Q(reportId)}", token, quickViewDataRequest);

        public Task<JalvoFenServiceResponse> GetStateTransitions(string token, string reportId, StateTransitionsRequestV3 stateTransitionsRequest) =>
            GetResponse(HttpMethod.Post, $"{V3}/GetStateTransitions?reportId={Q(reportId)}", token, stateTransitionsRequest);

        public Task<string> GetReportAdditionalInformation(string token, string reportId) =>
            GetString($"{V1}/GetReportAdditionalInformation?reportId={Q(reportId)}", token);

        private static string Q(string value) => Uri.EscapeDataString(value ?? string.Empty);

        private static string Time(DateTime time) => time.ToUniversalTime().ToString("o");

        private Task<string> GetString(string url, string token) => Send(HttpMethod.Get, url, token, null);

        /// <summary>
        /// Sends the request and returns the body; a status other than success throws.
        /// </summary>
        private async Task<string> Send(HttpMethod method, string url, string token, object body)
        {
            var response = await Execute(method, url, token, body);
            var content = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
            {
                throw new HttpRequestException($"{method} {url}: {(int)response.StatusCode} {response.ReasonPhrase} {content}", null, response.StatusCode);
            }

            return content;
        }

        /// <summary>
        /// Sends the request; a rejected token gives a response that is not authorized and holds
        /// no data, any other failed status throws.
        /// </summary>
        private async Task<JalvoFenServiceResponse> GetResponse(HttpMethod method, string url, string token, object body)
        {
            var response = await Execute(method, url, token, body);
            if (response.StatusCode == HttpStatusCode.Unauthorized || response.StatusCode == HttpStatusCode.Forbidden)
            {
                return new JalvoFenServiceResponse(null, false);
            }

            var content = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
            {
                throw new HttpRequestException($"{method} {url}: {(int)response.StatusCode} {response.ReasonPhrase} {content}", null, response.StatusCode);
            }

            return new JalvoFenServiceResponse(content, true);
        }

        private async Task<HttpResponseMessage> Execute(HttpMethod method, string url, string token, object body)
        {
            var httpClient = httpClientFactory.CreateClient(nameof(JalvoFenService));
            using (var request = new HttpRequestMessage(method, url))
            {
                if (token != null)
                {
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                }

                if (body != null)
                {
                    request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                }

                return await httpClient.SendAsync(request).ConfigureAwait(false);
            }
        }
    }
}
