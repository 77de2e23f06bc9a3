using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using JalvoFen.Interfaces;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using Newtonsoft.Json;

namespace JalvoFen.Services
{
    /// <summary>
    /// The app's data: asks the server (through IJalvoFenService, with the signed-in user's access
    /// token) while the device is online and keeps what it gets in the encrypted file cache
    /// (IFileAccessService); offline, or when the server cannot be reached, the cached copy is
    /// returned as LoadedCachedData, and UnableToLoadData when there is none. A token that the
    /// server rejects gives Unauthorized.
    /// </summary>
    public class DataAccessService : IDataAccessService
    {
        private readonly IJalvoFenService jalvoFenService;
        private readonly IFileAccessService fileAccessService;
        private readonly IInternetConnectivityService internetConnectivityService;
        private readonly ILogOnService logOnService;
        private readonly IAnalytics analyticsService;

        public DataAccessService(IJalvoFenService jalvoFenService, IFileAccessService fileAccessService, IInternetConnectivityService internetConnectivityService, ILogOnService logOnService, IAnalytics analyticsService)
        {
            this.jalvoFenService = jalvoFenService;
            this.fileAccessService = fileAccessService;
            this.internetConnectivityService = internetConnectivityService;
            this.logOnService = logOnService;
            this.analyticsService = analyticsService;
        }

        public async Task<TaskResponse> DownloadAll(CancellationToken cancellationToken = default)
        {
            var taskResponse = new TaskResponse();
            try
            {
                var reports = await RetrieveReportList();
                if (reports.DataAccessState != DataAccessState.LoadedOnlineData)
                {
                    taskResponse.Succeeded = false;
                    taskResponse.ErrorMessage = reports.DataAccessState.ToString();
                    return taskResponse;
                }

                foreach (var report in reports.Data.Reports.Where(r => !string.IsNullOrEmpty(r.SourceEntityId)))
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    await GetTagDataBySourceEntityId(report.SourceEntityId, useCache: false);
                }

                cancellationToken.ThrowIfCancellationRequested();
                await RetrieveAlertList();
                cancellationToken.ThrowIfCancellationRequested();
                await GetAllAssets();
            }
            catch (OperationCanceledException)
            {
                taskResponse.Succeeded = false;
                taskResponse.ErrorMessage = "Cancelled";
            }
            catch (Exception ex)
            {
                analyticsService.TrackException(ex, "DataAccessService.DownloadAll");
                taskResponse.Succeeded = false;
                taskResponse.ErrorMessage = ex.Message;
            }

            return taskResponse;
        }

        public Task<DataAccessResponse<AlertListData>> RetrieveAlertList()
        {
            return Load(async token => await jalvoFenService.GetAlertList(token),
                fileAccessService.SaveAlertList, fileAccessService.RetrieveAlertListFromDisk, JsonConvert.DeserializeObject<AlertListData>);
        }

        public async Task<DataAccessResponse<MultiTagAlerts>> RetrieveMultiTagAlertList()
        {
            return await Load(async token => await jalvoFenService.GetMultiTagAlertList(token),
                json => fileAccessService.SaveContentTagAlerts("MultiTagAlerts", json), () => fileAccessService.RetrieveContentTagAlertsFromDisk("MultiTagAlerts"),
                JsonConvert.DeserializeObject<MultiTagAlerts>);
        }

        /// <summary>
        /// The classic reports and the content list together. With forceCache the cached list is
        /// returned without asking the server.
        /// </summary>
        public async Task<DataAccessResponse<ReportListData>> RetrieveReportList(bool forceCache = false)
        {
            if (forceCache)
            {
                var cached = await FromCache(fileAccessService.RetrieveReportListFromDisk, JsonConvert.DeserializeObject<ReportListData>);
                if (cached.DataAccessState == DataAccessState.LoadedCachedData)
                {
                    return cached;
                }
            }

            return await Load(async token =>
            {
                var reports = JsonConvert.DeserializeObject<ReportListData>(await jalvoFenService.GetReportList(token))?.Reports ?? new List<ReportInfo>();
                var content = JsonConvert.DeserializeObject<ReportListData>(await jalvoFenService.GetContentV3ReportList(token))?.Reports ?? new List<ReportInfo>();
                return JsonConvert.SerializeObject(new ReportListData { Reports = reports.Concat(content).ToList() });
            }, fileAccessService.SaveReportList, fileAccessService.RetrieveReportListFromDisk, JsonConvert.DeserializeObject<ReportListData>);
        }

