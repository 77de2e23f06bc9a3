using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using GalaSoft.MvvmLight.Messaging;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.Model;

namespace JalvoFen.ViewModel.TALDATRA
{
    /// <summary>
    /// The asset list page: every asset (the user's favourites marked), filtered on the device or
    /// searched on the server; starring keeps an asset in the favourites, opening it in the
    /// recents. The list loads when the view model is made, and again on pull to refresh.
    /// </summary>
    public class AssetSearchViewModel : BaseViewModel
    {
        public readonly IInternetConnectivityService internetConnectivityService;
        private readonly IAnalytics analyticsService;
        private readonly ILocalizationService localizationService;
        private readonly IDataAccessService dataAccessService;
        private readonly IFavoriteReportsService favoriteReportsService;
        private List<AssetValue> allAssets = new List<AssetValue>();
        private ObservableCollection<AssetValue> assets = new ObservableCollection<AssetValue>();
        private bool isloading;
        private bool isRefreshing;
        private bool isAssetsSearching;

        public AssetSearchViewModel(IInternetConnectivityService internetConnectivityService, IAnalytics analyticsService, ILocalizationService localizationService,
            IDataAccessService dataAccessService, IFavoriteReportsService favoriteReportsService)
        {
            this.internetConnectivityService = internetConnectivityService;
            this.analyticsService = analyticsService;
            this.localizationService = localizationService;
            this.dataAccessService = dataAccessService;
            this.favoriteReportsService = favoriteReportsService;
            Isloading = true;
            _ = RefreshAssetsData();
        }

        public string SearchBarHint => localizationService.Localize("SearchBarHint");

        /// <summary>
        /// The text the list shows the results of.
        /// </summary>
        public string CurrentFilter { get; private set; } = string.Empty;

        /// <summary>
        /// The assets shown; null when there are none at all.
        /// </summary>
        public ObservableCollection<AssetValue> Assets
        {
            get => assets;
            set { assets = value; RaisePropertyChangedEvent(nameof(Assets)); }
        }

        public bool Isloading
        {
            get => isloading;
            set { isloading = value; RaisePropertyChangedEvent(nameof(Isloading)); }
        }

        public bool IsRefreshing
        {
            get => isRefreshing;
            set { isRefreshing = value; RaisePropertyChangedEvent(nameof(IsRefreshing)); }
        }

        public bool IsAssetsSearching
        {
            get => isAssetsSearching;
            set { isAssetsSearching = value; RaisePropertyChangedEvent(nameof(IsAssetsSearching)); }
        }

        /// <summary>
        /// Loads every asset (from the cache when offline) and marks the favourites.
        /// </summary>
        public async Task RefreshAssetsData()
        {
            try
            {
                var result = await dataAccessService.GetAllAssets();
                allAssets = await MarkFavorites(result?.Values);
                CurrentFilter = string.Empty;
                Assets = allAssets.Count > 0 ? new ObservableCollection<AssetValue>(allAssets) : null;
            }
            catch (Exception ex)
            {
                analyticsService.TrackException(ex, "AssetSearchViewModel.RefreshAssetsData");
                Assets = null;
            }
            finally
            {
                Isloading = false;
                IsRefreshing = false;
            }
        }

        /// <summary>
        /// Shows the loaded assets whose name holds the text; an empty text shows them all.
        /// </summary>
        public void Filter(string filterText)
        {
            CurrentFilter = filterText ?? string.Empty;
            Assets = new ObservableCollection<AssetValue>(allAssets.Where(a => a.Name != null && a.Name.IndexOf(CurrentFilter, StringComparison.OrdinalIgnoreCase) >= 0));
        }

        /// <summary>
        /// Asks the server for the assets that match the text.
        /// </summary>
        public async Task SearchOnlineAssets(string searchText)
        {
            IsAssetsSearching = true;
            try
            {
                analyticsService.TrackEvent("UseSearchBar", "ScreenName", "Asset List");
                var result = await dataAccessService.GetAssetsSearchResults(searchText);
                CurrentFilter = searchText;
                Assets = new ObservableCollection<AssetValue>(await MarkFavorites(result?.Values));
            }
            catch (Exception ex)
            {
                analyticsService.TrackException(ex, "AssetSearchViewModel.SearchOnlineAssets");
                await DisplayErrorMessage("UnexpectedErrorMessage");
            }
            finally
            {
                IsAssetsSearching = false;
            }
        }

        public async Task AddAssetFavorite(AssetValue asset)
        {
            asset.IsFavorite = true;
            await favoriteReportsService.AddFavorite(new Favorite { Id = asset.Id, Name = asset.Name, Description = asset.Location, Type = FavoriteType.Asset });
            analyticsService.TrackEvent("AddAssetFavorite");
            Messenger.Default.Send(MessengerMessage.AssetFavoritesRefresh);
        }

        public async Task RemoveAssetFavorite(AssetValue asset)
        {
            asset.IsFavorite = false;
            await favoriteReportsService.RemoveFavorite(new Favorite { Id = asset.Id, Name = asset.Name, Description = asset.Location, Type = FavoriteType.Asset });
            analyticsService.TrackEvent("RemoveAssetFavorite");
            Messenger.Default.Send(MessengerMessage.AssetFavoritesRefresh);
        }

        /// <summary>
        /// Puts the opened asset first in the recently used list.
        /// </summary>
        public async Task UpdateRecents(AssetValue asset)
        {
            var mostRecentlyUsedService = IOCManager.Container.Resolve<IMostRecentlyUsedService>();
            await mostRecentlyUsedService.Initialize();
            mostRecentlyUsedService.UpdateMostRecentReportsList(new Recent { Id = asset.Id, Name = asset.Name, Description = asset.Location, Type = FavoriteType.Asset, Asset = asset, IsFavorite = asset.IsFavorite });
            Messenger.Default.Send(MessengerMessage.RefreshRecentItem);
        }

        /// <summary>
        /// Shows the error message that the key names.
        /// </summary>
        public new Task DisplayErrorMessage(string messageKey)
        {
            return base.DisplayErrorMessage(localizationService.Localize(messageKey));
        }

        private async Task<List<AssetValue>> MarkFavorites(IEnumerable<AssetValue> values)
        {
            var list = values?.ToList() ?? new List<AssetValue>();
            var favorites = (await favoriteReportsService.GetFavorites())?.FavoritesItems ?? new List<Favorite>();
            foreach (var asset in list)
            {
                asset.IsFavorite = favorites.Any(f => f.Type == FavoriteType.Asset && f.Id == asset.Id);
            }

            return list;
        }
    }
}
