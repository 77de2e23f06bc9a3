/*
 * Keeps an in-memory list of up to 30 recently opened items, newest first, persisted as JSON
 * through IFileAccessService. Initialize loads the saved list, and each
 * UpdateMostRecentReportsList call rewrites the whole file.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using JalvoFen.Interfaces;
using JalvoFen.Model;

namespace JalvoFen.Services
{
    public class MostRecentlyUsedService : IMostRecentlyUsedService
    {
        private const int NumberOfMostRecentReports = 30;
        private readonly IFileAccessService fileAccessService;
        private Recents mostRecentReportsList;
        private IAnalytics analyticsService;

        public MostRecentlyUsedService(IFileAccessService fileAccessService, IAnalytics analyticsService)
        {
            this.fileAccessService = fileAccessService;
            this.analyticsService = analyticsService;
            this.mostRecentReportsList = new Recents();
        }

        public Recents MostRecentReportsList
        {
            get { return this.mostRecentReportsList; }
        }

        /// <summary>
        /// Resetting first means a missing file or a failed load leaves an empty list rather than
        /// the previous one. Because the object is replaced, a Recents reference taken from
        /// MostRecentReportsList before this call does not see later updates.
        /// </summary>
        public async Task Initialize()
        {
            this.mostRecentReportsList = new Recents();

            try
            {
                var mostRecentSavedItems = await this.fileAccessService.RetrieveMostRecentReportListFromDisk();
                if (!string.IsNullOrWhiteSpace(mostRecentSavedItems))
                {
                    this.mostRecentReportsList = JsonConvert.DeserializeObject<Recents>(mostRecentSavedItems);
                }
            }
            catch (Exception ex)
            {
                this.analyticsService.TrackException(ex, "MostRecentlyUsedService.Initialize");
            }
        }

        public void UpdateMostRecentReportsList(Recent mostRecentReport)
        {
            // Ids compare case-insensitively, so "R1" and "r1" are one entry: the old entry is
            // removed and the new object goes to the front.
            var reportInList = this.mostRecentReportsList.RecentItems.Find(x => x.Id.ToLowerInvariant() == mostRecentReport.Id.ToLowerInvariant());
            if (reportInList != null)
            {
                this.mostRecentReportsList.RecentItems.RemoveAt(this.mostRecentReportsList.RecentItems.IndexOf(reportInList));
            }

            this.mostRecentReportsList.RecentItems.Insert(0, mostRecentReport);
            // At most one item can exceed the cap per call: with 30 stored and a new id inserted,
            // the count is 31 and the oldest, last item is dropped.
            if (this.mostRecentReportsList.RecentItems.Count > NumberOfMostRecentReports)
            {
                this.mostRecentReportsList.RecentItems.RemoveAt(this.mostRecentReportsList.RecentItems.Count - 1);
            }

            this.SaveMostRecentReportList(this.mostRecentReportsList);
        }

        private void SaveMostRecentReportList(Recents recentReportsList)
        {
            var userRecentsJsonData = JsonConvert.SerializeObject(recentReportsList);
            this.fileAccessService.SaveMostRecentReportList(userRecentsJsonData);
        }
    }
}