        public Task<DataAccessResponse<GetContentTagListResponse>> GetTagMetadata(params string[] fqn)
        {
            var key = string.Join("|", fqn);
            return LoadResponse(token => jalvoFenService.GetTagMetadata(token, fqn),
                json => fileAccessService.SaveContentTagList(key, json), () => fileAccessService.RetrieveContentTagListFromDisk(key),
                JsonConvert.DeserializeObject<GetContentTagListResponse>);
        }

        public Task<DataAccessResponse<GetTagMetadataResponse>> GetTagMetadata(string alertId)
        {
            return LoadResponse(token => jalvoFenService.GetTagMetadata(token, alertId),
                json => fileAccessService.SaveContentTagAlerts(alertId, json), () => fileAccessService.RetrieveContentTagAlertsFromDisk(alertId),
                JsonConvert.DeserializeObject<GetTagMetadataResponse>);
        }

        /// <summary>
        /// The comments are cached per tag, so a tag's comments can be shown offline in any content.
        /// </summary>
        public async Task<DataAccessResponse<ChartCommentsResponse>> RetrieveChartComments(IEnumerable<string> tagList, DateTime startTime, DateTime endTime)
        {
            var tags = tagList.ToList();
            return await LoadResponse(token => jalvoFenService.GetChartComments(token, tags, startTime, endTime),
                json =>
                {
                    foreach (var tagComments in JsonConvert.DeserializeObject<ChartCommentsResponse>(json).TagComments ?? new List<TagComments>())
                    {
                        fileAccessService.SaveTagCommentsData(tagComments.FQN, JsonConvert.SerializeObject(tagComments));
                    }
                },
                async () =>
                {
                    var response = new ChartCommentsResponse { TagComments = new List<TagComments>() };
                    foreach (var tag in tags)
                    {
                        var json = await fileAccessService.RetrieveTagCommentsFromDisk(tag);
                        if (!string.IsNullOrWhiteSpace(json))
                        {
                            response.TagComments.Add(JsonConvert.DeserializeObject<TagComments>(json));
                        }
                    }

                    return response.TagComments.Any() ? JsonConvert.SerializeObject(response) : null;
                },
                JsonConvert.DeserializeObject<ChartCommentsResponse>);
        }

        public async Task<DataAccessResponse<ChartEventsResponse>> RetrieveChartEvents(IEnumerable<string> tagList, DateTime startTime, DateTime endTime)
        {
            var tags = tagList.ToList();
            return await LoadResponse(token => jalvoFenService.GetChartEvents(token, tags, startTime, endTime),
                json =>
                {
                    foreach (var tagEvents in JsonConvert.DeserializeObject<ChartEventsResponse>(json).TagEvents ?? new List<TagEvents>())
                    {
                        fileAccessService.SaveTagEventsData(tagEvents.FQN, JsonConvert.SerializeObject(tagEvents));
                    }
                },
                async () =>
                {
                    var response = new ChartEventsResponse { TagEvents = new List<TagEvents>(), MaxNumberOfEventsPerTag = int.MaxValue };
                    foreach (var tag in tags)
                    {
                        var json = await fileAccessService.RetrieveTagEventsFromDisk(tag);
                        if (!string.IsNullOrWhiteSpace(json))
                        {
                            response.TagEvents.Add(JsonConvert.DeserializeObject<TagEvents>(json));
                        }
                    }

                    return response.TagEvents.Any() ? JsonConvert.SerializeObject(response) : null;
                },
                JsonConvert.DeserializeObject<ChartEventsResponse>);
        }

        public Task<DataAccessResponse<GetTagResponse>> GetTagData(IEnumerable<TALDATRATag> tags, DateTime startTime, DateTime endTime)
        {
            var request = CreateTagDataRequest(startTime, endTime);
            foreach (var tag in tags)
            {
                if (tag.IsExpression == true)
                {
                    continue;
                }

                request.TagInfos.Add(new TagDataRequestV5TagDetails
                {
                    Fqn = tag.Fqn,
                    TagType = tag.TagType,
                    InterpolationType = (tag as TALDATRAAnalogTag)?.InterpolationType ?? InterpolationType.Discrete
                });
            }

            var key = string.Join("|", request.TagInfos.Select(t => t.Fqn)) + request.Start + request.End;
            return LoadResponse(token => jalvoFenService.GetTagData(request, token),
                json => fileAccessService.SaveMixedData(key, json), () => fileAccessService.RetrieveMixedDataFromDisk(key),
                JsonConvert.DeserializeObject<GetTagResponse>);
        }

