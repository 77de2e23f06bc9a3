/*
 * Declares the app's calls to its backend service. Six methods take no token: ResetPassword,
 * RetrieveRegionsInformation, GetDemoAccount, GetTermsAndConditions, GetMobileConfiguration and
 * LogUserEventAsync. Every other method takes a string token, but its position differs from method
 * to method, so check each signature before passing arguments by position. Most results are a
 * plain Task, a Task<string> or a Task<JalvoFenServiceResponse>, and a few return typed objects
 * such as tenants, an upgrade definition or region information.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using JalvoFen.Services;
using Newtonsoft.Json.Linq;

namespace JalvoFen.Interfaces
{
    public interface IJalvoFenService
    {
        Task ResetPassword(string userName);

        Task<string> GetReportList(string token);

        Task<string> GetContentV3ReportList(string token);

        Task<string> GetAlertList(string token);

        Task<string> GetMultiTagAlertList(string token);

        /// <summary>
        /// The thresholds and the operation are passed as strings, with a second threshold next to
        /// the first. The token sits between these and the report type, not first, so callers
        /// passing arguments by position must keep this exact order.
        /// </summary>
        Task ConfigureAlert(string reportId, string column, string row, string threshold, string threshold2, string operation, string token, string reportType, AlertType typeOfAlert, bool notifyWhenBackToNormal);

        /// <summary>
        /// The three alert-setting deletions share one shape: token first, then the report id, then
        /// the tag, column or row name.
        /// </summary>
        Task DeleteTagAlertSetting(string token, string reportId, string tagName);

        Task DeleteColumnAlertSetting(string token, string reportId, string columnName);

        Task DeleteRowAlertSetting(string token, string reportId, string rowName);

        /// <summary>
        /// Here the token comes last, after the push id; UnregisterFromPush uses the same order.
        /// </summary>
        Task RegisterForPush(string pushId, string token);

        Task UnregisterFromPush(string pushId, string token);

        Task<JalvoFenServiceResponse> GetChartComments(string token, IEnumerable<String> tagList, DateTime startTime,
            DateTime endTime);

        Task<JalvoFenServiceResponse> GetChartEvents(string token, IEnumerable<string> tagList, DateTime starTime,
            DateTime endTime);

        Task<JalvoFenServiceResponse> DeleteComment(string token, string id);

        Task AddComment(AddCommentInfo addCommentInfo, string token);

        /// <summary>
        /// The content and source-entity variants add an id before the request and a useCache flag
        /// after the token. That flag has no default here, so every caller must choose it.
        /// </summary>
        Task<JalvoFenServiceResponse> GetTagData(TagDataRequestV5 tagDataRequest, string token);
        Task<JalvoFenServiceResponse> GetTagDataByContent(string contentId, TagDataRequestV5 tagDataRequest, string token, bool useCache);
        Task<JalvoFenServiceResponse> GetTagDataBySourceEntityId(string entityId, TagDataRequestV5 tagDataRequest, string token, bool useCache);

        Task<IEnumerable<string>> GetUserLocations(IEnumerable<string> tagFQNs, string token);

        Task<string> GetUserSettings(string token);

        Task SaveUserSettings(UserSettings userSettings, string token);

        /// <summary>
        /// Two overloads: the three-argument form also passes a server URL string.
        /// </summary>
        Task<IEnumerable<Tenant>> GetUserTenants(string token, string regionId,string serverUrl);
        Task<IEnumerable<Tenant>> GetUserTenants(string token, string regionId);



        Task<UpgradeDefinition> GetUpgradeDefinition(string token, string platform, string version);

        Task<RegionInformationResponse> RetrieveRegionsInformation();
        Task<DemoAccount> GetDemoAccount();

        /// <summary>
        /// With a single string after the token, as in GetTagMetadata(token, "x"), the call binds
        /// to the alertId overload, because C# prefers a method that applies in normal form over a
        /// params method that needs expansion. Two or more strings, a string array, or the token
        /// alone (an empty array) select this fqn overload.
        /// </summary>
        Task<JalvoFenServiceResponse> GetTagMetadata(string token, params string[] fqn);
        Task<JalvoFenServiceResponse> GetTagMetadata(string token, string alertId);

        Task AcceptTermsAndConditions(string token);

        Task RefuseTermsAndConditions(string token);

        Task<string> GetTermsAndConditions();

        Task SendUserFeedback(string token, string feedback);

        Task<MobileConfiguration> GetMobileConfiguration();
        /// <summary>
        /// Declared void rather than Task, so callers get nothing to await and no completion to
        /// observe.
        /// </summary>
        void LogUserEventAsync(UserEvents userEvent);

        Task<string> GetBanners(string token);
        Task<string> GetCdnUrl(string token);
        Task<string> GetAllAssets(string token);
        Task<string> GetAssetAlertCount(string token,AssetValue assetItem);
        Task<string> GetAssetStatusBoardTags(string token, AssetValue assetItem);
        Task<string> GetAssetAssociatedContent(string token, AssetValue assetItem);
        Task<string> GetAssetEfficiencyDetails(string token, AssetValue assetItem);
        Task<string> GetUserDetails(string token);
        Task<string> GetTagList(string token, string type, string query, string top, string orderby);

        Task<string> AddContent(string token, ContentUpsert contentUpsert);

        Task<string> ImportContent(string token, ImportRequest importRequest);

        Task<string> GetContentV3(string token, string sourceEntityId);

        Task<string> DeleteContentV3(string token, string sourceEntityId);

        Task<string> UpdateContent(string token, ContentUpsert contentUpsert,bool UpdateKeywords);

        Task<string> DeleteContent(string token, DeleteContent deleteContent);

        Task<string> CreateMultiTagAlert(string token, MultiTagAlert multiTagAlert);

        Task<bool> DeleteMutliTagsAlert(string token, string alertName);

        /// <summary>
        /// Takes the enabled state as a raw JObject and yields a boolean; DeleteMutliTagsAlert also
        /// yields a boolean.
        /// </summary>
        Task<bool> UpdateAlertEnabledState(string token,JObject alertEnabledState);

        Task<string> GetAlertsBehaviour(string token, string behaviourId);

        Task<string> GetAlertsCount(string token);

        Task<string> GetAssetList(string token, SearchSuggestQuery suggestQuery);

        Task<string> GetEntityByEntityId(string token, EntityDefinition entityDefinition);

        Task<string> GetTagEntityList(string token, string[] tagsList);

        Task<string> GetContentSearchResults(string token, SearchSuggestQuery suggestQuery);

        Task<string> GetEntitySearchResults(string token, string searchText);

        Task<string> GetAssetsSearchResults(string token, string searchText);

        /// <summary>
        /// The three classic report calls each take the token, a report id and a request object,
        /// and return JalvoFenServiceResponse. The additional-information call takes no request and
        /// returns a string.
        /// </summary>
        Task<JalvoFenServiceResponse> GetReportData(string token, string reportId, ReportDataRequest reportDataRequest);

        Task<JalvoFenServiceResponse> GetQuickViewData(string token, string reportId, QuickViewDataRequest quickViewDataRequest);

        Task<JalvoFenServiceResponse> GetStateTransitions(string token, string reportId, StateTransitionsRequestV3 stateTransitionsRequest);

        Task<string> GetReportAdditionalInformation(string token, string reportId);
    }
}
