using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using JalvoFen.Services;

namespace JalvoFen.Interfaces
{
    /// <summary>
    /// Data access for the app; each call returns server data, and some calls can fall back to the
    /// offline cache.
    /// </summary>
    public interface IDataAccessService
    {
        /// <summary>
        /// Fills the offline cache in one pass; cancelling the token stops the download partway.
        /// </summary>
        Task<TaskResponse> DownloadAll(CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieve a list of alerts.
        /// </summary>
        Task<DataAccessResponse<AlertListData>> RetrieveAlertList();

        /// <summary>
        /// Retrieve a list of multitag alerts.
        /// </summary>
        Task<DataAccessResponse<MultiTagAlerts>> RetrieveMultiTagAlertList();

        /// <summary>
        /// Retrieve a list of reports.
        /// </summary>
        Task<DataAccessResponse<ReportListData>> RetrieveReportList(bool forceCache = false);

        /// <summary>
        /// Takes one or more tag names and looks up the metadata of the content tags.
        /// </summary>
        Task<DataAccessResponse<GetContentTagListResponse>> GetTagMetadata(params string[] fqn);

        /// <summary>
        /// The single-string overload looks up the tag behind an alert id, not a tag name.
        /// </summary>
        Task<DataAccessResponse<GetTagMetadataResponse>> GetTagMetadata(string alertId);

        /// <summary>
        /// Retrieve a list of comments for specified tags, start and end time.
        /// </summary>
        Task<DataAccessResponse<ChartCommentsResponse>> RetrieveChartComments(IEnumerable<string> tagList, DateTime startTime,
            DateTime endTime);

        /// <summary>
        /// Like RetrieveChartComments, it covers the given tags between the start and end times.
        /// </summary>
        Task<DataAccessResponse<ChartEventsResponse>> RetrieveChartEvents(IEnumerable<string> tagList, DateTime startTime,
            DateTime endTime);

        /// <summary>
        /// Retrive the tag data
        /// </summary>
        Task<DataAccessResponse<GetTagResponse>> GetTagData(IEnumerable<TALDATRATag> tags, DateTime startTime, DateTime endTime);

        /// <summary>
        /// Leaving the times null lets the content's own range apply; useCache decides whether a
        /// cached result may be used.
        /// </summary>
        Task<DataAccessResponse<GetTagResponse>> GetTagDataByContent(string contentId, DateTime? startTime = null, DateTime? endTime = null, bool useCache = true);

        /// <summary>
        /// Same as GetTagDataByContent, but the lookup is keyed by a source entity id.
        /// </summary>
        Task<DataAccessResponse<GetTagResponse>> GetTagDataBySourceEntityId(string entityId, DateTime? startTime = null, DateTime? endTime = null, bool useCache = true);

        Task<string> GetTermsAndConditions();
        /// <summary>
        /// The bool results of accept and refuse tell whether the server recorded the choice.
        /// </summary>
        Task<bool> AcceptTermsAndConditions(string token);
        Task<bool> RefuseTermsAndConditions(string token);

        Task<Banners> RetrieveBanners();

        Task<string> RetrieveCdnUrl();

        Task<Assets> GetAllAssets();

        Task<Assets> GetAssetsSearchResults(string searchInput);

        Task<AssetAlertCountResponse> GetAssetAlertCount(AssetValue assetItem);

        Task<AssetTagListResponse> GetAssetStatusBoardTags(AssetValue assetItem);

        Task<AssetAssociatedContent> GetAssetAssociatedContent(AssetValue assetItem);

        Task<AssetEfficiency> GetAssetEfficiencyDetails(AssetValue assetItem);

        Task<SessionDetails> GetUserDetails();

        /// <summary>
        /// The defaults ask for 32 tags ranked by search score; orderby is already URL-encoded, so
        /// it must not be encoded again.
        /// </summary>
        Task<TagSuggestList> GetTagListResult(string type = "Tag", string query = "",
            string top = "32", string orderby = "SearchRanking%20desc");

        Task<string> ImportContentDetails(ImportRequest contentUpsert);

        Task<string> AddContentDetails(ContentUpsert contentUpsert);

        /// <summary>
        /// UpdateKeywords decides whether the content keywords are sent along with the update.
        /// </summary>
        Task<string> UpdateContentDetails(ContentUpsert contentUpsert,bool UpdateKeywords);

        Task<string> DeleteContentDetails(DeleteContent deleteContent);

        Task<MultiTagAlert> GetAlertBehaviour(string behaviourId);

        Task<AssetAlertCountResponse> GetAlertCount();

        Task<AssetList> GetSearchSuggestResult(SearchSuggestQuery query);

        Task<EntityResponse> GetEntityByEntityId(EntityDefinition entityDefinition);

        Task<EntityResponse> GetTagEntityList(string[] tagsList);

        Task<ContentV3EntityResponse> GetContentV3(string sourceEntityId);

        Task<string> DeleteContentV3(string sourceEntityId);

        Task<DataAccessResponse<ReportListData>> GetContentSearchResults(SearchSuggestQuery query);

        Task<DataAccessResponse<ReportListData>> GetEntitySearchResults(string searchText);

        /// <summary>
        /// A classic report's rows and columns for a time frame (None: the report's own).
        /// </summary>
        Task<DataAccessResponse<GenericReportData>> GetReportData(string reportId, TimeframeType timeframeType);

        Task<DataAccessResponse<GenericReportData>> GetCustomReportData(string reportId, DateTime startTime, DateTime endTime);

        /// <summary>
        /// The tags of a classic report, with their last values, alert settings and alerts.
        /// </summary>
        Task<DataAccessResponse<TagReportData>> GetQuickViewData(string reportId, TimeframeType timeframeType);

        /// <summary>
        /// The state transitions of the given tags of a classic report; they are not cached.
        /// </summary>
        Task<DataAccessResponse<StateTransitionsData>> GetStateTransitions(string reportId, IEnumerable<string> tagList, TimeframeType timeframeType);

        Task<DataAccessResponse<StateTransitionsData>> GetCustomStateTransitions(string reportId, IEnumerable<string> tagList, DateTime startTime, DateTime endTime);

        /// <summary>
        /// The report's information text and its rows' and columns'; null when it can't be had.
        /// </summary>
        Task<ReportAdditionalInformationData> RetrieveReportAdditionalInformation(string reportId);
    }
}