        /// <summary>
        /// The content's own time frame applies when no times are given; the last data of the
        /// content is what the cache keeps.
        /// </summary>
        public Task<DataAccessResponse<GetTagResponse>> GetTagDataByContent(string contentId, DateTime? startTime = null, DateTime? endTime = null, bool useCache = true)
        {
            var request = CreateTagDataRequest(startTime, endTime);
            return LoadResponse(token => jalvoFenService.GetTagDataByContent(contentId, request, token, useCache),
                json => fileAccessService.SaveMixedData(contentId, json), () => fileAccessService.RetrieveMixedDataFromDisk(contentId),
                JsonConvert.DeserializeObject<GetTagResponse>);
        }

        public Task<DataAccessResponse<GetTagResponse>> GetTagDataBySourceEntityId(string entityId, DateTime? startTime = null, DateTime? endTime = null, bool useCache = true)
        {
            var request = CreateTagDataRequest(startTime, endTime);
            return LoadResponse(token => jalvoFenService.GetTagDataBySourceEntityId(entityId, request, token, useCache),
                json => fileAccessService.SaveMixedData(entityId, json), () => fileAccessService.RetrieveMixedDataFromDisk(entityId),
                JsonConvert.DeserializeObject<GetTagResponse>);
        }

        public Task<string> GetTermsAndConditions()
        {
            return jalvoFenService.GetTermsAndConditions();
        }

        public async Task<bool> AcceptTermsAndConditions(string token)
        {
            try
            {
                await jalvoFenService.AcceptTermsAndConditions(token);
                return true;
            }
            catch (Exception ex)
            {
                analyticsService.TrackException(ex, "DataAccessService.AcceptTermsAndConditions");
                return false;
            }
        }

        public async Task<bool> RefuseTermsAndConditions(string token)
        {
            try
            {
                await jalvoFenService.RefuseTermsAndConditions(token);
                return true;
            }
            catch (Exception ex)
            {
                analyticsService.TrackException(ex, "DataAccessService.RefuseTermsAndConditions");
                return false;
            }
        }

        public async Task<Banners> RetrieveBanners()
        {
            return JsonConvert.DeserializeObject<Banners>(await jalvoFenService.GetBanners(await Token()));
        }

        public async Task<string> RetrieveCdnUrl()
        {
            return await jalvoFenService.GetCdnUrl(await Token());
        }

        /// <summary>
        /// The asset list is kept in the cache, and read from it while offline.
        /// </summary>
        public async Task<Assets> GetAllAssets()
        {
            var response = await Load(async token => await jalvoFenService.GetAllAssets(token),
                fileAccessService.SaveAssetList, fileAccessService.RetrieveAssetListFromDisk, JsonConvert.DeserializeObject<Assets>);
            return response.Data;
        }

        public async Task<Assets> GetAssetsSearchResults(string searchInput)
        {
            return JsonConvert.DeserializeObject<Assets>(await jalvoFenService.GetAssetsSearchResults(await Token(), searchInput));
        }

        public async Task<AssetAlertCountResponse> GetAssetAlertCount(AssetValue assetItem)
        {
            return JsonConvert.DeserializeObject<AssetAlertCountResponse>(await jalvoFenService.GetAssetAlertCount(await Token(), assetItem));
        }

        public async Task<AssetTagListResponse> GetAssetStatusBoardTags(AssetValue assetItem)
        {
            return JsonConvert.DeserializeObject<AssetTagListResponse>(await jalvoFenService.GetAssetStatusBoardTags(await Token(), assetItem));
        }

        public async Task<AssetAssociatedContent> GetAssetAssociatedContent(AssetValue assetItem)
        {
            return JsonConvert.DeserializeObject<AssetAssociatedContent>(await jalvoFenService.GetAssetAssociatedContent(await Token(), assetItem));
        }

        public async Task<AssetEfficiency> GetAssetEfficiencyDetails(AssetValue assetItem)
        {
            return JsonConvert.DeserializeObject<AssetEfficiency>(await jalvoFenService.GetAssetEfficiencyDetails(await Token(), assetItem));
        }

        public async Task<SessionDetails> GetUserDetails()
        {
            return JsonConvert.DeserializeObject<SessionDetails>(await jalvoFenService.GetUserDetails(await Token()));
        }

