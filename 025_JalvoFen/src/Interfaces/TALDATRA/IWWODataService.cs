using System;
using System.Threading.Tasks;
using JalvoFen.Model;

namespace JalvoFen.Interfaces.TALDATRA
{
    /// <summary>
    /// Loads the tags and tag data of the open content and keeps them in CurrentContentDetails.
    /// </summary>
    public interface IWWODataService
    {
        TALDATRAContentDetails CurrentContentDetails { get; set; }

        IWWOSelectionService TALDATRASelectionService { get; set; }

        bool IsRefreshing { get; }

        Task RefreshContent(bool useCache);

        Task UpdateTimeFrame(TimeframeType timeFrame);

        Task UpdateTimeFrame(DateTime startTime, DateTime endTime);

        Task RefreshChartComments();

        Task RefreshAssetsTagData(AssetTagListResponse mainList);
    }
}
