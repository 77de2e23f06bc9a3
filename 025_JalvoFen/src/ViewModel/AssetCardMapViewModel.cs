/*
 * Builds the JSON payload that a map view reads for one asset, and forwards the map's tag
 * selection, location updates and access-token refresh. GetMapDataJson puts localized labels, the
 * user's position, a date range and a tag list into an AssetMapData object. Several of those
 * fields are already JSON strings, so the outer serialization nests them as escaped text. The user
 * position starts at a fixed default coordinate and changes only after UpdateUserGeoLocationAsync
 * runs, so call order decides which position the payload carries. AssetDetailsViewModel must be
 * set before GetMapDataJson for any pins to appear.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Views;
using Newtonsoft.Json;
using JalvoFen.Interfaces;
using JalvoFen.Interfaces.TALDATRA;
using JalvoFen.Model;
using JalvoFen.ViewModel.TALDATRA;
using Xamarin.Essentials;

namespace JalvoFen.ViewModel
{
    public class AssetCardMapViewModel : BaseViewModel
    {
        #region Fields

        private readonly IJalvoFenService jalvoFenService;
        private readonly ILogOnService logOnService;
        private readonly IInternetConnectivityService internetConnectivityService;
        private bool isRefreshing;
        private readonly ILocalizationService localizationService;
        private readonly IAnalytics analyticsService;
        private readonly IContentService contentService;
        private readonly IDialogService dialogService;
        private readonly IAssetSelectionService assetSelectionService;
        private readonly ICurrentlySelectedService currentlySelectedService;
        /// <summary>
        /// A new source is created on each GetCurrentPosition call. The finalizer cancels the most
        /// recent one if it has not already been cancelled.
        /// </summary>
        private CancellationTokenSource cts;
        private string displayMessage;
        private bool offlineData;
        private Location userGeoPosition;
        private bool userGeoPositionAvailable;

        #endregion Fields
        protected IWWODataService TALDATRADataService { get; private set; }

        public Collection<TALDATRATagViewModel> Tags { get; set; } = new Collection<TALDATRATagViewModel>();
        /// <summary>
        /// Evaluated on each access, so it reflects Tags at enumeration time. Tags whose
        /// GeoLocation is null or empty are skipped.
        /// </summary>
        public IEnumerable<TALDATRATagViewModel> TagsWithGeoLocation => Tags.Where(t => !string.IsNullOrEmpty(t.GeoLocation));

        #region Constructor / destructor

        public AssetCardMapViewModel(
            IContentService contentService,
            IJalvoFenService jalvoFenService,
            ILocalizationService localizationService,
            ILogOnService logOnService,
            IInternetConnectivityService internetConnectivityService,
            IAnalytics analyticsService,
            IDialogService dialogService,
            IWWODataService taldatraDataService,
            ICurrentlySelectedService currentlySelectedService,
            IAssetSelectionService assetSelectionService)
        {
            this.contentService = contentService;
            this.jalvoFenService = jalvoFenService;
            this.localizationService = localizationService;
            this.logOnService = logOnService;
            this.internetConnectivityService = internetConnectivityService;
            this.analyticsService = analyticsService;
            this.dialogService = dialogService;
            TALDATRADataService = taldatraDataService;
            this.currentlySelectedService = currentlySelectedService;
            this.assetSelectionService = assetSelectionService;

            // Fixed default coordinate used until UpdateUserGeoLocationAsync replaces it, so
            // GetMapDataJson has a location to emit before any device fix arrives.
            userGeoPosition = new Location(45.50, -73.56);
        }

        /// <summary>
        /// Only the token source from the latest GetCurrentPosition call is referenced here, so
        /// only that one can be cancelled.
        /// </summary>
        ~AssetCardMapViewModel()
        {
            if (cts != null && !cts.IsCancellationRequested)
            {
                cts.Cancel();
            }
        }

        #endregion Constructor / destructor

        #region Properties

        public AssetDetailsViewModel AssetDetailsViewModel { get; set; }

        public string AccessToken { get; set; }

        public bool IsRefreshing
        {
            get => isRefreshing;
            set
            {
                isRefreshing = value;
                RaisePropertyChangedEvent("IsRefreshing");
            }
        }


        public bool OfflineData
        {
            get => offlineData;
            set
            {
                offlineData = value;
                RaisePropertyChangedEvent("OfflineData");
            }
        }

        public string DisplayMessage
        {
            get => displayMessage;
            set
            {
                displayMessage = value;
                RaisePropertyChangedEvent("DisplayMessage");
            }
        }

        public bool UserGeoPositionAvailable
        {
            get => userGeoPositionAvailable;
            set
            {
                userGeoPositionAvailable = value;
                RaisePropertyChangedEvent("UserGeoPositionAvailable");
            }
        }

        #endregion Properties
        #region Public methods

        /// <summary>
        /// Returns one JSON object whose LocalizedText, UserGeoLocation, DateRange and Tags fields
        /// hold JSON text as strings, so a reader must parse each of them a second time. MapLayer
        /// is always "Road" and ProcessValues is always an empty array.
        /// </summary>
        public string GetMapDataJson()
        {
            var location = string.Empty;
            if (userGeoPosition != null)
            {
                // Built by hand with the invariant culture so the decimal separator is always a
                // dot. For example, the default position gives {"Longitude": -73.56, "Latitude":
                // 45.5 }. When userGeoPosition is null the field stays an empty string.
                location = "{\"Longitude\": " + userGeoPosition.Longitude.ToString(CultureInfo.InvariantCulture) + ", \"Latitude\": " + userGeoPosition.Latitude.ToString(CultureInfo.InvariantCulture) + " }";
            }

            var value = currentlySelectedService.Report;
            // Json.NET writes value tuples with Item1 and Item2 as property names, because the key
            // and localized element names exist only at compile time. Each entry pairs a label key
            // with its localized text.
            var temp = new (string key, string localized)[] {
                ("MapLayerTitle", localizationService.Localize("MapType")),
                ("SatelliteLayerTitle", localizationService.Localize("Satellite")),
                ("RoadLayerTitle", localizationService.Localize("Road")),
                ("MapChangeText", localizationService.Localize("MapChangeText")),
                ("MapChangesText", localizationService.Localize("MapChangesText")),
                ("MapNoChangeText", localizationService.Localize("MapNoChangeText"))
            };

            var localized = JsonConvert.SerializeObject(temp);
            var dateRange = GetDateRangeJson();
            var mapLayer = "Road";
            var tags = GetTagsMetadataJson();
            var processValues = "[]";
            var stuff = new AssetMapData()
            {
                LocalizedText = localized,
                UserGeoLocation = location,
                fromAsset = "true",
                DateRange = dateRange,
                MapLayer = mapLayer,
                Tags = tags,
                ProcessValues = processValues
            };

            return JsonConvert.SerializeObject(stuff);
        }

        public void SelectAsset(string tagFqn)
        {
            assetSelectionService.SelectAsset(tagFqn);
        }

        /// <summary>
        /// The IsRefreshing guard ignores calls made while one is still running. On success it
        /// stores the token and returns with OfflineData false. The no-connection case and any
        /// exception both fall through to the shared failure path below. Being async void, it
        /// cannot be awaited, so callers see its progress only through IsRefreshing, OfflineData
        /// and DisplayMessage.
        /// </summary>
        public async void RefreshAccessToken()
        {
            if (!IsRefreshing)
            {
                IsRefreshing = true;
                OfflineData = false;
                analyticsService.TrackEvent("AccessNews");

                try
                {
                    if (await internetConnectivityService.IsConnected())
                    {
                        AccessToken = await logOnService.RetrieveAccessToken();
                        jalvoFenService.LogUserEventAsync(UserEvents.NewsList);
                        IsRefreshing = false;
                        return;
                    }
                }
                catch (Exception ex)
                {
                    analyticsService.TrackException(ex, "AssetCardMapViewModel.RefreshAccessToken: Unable to get Access Token.");
                }

                // Reached when the device reports no connection or when anything in the try block
                // throws.
                analyticsService.TrackEvent("AccessNewsFailed");
                DisplayMessage = localizationService.Localize("NoConnectivityNewsUnavailable");
                OfflineData = true;
                IsRefreshing = false;
            }
        }

        /// <summary>
        /// Makes the same assetSelectionService.SelectAsset call as SelectAsset, so both entry
        /// points behave the same in this class.
        /// </summary>
        public void ToggleTagSelection(string tagFqn)
        {
            assetSelectionService.SelectAsset(tagFqn);
        }

        /// <summary>
        /// UserGeoPositionAvailable is set whatever the lookup returns. A null result replaces the
        /// default coordinate with null, and GetMapDataJson then emits an empty UserGeoLocation.
        /// </summary>
        public async System.Threading.Tasks.Task UpdateUserGeoLocationAsync()
        {
            userGeoPosition = await GetCurrentPosition();
            UserGeoPositionAvailable = true;
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Requests a medium-accuracy fix with a 10 second timeout. Any exception, for example from
        /// a denied permission or from cancellation, is logged and becomes a null result. A null
        /// location from the platform also returns null, so callers only need to handle null.
        /// </summary>
        private async System.Threading.Tasks.Task<Location> GetCurrentPosition()
        {
            Location location = null;

            try
            {
                const GeolocationAccuracy accuracy = GeolocationAccuracy.Medium;
                var timeOut = TimeSpan.FromSeconds(10);
                var request = new GeolocationRequest(accuracy, timeOut);

                cts = new CancellationTokenSource();
                location = await Xamarin.Essentials.Geolocation.GetLocationAsync(request, cts.Token);

                if (location != null)
                {
                    return location;
                }
            }
            catch (Exception e)
            {
                analyticsService.TrackException($"Unable to get location: {e?.ToString()}");
            }

            return null;
        }

        /// <summary>
        /// Produces a two-element JSON array of ISO 8601 round-trip strings that include the local
        /// UTC offset. Both come from the current local time, read twice.
        /// </summary>
        private string GetDateRangeJson()
        {
            var dates = new[] {
                DateTime.Now.ToString("o", CultureInfo.InvariantCulture),
                DateTime.Now.ToString("o", CultureInfo.InvariantCulture)
            };

            return JsonConvert.SerializeObject(dates);
        }

        /// <summary>
        /// Emits the asset as a blue pin followed by one pin per entry in ChildWithGeolocations.
        /// When AssetDetailsViewModel or its Geolocation is null, the result is the empty array
        /// "[]". GeoLocation strings use "lat,lon" order, so Lat 45.5 and Lon -73.56 give
        /// "45.5,-73.56".
        /// </summary>
        private string GetTagsMetadataJson()
        {
            var tagList = new ObservableCollection<MapRedTag>();

            if (AssetDetailsViewModel != null && AssetDetailsViewModel.Geolocation != null)
            {
                // Reading Lat.Value and Lon.Value requires both coordinates to be present, and
                // AssetItem must be non-null.
                var assetTag = new MapBlueTag
                {
                    FQN = AssetDetailsViewModel.AssetItem.Name,
                    GeoLocation = $"{AssetDetailsViewModel.Geolocation.Lat.Value.ToString(CultureInfo.InvariantCulture)},{AssetDetailsViewModel.Geolocation.Lon.Value.ToString(CultureInfo.InvariantCulture)}",
                    TagType = "Discrete",
                    DisplayName = AssetDetailsViewModel.AssetItem.Name,
                    PinColor = "blue",
                    IsSelected = false
                };

                tagList.Add(assetTag);

                // Each child's Geolocation and both its coordinates are read without a check, so
                // they must be set.
                foreach (var item in AssetDetailsViewModel.ChildWithGeolocations)
                {
                    var tag = new MapRedTag
                    {
                        FQN = item.Name,
                        GeoLocation =
                            $"{item.Geolocation.Lat.Value.ToString(CultureInfo.InvariantCulture)},{item.Geolocation.Lon.Value.ToString(CultureInfo.InvariantCulture)}",
                        TagType = "Discrete",
                        DisplayName = item.Name,
                        IsSelected = false
                    };
                    tagList.Add(tag);
                }
            }

            // Fixes the serializer culture to a dot decimal separator, so culture-sensitive values
            // in the tags serialize the same on every device locale.
            var settings = new JsonSerializerSettings();
            settings.Culture = new CultureInfo("en-US");
            settings.Culture.NumberFormat.NumberDecimalSeparator = ".";
            return JsonConvert.SerializeObject(tagList, settings);
        }

        #endregion Private methods
    }
}