        public async Task<TagSuggestList> GetTagListResult(string type = "Tag", string query = "", string top = "32", string orderby = "SearchRanking%20desc")
        {
            return JsonConvert.DeserializeObject<TagSuggestList>(await jalvoFenService.GetTagList(await Token(), type, query, top, orderby));
        }

        public async Task<string> ImportContentDetails(ImportRequest contentUpsert)
        {
            return await jalvoFenService.ImportContent(await Token(), contentUpsert);
        }

        public async Task<string> AddContentDetails(ContentUpsert contentUpsert)
        {
            return await jalvoFenService.AddContent(await Token(), contentUpsert);
        }

        public async Task<string> UpdateContentDetails(ContentUpsert contentUpsert, bool UpdateKeywords)
        {
            return await jalvoFenService.UpdateContent(await Token(), contentUpsert, UpdateKeywords);
        }

        public async Task<string> DeleteContentDetails(DeleteContent deleteContent)
        {
            return await jalvoFenService.DeleteContent(await Token(), deleteContent);
        }

        public async Task<MultiTagAlert> GetAlertBehaviour(string behaviourId)
        {
            return JsonConvert.DeserializeObject<MultiTagAlert>(await jalvoFenService.GetAlertsBehaviour(await Token(), behaviourId));
        }

        public async Task<AssetAlertCountResponse> GetAlertCount()
        {
            return JsonConvert.DeserializeObject<AssetAlertCountResponse>(await jalvoFenService.GetAlertsCount(await Token()));
        }

        public async Task<AssetList> GetSearchSuggestResult(SearchSuggestQuery query)
        {
            return JsonConvert.DeserializeObject<AssetList>(await jalvoFenService.GetAssetList(await Token(), query));
        }

        public async Task<EntityResponse> GetEntityByEntityId(EntityDefinition entityDefinition)
        {
            return JsonConvert.DeserializeObject<EntityResponse>(await jalvoFenService.GetEntityByEntityId(await Token(), entityDefinition));
        }

        public async Task<EntityResponse> GetTagEntityList(string[] tagsList)
        {
            return JsonConvert.DeserializeObject<EntityResponse>(await jalvoFenService.GetTagEntityList(await Token(), tagsList));
        }

        public async Task<ContentV3EntityResponse> GetContentV3(string sourceEntityId)
        {
            return JsonConvert.DeserializeObject<ContentV3EntityResponse>(await jalvoFenService.GetContentV3(await Token(), sourceEntityId));
        }

        public async Task<string> DeleteContentV3(string sourceEntityId)
        {
            return await jalvoFenService.DeleteContentV3(await Token(), sourceEntityId);
        }

        public Task<DataAccessResponse<ReportListData>> GetContentSearchResults(SearchSuggestQuery query)
        {
            return Load(async token => await jalvoFenService.GetContentSearchResults(token, query), null, null, JsonConvert.DeserializeObject<ReportListData>);
        }

        public Task<DataAccessResponse<ReportListData>> GetEntitySearchResults(string searchText)
        {
            return Load(async token => await jalvoFenService.GetEntitySearchResults(token, searchText), null, null, JsonConvert.DeserializeObject<ReportListData>);
        }

        /// <summary>
        /// The classic report's data is cached per report and time frame (or range).
        /// </summary>
        public Task<DataAccessResponse<GenericReportData>> GetReportData(string reportId, TimeframeType timeframeType)
        {
            var key = reportId + timeframeType;
            return LoadResponse(token => jalvoFenService.GetReportData(token, reportId, new ReportDataRequest { TimeFilter = timeframeType }),
                json => fileAccessService.SaveMixedData(key, json), () => fileAccessService.RetrieveMixedDataFromDisk(key),
                JsonConvert.DeserializeObject<GenericReportData>);
        }

        public Task<DataAccessResponse<GenericReportData>> GetCustomReportData(string reportId, DateTime startTime, DateTime endTime)
        {
            var request = new ReportDataRequest { TimeFilter = TimeframeType.Custom, Start = startTime.ToUniversalTime().ToString("o"), End = endTime.ToUniversalTime().ToString("o") };
            var key = reportId + request.Start + request.End;
            return LoadResponse(token => jalvoFenService.GetReportData(token, reportId, request),
                json => fileAccessService.SaveMixedData(key, json), () => fileAccessService.RetrieveMixedDataFromDisk(key),
                JsonConvert.DeserializeObject<GenericReportData>);
        }

