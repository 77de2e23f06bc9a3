/*
 * Declares local persistence for cached data passed as strings. Most data kinds come as a pair: a
 * void save method and a retrieve method returning Task<string>. Report, alert, asset and favorite
 * lists are stored as single entries. Tag comments and events are keyed by a tag string, and
 * content tag lists, mixed data and tag alerts are keyed by a content id. ClearAllData takes no
 * key.
 */
using System.Threading.Tasks;

namespace JalvoFen.Interfaces
{
    public interface IFileAccessService
    {
        void ClearAllData();

        void SaveReportList(string reportListJson);

        Task<string> RetrieveReportListFromDisk();

        void SaveMostRecentReportList(string mostRecentReportList);

        Task<string> RetrieveMostRecentReportListFromDisk();

        // assets
        void SaveAssetList(string assetListJson);

        Task<string> RetrieveAssetListFromDisk();

        // most recent assets
        void SaveMostRecentAssetList(string mostRecentAssetList);

        // alert lists
        void SaveAlertList(string alertListJson);

        Task<string> RetrieveAlertListFromDisk();

        void SaveFavoriteReportList(string favoriteReportList);

        Task<string> RetrieveFavoriteReportListFromDisk();

        /// <summary>
        /// The tag string is the key. The matching retrieve method takes the same key under the
        /// parameter name tagForComments, and the events pair works the same way.
        /// </summary>
        void SaveTagCommentsData(string tagFQN, string tagCommentsDataJson);

        Task<string> RetrieveTagCommentsFromDisk(string tagForComments);

        void SaveTagEventsData(string tagFQN, string tagEventsDataJson);

        Task<string> RetrieveTagEventsFromDisk(string tagForEvents);

        /// <summary>
        /// Each content-scoped save takes the content id first, and its retrieve counterpart takes
        /// that id alone.
        /// </summary>
        void SaveContentTagList(string contentId, string contentTagList);
        Task<string> RetrieveContentTagListFromDisk(string contentId);

        void SaveMixedData(string contentId, string mixedDataJson);
        Task<string> RetrieveMixedDataFromDisk(string contentId);

        void SaveContentTagAlerts(string contentId, string contentTagAlertsJson);
        Task<string> RetrieveContentTagAlertsFromDisk(string contentId);
    }
}
