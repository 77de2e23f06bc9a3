using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using JalvoFen.Interfaces;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using JalvoFen.Services;

namespace JalvoFen.ViewModel
{
    /// <summary>
    /// The content list with its favourites and most recently used entries: refresh, filter,
    /// open, star and delete.
    /// </summary>
    public class ReportListViewModel : BaseViewModel
    {
        private readonly IDataAccessService dataAccessService;
        private readonly IContentService contentService;
        private readonly IFavoriteReportsService favoriteReportsService;
        private readonly IMostRecentlyUsedService mostRecentlyUsedService;
        private readonly ILocalizationService localizationService;
        private readonly IAnalytics analyticsService;
        private readonly ILauncherShortcutManager launcherShortcutManager;
        private bool isRefreshing;
        private string currentFilter = string.Empty;
        private System.Collections.Generic.List<string> searchResults;

        public ReportListViewModel(IDataAccessService dataAccessService, IContentService contentService, IFavoriteReportsService favoriteReportsService,
            IMostRecentlyUsedService mostRecentlyUsedService, ILocalizationService localizationService, IAnalytics analyticsService, ILauncherShortcutManager launcherShortcutManager)
        {
            this.launcherShortcutManager = launcherShortcutManager;
            this.dataAccessService = dataAccessService;
            this.contentService = contentService;
            this.favoriteReportsService = favoriteReportsService;
            this.mostRecentlyUsedService = mostRecentlyUsedService;
            this.localizationService = localizationService;
            this.analyticsService = analyticsService;
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<MessengerMessage>(this, message =>
            {
                if (message == MessengerMessage.ContentDelete) Xamarin.Forms.Device.BeginInvokeOnMainThread(async () => await Refresh());
            });
        }

        public ObservableCollection<ReportViewModel> Reports { get; } = new ObservableCollection<ReportViewModel>();

        public ObservableCollection<ReportViewModel> FilteredReports { get; } = new ObservableCollection<ReportViewModel>();

        public ObservableCollection<ReportViewModel> FilteredFavoriteList { get; } = new ObservableCollection<ReportViewModel>();

        public ObservableCollection<Recent> MostRecentReports { get; } = new ObservableCollection<Recent>();

        public DataAccessState DataAccessState { get; private set; }

        public bool ShowContentEmptyListMessage => !FilteredReports.Any();

        public bool ShowRecentEmptyListMessage => !MostRecentReports.Any();

        public bool IsRefreshing
        {
            get => isRefreshing;
            set
            {
                isRefreshing = value;
                RaisePropertyChangedEvent(nameof(IsRefreshing));
            }
        }

        /// <summary>
        /// Loads the content list (from the cache when offline), the favourites and the recent
        /// entries.
        /// </summary>
        public async Task Refresh()
        {
            IsRefreshing = true;
            try
            {
                var response = await dataAccessService.RetrieveReportList();
                DataAccessState = response.DataAccessState;
                Reports.Clear();
                if (response.Data?.Reports != null)
                {
                    foreach (var report in response.Data.Reports)
                    {
                        Reports.Add(new ReportViewModel(report));
                    }
                }

                await mostRecentlyUsedService.Initialize();
                await UpdateFavorites();
                if (response.DataAccessState == DataAccessState.UnableToLoadData)
                {
                    await DisplayErrorMessage(localizationService.Localize("NoConnectivityReportCacheUnavailable"));
                }
            }
            catch (Exception ex)
            {
                analyticsService.TrackException(ex, "ReportListViewModel.Refresh");
                await DisplayErrorMessage(localizationService.Localize("UnexpectedErrorMessage"));
            }
            finally
            {
                IsRefreshing = false;
            }
        }

        /// <summary>
        /// Keeps the entries that the server's content search finds for the text (offline: whose
        /// name holds it, ignoring case); an empty text keeps all.
        /// </summary>
        public async Task Filter(string filter)
        {
            var text = currentFilter = filter ?? string.Empty;
            var found = text.Length == 0 ? null : await dataAccessService.GetContentSearchResults(new SearchSuggestQuery { Query = text, Top = 32 });
            if (text == currentFilter)
            {
                searchResults = found?.Data?.Reports?.Select(r => r.ReportId).ToList();
                ApplyFilter();
            }
        }