        public Task<DataAccessResponse<TagReportData>> GetQuickViewData(string reportId, TimeframeType timeframeType)
        {
            var key = "QuickView" + reportId + timeframeType;
            return LoadResponse(token => jalvoFenService.GetQuickViewData(token, reportId, new QuickViewDataRequest { TimeFilter = timeframeType }),
                json => fileAccessService.SaveMixedData(key, json), () => fileAccessService.RetrieveMixedDataFromDisk(key),
                JsonConvert.DeserializeObject<TagReportData>);
        }

        public Task<DataAccessResponse<StateTransitionsData>> GetStateTransitions(string reportId, IEnumerable<string> tagList, TimeframeType timeframeType)
        {
            var request = new StateTransitionsRequestV3 { TimeFilter = timeframeType, TagFQNs = tagList.ToList() };
            return LoadResponse(token => jalvoFenService.GetStateTransitions(token, reportId, request), null, null, JsonConvert.DeserializeObject<StateTransitionsData>);
        }

        public Task<DataAccessResponse<StateTransitionsData>> GetCustomStateTransitions(string reportId, IEnumerable<string> tagList, DateTime startTime, DateTime endTime)
        {
            var request = new StateTransitionsRequestV3 { TimeFilter = TimeframeType.Custom, Start = startTime.ToUniversalTime().ToString("o"), End = endTime.ToUniversalTime().ToString("o"), TagFQNs = tagList.ToList() };
            return LoadResponse(token => jalvoFenService.GetStateTransitions(token, reportId, request), null, null, JsonConvert.DeserializeObject<StateTransitionsData>);
        }

        public async Task<ReportAdditionalInformationData> RetrieveReportAdditionalInformation(string reportId)
        {
            var response = await Load(async token => await jalvoFenService.GetReportAdditionalInformation(token, reportId), null, null, JsonConvert.DeserializeObject<ReportAdditionalInformationData>);
            return response.Data;
        }

        private Task<string> Token()
        {
            return logOnService.RetrieveAccessToken();
        }

        private static TagDataRequestV5 CreateTagDataRequest(DateTime? startTime, DateTime? endTime)
        {
            return new TagDataRequestV5
            {
                Start = startTime?.ToUniversalTime().ToString("o"),
                End = endTime?.ToUniversalTime().ToString("o")
            };
        }

        /// <summary>
        /// A call whose rejected token the server answers with 401/403 (JalvoFenServiceResponse).
        /// </summary>
        private Task<DataAccessResponse<T>> LoadResponse<T>(Func<string, Task<JalvoFenServiceResponse>> call, Action<string> save, Func<Task<string>> retrieve, Func<string, T> parse)
        {
            return Load(async token =>
            {
                var response = await call(token);
                return response.Authorized ? response.Data : null;
            }, save, retrieve, parse);
        }

        /// <summary>
        /// Online: the server's answer, saved to the cache (LoadedOnlineData), or Unauthorized
        /// when the call gives no data. Offline or on an error: the cached answer.
        /// </summary>
        private async Task<DataAccessResponse<T>> Load<T>(Func<string, Task<string>> call, Action<string> save, Func<Task<string>> retrieve, Func<string, T> parse)
        {
            if (await internetConnectivityService.IsConnected())
            {
                try
                {
                    var json = await call(await Token());
                    if (json == null)
                    {
                        return new DataAccessResponse<T>(default(T), DataAccessState.Unauthorized);
                    }

                    var data = parse(json);
                    save?.Invoke(json);
                    return new DataAccessResponse<T>(data, DataAccessState.LoadedOnlineData);
                }
                catch (Exception ex)
                {
                    analyticsService.TrackException(ex, "DataAccessService: the server could not be reached, the cached data is used.");
                }
            }

            return retrieve == null ? new DataAccessResponse<T>(default(T), DataAccessState.UnableToLoadData) : await FromCache(retrieve, parse);
        }

        private async Task<DataAccessResponse<T>> FromCache<T>(Func<Task<string>> retrieve, Func<string, T> parse)
        {
            try
            {
                var json = await retrieve();
                if (!string.IsNullOrWhiteSpace(json))
                {
                    return new DataAccessResponse<T>(parse(json), DataAccessState.LoadedCachedData);
                }
            }
            catch (Exception ex)
            {
                analyticsService.TrackException(ex, "DataAccessService: the cached data could not be read.");
            }

            return new DataAccessResponse<T>(default(T), DataAccessState.UnableToLoadData);
        }
    }
}