        /// <summary>
        /// Marks the favourites in the list and rebuilds the favourite and recent lists.
        /// </summary>
        public async Task UpdateFavorites()
        {
            var favorites = await favoriteReportsService.GetFavorites();
            var favoriteIds = favorites.FavoritesItems.Select(f => f.Id).ToList();
            foreach (var report in Reports)
            {
                report.IsFavorite = favoriteIds.Contains(report.ReportInfoModel.ReportId);
            }

            MostRecentReports.Clear();
            foreach (var recent in mostRecentlyUsedService.MostRecentReportsList.RecentItems)
            {
                recent.IsFavorite = favoriteIds.Contains(recent.Id);
                MostRecentReports.Add(recent);
            }

            ApplyFilter();
            RaisePropertyChangedEvent(nameof(MostRecentReports));
            RaisePropertyChangedEvent(nameof(ShowRecentEmptyListMessage));
        }

        public async Task ToggleFavorite(ReportViewModel reportViewModel)
        {
            var favorite = new Favorite
            {
                Id = reportViewModel.ReportInfoModel.ReportId,
                Name = reportViewModel.Name1,
                Description = reportViewModel.Name2,
                Type = FavoriteType.Report
            };
            if (reportViewModel.IsFavorite)
            {
                analyticsService.TrackEvent("RemoveFavorite");
                await favoriteReportsService.RemoveFavorite(favorite);
            }
            else
            {
                analyticsService.TrackEvent("AddFavorite");
                await favoriteReportsService.AddFavorite(favorite);
            }

            await UpdateFavorites();
        }

        /// <summary>
        /// Opens the content and puts it first in the recent list, whose first entries are the
        /// launcher's shortcuts.
        /// </summary>
        public async Task OnReportSelected(ReportViewModel reportViewModel)
        {
            if (!reportViewModel.IsSupported)
            {
                await DisplayErrorMessage(localizationService.Localize("ContentNotSupported"));
                return;
            }

            mostRecentlyUsedService.UpdateMostRecentReportsList(new Recent(reportViewModel) { Type = FavoriteType.Report });
            launcherShortcutManager.UpdateShorcuts(mostRecentlyUsedService.MostRecentReportsList.RecentItems);
            var report = reportViewModel.ReportInfoModel;
            await contentService.OpenContent(report.ReportId, report.Type, report.Name1);
            await UpdateFavorites();
        }

        /// <summary>
        /// Deletes the content on the server and takes it out of the list.
        /// </summary>
        public async Task OnReportDelete(ReportViewModel reportViewModel)
        {
            try
            {
                var report = reportViewModel.ReportInfoModel;
                await dataAccessService.DeleteContentV3(report.SourceEntityId ?? report.ReportId);
                if (reportViewModel.IsFavorite)
                {
                    await favoriteReportsService.RemoveFavorite(new Favorite { Id = report.ReportId, Name = report.Name1, Description = report.Name2, Type = FavoriteType.Report });
                }

                Reports.Remove(reportViewModel);
                await UpdateFavorites();
            }
            catch (Exception ex)
            {
                analyticsService.TrackException(ex, "ReportListViewModel.OnReportDelete");
                await DisplayErrorMessage(localizationService.Localize("UnexpectedErrorMessage"));
            }
        }

        private void ApplyFilter()
        {
            FilteredReports.Clear();
            FilteredFavoriteList.Clear();
            foreach (var report in Reports.Where(r => searchResults?.Contains(r.ReportInfoModel.ReportId) ?? (r.Name ?? string.Empty).IndexOf(currentFilter, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                FilteredReports.Add(report);
                if (report.IsFavorite)
                {
                    FilteredFavoriteList.Add(report);
                }
            }

            RaisePropertyChangedEvent(nameof(FilteredReports));
            RaisePropertyChangedEvent(nameof(FilteredFavoriteList));
            RaisePropertyChangedEvent(nameof(ShowContentEmptyListMessage));
        }
    }
}
