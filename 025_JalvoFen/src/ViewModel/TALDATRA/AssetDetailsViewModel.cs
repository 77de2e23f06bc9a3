/*
 * Backs an asset details screen: it pulls an asset's alert count, status board tags, associated
 * content and efficiency figures through IDataAccessService and turns each response into bindable
 * text, lists and visibility flags. GetAssetDetailsSync is the entry point and awaits these loads
 * one after another. All of them read the assetItem field, so AssetItem must be set first. The
 * alert count, associated content and efficiency loads always store their raw response in
 * assetDetails, and the status board load does so only when tags come back. Filtering associated
 * content reads that stored response, so it works only after GetAssetAssociatedContentAsync has
 * succeeded. The commands and show methods resolve INativePage from IOCManager.Container to move
 * to other pages, passing this instance to some of them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using Newtonsoft.Json;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.Model;
using JalvoFen.Services;
using JalvoFen.ServerSchema;
using Autofac;
using Xamarin.Forms;

namespace JalvoFen.ViewModel.TALDATRA
{
    /// <summary>
    /// Most setters below raise a change event through BaseViewModel.RaisePropertyChangedEvent only
    /// when the value differs. A few raise one on every assignment, and the plain auto-properties
    /// raise none.
    /// </summary>
    public class AssetDetailsViewModel : BaseViewModel
    {
        IAnalytics analyticsService;
        IInternetConnectivityService internetConnectivityService;
        ILocalizationService localizationService;
        IDataAccessService dataAccessService;
        IFavoriteReportsService favoriteReportsService;
        INumberFormatterService numberFormatterService;
        /// <summary>
        /// Built in the constructor rather than injected. RefreshAssetsTagData fills its
        /// CurrentContentDetails, which CreateStatusBoardDataViewModel then reads.
        /// </summary>
        TALDATRADataService taldatraDataService;
        IContentService contentService;
        /// <summary>
        /// Assigned from the container each time the info page or associated content page is
        /// opened, not in the constructor.
        /// </summary>
        INativePage platformService;
        /// <summary>
        /// Resolved on each DisplayErrorMessage call, not in the constructor.
        /// </summary>
        IDialogService dialogService;

        private double oee;
        private string oeeValue;
        private string oEEEquipmentCountLabel;
        private string oeeAvailabilityEquipmentCount;
        private double oeeAvailability;
        private string oeeAvailabilityValue;
        private string timeStampLabel;
        private bool isMoreContent;
        private AssetValue assetItem;
        private bool isLoading;
        private ObservableCollection<AssetValue> childWithGeolocations;
        private bool isEfficiencyIndicatorVisible;
        private bool isAssociatedContentIndicatorVisible;
        private bool isStatusBoardIndicatorVisible;
        private bool isNewsIndicatorVisible;
        private bool isMapIndicatorVisible;
        private string geolocationString;
        private Geolocation geolocation;
        private bool isAssociatedContentGridVisible;
        private bool isEfficiencyContentGridVisible;
        private bool isStatusInfoContentGridVisible;
        private bool isMainContentGridVisible;
        private bool isAlertsVisible;
        private bool isStatusBoardVisible;
        /// <summary>
        /// A private auto-property that serves as the backing store for IsStatusBoardShowMore, so
        /// it starts as false.
        /// </summary>
        private bool isStatusBoardShowMore { get; set; }
        /// <summary>
        /// The show-less, news grid and location grid flags start true. The other flags start false
        /// until a load changes them.
        /// </summary>
        private bool isStatusBoardShowLess = true;
        private bool isNewsContentGridVisible = true;
        private bool isLocationGridVisible = true;
        private Collection<TALDATRATagViewModel> assetAllTags;
        /// <summary>
        /// Stays "0" until an alert load reports a positive count. A later count of zero hides the
        /// alert badge but leaves the last number here.
        /// </summary>
        private string alertsCount = "0";
        private bool isAlertVisible;
        private bool isAlertErrorVisible;
        private bool isAlertTabVisible;
        private string journalEntries = "0";
        /// <summary>
        /// No method in this class changes AlertsImage or JournalImage from these initial image
        /// names.
        /// </summary>
        private string alertsImage = "alertButton_blue";
        private string alertsErrorMessage = "";
        private string journalImage = "journelButton_blue";
        private string journalErrorMessage = "";
        private bool isJournalVisible;
        private bool isJournalErrorVisible;
        /// <summary>
        /// Holds the full associated content list after a load. FilterAssociatedContent narrows it
        /// and ResetFilter restores it.
        /// </summary>
        private List<AssociatedEntityResponse> associatedContentListFilter;
        /// <summary>
        /// Taken from the container in the constructor rather than passed in. It supplies the
        /// "DataHubEnable" preference that controls the alert tab and the status board request.
        /// </summary>
        IUserPreferencesService userPreferenceService;
        /// <summary>
        /// Keeps the injected services and creates its own TALDATRADataService and an empty
        /// AssetDetails. It starts with an empty filter and with the map and status board
        /// indicators switched on.
        /// </summary>
        public AssetDetailsViewModel(IInternetConnectivityService internetConnectivityService, IAnalytics analyticsService, ILocalizationService localizationService,
         IDataAccessService dataAccessService, IFavoriteReportsService favoriteReportsService, INumberFormatterService numberFormatterService, IContentService contentService)
        {
            this.internetConnectivityService = internetConnectivityService;
            this.analyticsService = analyticsService;
            this.localizationService = localizationService;
            this.dataAccessService = dataAccessService;
            this.favoriteReportsService = favoriteReportsService;
            this.numberFormatterService = numberFormatterService;
            this.contentService = contentService;
            var currentlySelectedService = new CurrentlySelectedService();
            // The CurrentlySelectedService created just above goes only to this data service and
            // is not kept in a field.
            taldatraDataService = new TALDATRADataService(dataAccessService, currentlySelectedService, localizationService, numberFormatterService);
            // Created here so that every load method can assign its response into assetDetails
            // without a null check.
            assetDetails = new AssetDetails();
            // FilterAssociatedContent compares against this to decide whether to log the
            // search-bar event. Nothing in this class changes it afterwards.
            CurrentFilter = string.Empty;
            IsMapIndicatorVisible = true;
            IsStatusBoardIndicatorVisible = true;
            // Autofac's Resolve throws if IUserPreferencesService is not registered, so
            // construction fails in that case.
            userPreferenceService = IOCManager.Container.Resolve<IUserPreferencesService>();
        }

        /// <summary>
        /// Holds the raw server responses from the load methods, which the filtering methods later
        /// read.
        /// </summary>
        public AssetDetails assetDetails{ get; set; }

        /// <summary>
        /// Number of items to show on summary home screen report cards.
        /// </summary>
        public int NumberOfItemsPerCard { get { return 6; } }

        /// <summary>
        /// Each title calls Localize on every read instead of caching the text.
        /// </summary>
        public string AssetInfoLongCardTitle => localizationService.Localize("AssetInfoLongCardTitle");
        public string AssetInfoCardTitle => localizationService.Localize("AssetInfoTitle");

        public string StatusBoardCardTitle => localizationService.Localize("StatusBoardCardTitle");

        public string AlertCardTitle => localizationService.Localize("AlertsScreenTabBarTitle");

        public string JournalEntriesCardTitle => localizationService.Localize("JournalEntriesCardTitle");

        public string EfficiencyEntriesCardTitle => localizationService.Localize("EfficiencyEntriesCardTitle");
        /// <summary>
        /// The source list that GetChildAssetInfos filters. When it is null, GetAssetDetailsSync
        /// skips that step even if asked to update child locations.
        /// </summary>
        public ObservableCollection<AssetValue> ChildLocations { get; set; }
        public string AssetId { get; set; }

        /// <summary>
        /// A fraction derived from a percentage, e.g. 87.5 is stored as 0.875. Unlike most setters
        /// here, it raises its event even when the value is unchanged.
        /// </summary>
        public double OEE
        {
            get => oee;
            set
            {
                oee = value;
                RaisePropertyChangedEvent(nameof(OEE));
            }
        }

        /// <summary>
        /// The rounded percentage as display text with " %" appended, set together with OEE.
        /// </summary>
        public string OEEValue
        {
            get => oeeValue;
            set
            {
                oeeValue = value;
                RaisePropertyChangedEvent(nameof(OEEValue));
            }
        }
                
        /// <summary>
        /// Text of the form "for N assets" built from the first efficiency entry.
        /// </summary>
        public string OEEEquipmentCountLabel
        {
            get => oEEEquipmentCountLabel;
            set
            {
                oEEEquipmentCountLabel = value;
                RaisePropertyChangedEvent(nameof(OEEEquipmentCountLabel));
            }
        }
                
        /// <summary>
        /// The same "for N assets" text, built from the second efficiency entry.
        /// </summary>
        public string OEEAvailabilityEquipmentCount
        {
            get => oeeAvailabilityEquipmentCount;
            set
            {
                oeeAvailabilityEquipmentCount = value;
                RaisePropertyChangedEvent(nameof(OEEAvailabilityEquipmentCount));
            }
        }
                
        /// <summary>
        /// The availability percentage divided by 100, e.g. 92.3 is stored as 0.923.
        /// </summary>
        public double OEEAvailability
        {
            get => oeeAvailability;
            set
            {
                oeeAvailability = value;
                RaisePropertyChangedEvent(nameof(OEEAvailability));
            }
        }
        public string OEEAvailabilityValue
        {
            get => oeeAvailabilityValue;
            set
            {
                oeeAvailabilityValue = value;
                RaisePropertyChangedEvent(nameof(OEEAvailabilityValue));
            }
        }
        public string TimeStampLabel
        {
            get => timeStampLabel;
            set
            {
                if (timeStampLabel != value)
                {
                    timeStampLabel = value;
                    RaisePropertyChangedEvent(nameof(TimeStampLabel));
                }
            }
        }

        /// <summary>
        /// Set true after tags are built and false when no tags come back. It raises its event on
        /// every assignment.
        /// </summary>
        public bool IsStatusBoardShowLess
        {
            get { return isStatusBoardShowLess; }
            set
            {
                isStatusBoardShowLess = value;
                RaisePropertyChangedEvent("IsStatusBoardShowLess");
            }
        }
        /// <summary>
        /// True when the associated content response has more than four items, meaning the preview
        /// shows only the first five.
        /// </summary>
        public bool IsMoreContent
        {
            get { return isMoreContent; }
            set
            {
                isMoreContent = value;
                RaisePropertyChangedEvent("IsMoreContent");
            }
        }

        public string AssetInfoCustomError{ get; set; }

        public string AssetAlertCountCustomError { get; set; }
        public string AssetJournalCountCustomError { get; set; }


        public string AssetTagListCustomError { get; set; }

        public string AssetAssociatedContentCustomError { get; set; }
        /// <summary>
        /// The preview list of at most five items. As an auto-property, replacing it raises no
        /// change event.
        /// </summary>
        public List<AssociatedEntityResponse> AssociatedContentList { get; set; }
        /// <summary>
        /// Refers to the same response object that is stored in
        /// assetDetails.assetAssociatedContent.
        /// </summary>
        public AssetAssociatedContent assetAssociatedContent { get; set; }
        /// <summary>
        /// The setter compares references, so each new list from ToList raises a change event even
        /// when its items match the old list.
        /// </summary>
        public List<AssociatedEntityResponse> AssociatedContentListFilter
        {
            get => associatedContentListFilter;
            set
            {
                if (associatedContentListFilter != value)
                {
                    associatedContentListFilter = value;
                    RaisePropertyChangedEvent(nameof(AssociatedContentListFilter));
                }
            }
        }
        /// <summary>
        /// Reads never return null: with no asset set, the getter hands out a new empty AssetValue
        /// on each read. The load methods pass the field itself, not this property.
        /// </summary>
        public AssetValue AssetItem
        {
            get
            {
                if (assetItem != null)
                {
                    return assetItem;
                }
                else
                {
                    return new AssetValue();
                }
            }
            set
            {
                if (assetItem != value)
                {
                    assetItem = value;
                    RaisePropertyChangedEvent(nameof(AssetItem));
                }
            }
        }
        
        /// <summary>
        /// Reset to false whenever CreateStatusBoardDataViewModel rebuilds the tags.
        /// </summary>
        public bool IsStatusBoardShowMore
        {
            get { return isStatusBoardShowMore; }
            set
            {
                if (isStatusBoardShowMore != value)
                {
                    isStatusBoardShowMore = value;
                    RaisePropertyChangedEvent(nameof(IsStatusBoardShowMore));
                }
            }
        }
        
        public bool Isloading
        {
            get { return isLoading; }
            set
            {
                if (isLoading != value)
                {
                    isLoading = value;
                    RaisePropertyChangedEvent(nameof(Isloading));
                }
            }
        }

        /// <summary>
        /// When the field is null, each read returns a separate new empty collection, so items
        /// added to that result are not kept.
        /// </summary>
        public ObservableCollection<AssetValue> ChildWithGeolocations
        {
            get => childWithGeolocations??new ObservableCollection<AssetValue>();
            set
            {
                if (childWithGeolocations != value)
                {
                    childWithGeolocations = value;
                    RaisePropertyChangedEvent(nameof(ChildWithGeolocations));
                }
            }
        }

        /// <summary>
        /// Switched on at the start of GetAssetEfficiencyDetailsAsync and off in its finally block,
        /// whatever the outcome.
        /// </summary>
        public bool IsEfficiencyIndicatorVisible
        {
            get => isEfficiencyIndicatorVisible;
            set
            {
                if (isEfficiencyIndicatorVisible != value)
                {
                    isEfficiencyIndicatorVisible = value;
                    RaisePropertyChangedEvent(nameof(IsEfficiencyIndicatorVisible));
                }
            }
        }
        /// <summary>
        /// Turned on and off in the same way around GetAssetAssociatedContentAsync.
        /// </summary>
        public bool IsAssociatedContentIndicatorVisible
        {
            get => isAssociatedContentIndicatorVisible;
            set
            {
                if (isAssociatedContentIndicatorVisible != value)
                {
                    isAssociatedContentIndicatorVisible = value;
                    RaisePropertyChangedEvent(nameof(IsAssociatedContentIndicatorVisible));
                }
            }
        }

        /// <summary>
        /// Starts true from the constructor. GetAssetStatusBoardTagsAsync turns it off only when no
        /// tags come back, and nothing here turns it on again.
        /// </summary>
        public bool IsStatusBoardIndicatorVisible
        {
            get => isStatusBoardIndicatorVisible;
            set
            {
                if (isStatusBoardIndicatorVisible != value)
                {
                    isStatusBoardIndicatorVisible = value;
                    RaisePropertyChangedEvent(nameof(IsStatusBoardIndicatorVisible));
                }
            }
        }

        public bool IsNewsIndicatorVisible
        {
            get => isNewsIndicatorVisible;
            set
            {
                if (isNewsIndicatorVisible != value)
                {
                    isNewsIndicatorVisible = value;
                    RaisePropertyChangedEvent(nameof(IsNewsIndicatorVisible));
                }
            }
        }

        /// <summary>
        /// Set true in the constructor and not changed anywhere else in this class.
        /// </summary>
        public bool IsMapIndicatorVisible
        {
            get => isMapIndicatorVisible;
            set
            {
                if (isMapIndicatorVisible != value)
                {
                    isMapIndicatorVisible = value;
                    RaisePropertyChangedEvent(nameof(IsMapIndicatorVisible));
                }
            }
        }

        /// <summary>
        /// Filled by UpdateAssetInformation. As auto-properties they raise no change events, so a
        /// view sees new values only when it reads them again.
        /// </summary>
        public string Name { get; set; }
        public string Namespace { get; set; }
        public string Keywords { get; set; }
        public string Description { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string Elevation { get; set; }
        public string Location { get; set; }
        public string CurrentFilter { get; set; }

        /// <summary>
        /// Fixed localized captions and placeholders, looked up on every read.
        /// </summary>
        public string AssetNewsTitleText { get => localizationService.Localize("AssetNewsTitle"); }
        public string NamespacePlaceHolderText { get => localizationService.Localize("NamespaceNotDefinedText"); }
        public string DescriptionPlaceHolderText { get => localizationService.Localize("DescritpionNotDefinedText"); }
        public string KeywordsPlaceHolderText { get => localizationService.Localize("KeyWordsNotAssignedText"); }
        public string AssetNameLabelText { get => localizationService.Localize("AssetNameLabelText"); }
        public string AssetNamespaceLabelText { get => localizationService.Localize("AssetNamespaceLabelText"); }
        public string AssetKeyWordsLabelText { get => localizationService.Localize("AssetKeyWordsLabelText"); }
        public string AssetDescritpionLabelText { get => localizationService.Localize("AssetDescritpionLabelText"); }
        public string AssetGeoLocationLabelText { get => localizationService.Localize("AssetGeoLocationLabelText"); }
        public string AssetAssociatedContentTitle { get => localizationService.Localize("AssetAssociatedContentTitle"); }
        public string AssetNewsTitle { get => localizationService.Localize("AssetNewsTitle"); }
        public string AssetLocationTitle { get => localizationService.Localize("AssetLocationTitle"); }
        public string AssetAssociatedContentMessage { get => localizationService.Localize("AssetAssociatedContentMessage"); }

        /// <summary>
        /// While the field is null, the getter returns the localized "not defined" text. Once set,
        /// the field keeps its value even if a later asset has no geolocation, because
        /// UpdateAssetInformation assigns it only when a geolocation exists.
        /// </summary>
        public string GeolocationString
        {
            get => geolocationString ?? localizationService.Localize("GeoLocationNotDefinedText");
            set
            {
                if (geolocationString != value)
                {
                    geolocationString = value;
                    RaisePropertyChangedEvent(nameof(GeolocationString));
                }
            }
        }
        public Geolocation Geolocation
        {
            get => geolocation;
            set
            {
                if (geolocation != value)
                {
                    geolocation = value;
                    RaisePropertyChangedEvent(nameof(Geolocation));
                }
            }
        }

        /// <summary>
        /// True only when the associated content preview holds at least one item.
        /// </summary>
        public bool IsAssociatedContentGridVisible
        {
            get => isAssociatedContentGridVisible;
            set
            {
                if (isAssociatedContentGridVisible != value)
                {
                    isAssociatedContentGridVisible = value;
                    RaisePropertyChangedEvent(nameof(IsAssociatedContentGridVisible));
                }
            }
        }
        /// <summary>
        /// Shown when either efficiency entry reports a positive equipment count.
        /// </summary>
        public bool IsEfficiencyContentGridVisible
        {
            get => isEfficiencyContentGridVisible;
            set
            {
                if (isEfficiencyContentGridVisible != value)
                {
                    isEfficiencyContentGridVisible = value;
                    RaisePropertyChangedEvent(nameof(IsEfficiencyContentGridVisible));
                }

            }
        }
        /// <summary>
        /// Starts true and is then set by UpdateAssetInformation according to whether the asset has
        /// a geolocation.
        /// </summary>
        public bool IsNewsContentGridVisible
        {
            get => isNewsContentGridVisible;
            set
            {
                if (isNewsContentGridVisible != value)
                {
                    isNewsContentGridVisible = value;
                    RaisePropertyChangedEvent(nameof(IsNewsContentGridVisible));
                }

            }
        }

        /// <summary>
        /// Starts true and is not changed anywhere in this class.
        /// </summary>
        public bool IsLocationGridVisible
        {
            get => isLocationGridVisible;
            set
            {
                if (isLocationGridVisible != value)
                {
                    isLocationGridVisible = value;
                    RaisePropertyChangedEvent(nameof(IsLocationGridVisible));
                }
            }
        }

        /// <summary>
        /// Set true by UpdateAssetInformation and never set false in this class.
        /// </summary>
        public bool IsStatusInfoContentGridVisible
        {
            get => isStatusInfoContentGridVisible;
            set
            {
                if (isStatusInfoContentGridVisible != value)
                {
                    isStatusInfoContentGridVisible = value;
                    RaisePropertyChangedEvent(nameof(IsStatusInfoContentGridVisible));
                }

            }
        }

        public bool IsMainContentGridVisible
        {
            get => isMainContentGridVisible;
            set
            {
                if (isMainContentGridVisible != value)
                {
                    isMainContentGridVisible = value;
                    RaisePropertyChangedEvent(nameof(IsMainContentGridVisible));
                }

            }
        }

        public bool IsAlertsVisible
        {
            get => isAlertsVisible;
            set
            {
                if (isAlertsVisible != value)
                {
                    isAlertsVisible = value;
                    RaisePropertyChangedEvent(nameof(IsAlertsVisible));
                }

            }
        }

        public bool IsStatusBoardVisible
        {
            get => isStatusBoardVisible;
            set
            {
                if (isStatusBoardVisible != value)
                {
                    isStatusBoardVisible = value;
                    RaisePropertyChangedEvent(nameof(IsStatusBoardVisible));
                }

            }
        }

        /// <summary>
        /// Kept as text because the view shows it directly. It holds the last positive active-alert
        /// count.
        /// </summary>
        public string AlertsCount
        {
            get => alertsCount;
            set
            {
                if (alertsCount != value)
                {
                    alertsCount = value;
                    RaisePropertyChangedEvent(nameof(AlertsCount));
                }
            }
        }

        public string JournalEntries
        {
            get => journalEntries;
            set
            {                
                if (journalEntries != value)
                {
                    journalEntries = value;
                    RaisePropertyChangedEvent(nameof(JournalEntries));
                }
            }
        }

        /// <summary>
        /// As with AssetItem, the getter returns a new empty collection when the field is null, so
        /// callers never see null.
        /// </summary>
        public Collection<TALDATRATagViewModel> AssetAllTags
        {
            get
            {
                if (assetAllTags != null)
                {
                    return assetAllTags;
                }
                else
                {
                    return new Collection<TALDATRATagViewModel>();
                }
            }
            set
            {
                if (assetAllTags != value)
                {
                    assetAllTags = value;
                    RaisePropertyChangedEvent(nameof(AssetAllTags));
                }
            }
        }

        public string AlertsImage
        {
            get => alertsImage;
            set
            {
                if (alertsImage != value)
                {
                    alertsImage = value;
                    RaisePropertyChangedEvent(nameof(AlertsImage));
                }
            }
        }

        /// <summary>
        /// Set to the localized unexpected-error text when the alert count request throws.
        /// </summary>
        public string AlertsErrorMessage
        {
            get => alertsErrorMessage;
            set
            {
                if (alertsErrorMessage != value)
                {
                    alertsErrorMessage = value;
                    RaisePropertyChangedEvent(nameof(AlertsErrorMessage));
                }
            }
        }

        public string JournalImage
        {
            get => journalImage;

            set
            {

                if (journalImage != value)
                {
                    journalImage = value;
                    RaisePropertyChangedEvent(nameof(JournalImage));
                }
            }
        }

        public string JournalErrorMessage
        {
            get => journalErrorMessage;

            set
            {

                if (journalErrorMessage != value)
                {
                    journalErrorMessage = value;
                    RaisePropertyChangedEvent(nameof(JournalErrorMessage));
                }
            }
        }

        public bool IsJournalVisible
        {
            get => isJournalVisible;
            set
            {
                if (isJournalVisible != value)
                {
                    isJournalVisible = value;
                    RaisePropertyChangedEvent(nameof(IsJournalVisible));
                }

            }
        }

        public bool IsJournalErrorVisible
        {
            get => isJournalErrorVisible;
            set
            {
                if (isJournalErrorVisible != value)
                {
                    isJournalErrorVisible = value;
                    RaisePropertyChangedEvent(nameof(IsJournalErrorVisible));
                }

            }
        }

        /// <summary>
        /// Controls whether ShowAlerts opens the alerts page (true) or the tag search page (false).
        /// </summary>
        public bool IsAlertVisible
        {
            get => isAlertVisible;
            set
            {
                if (isAlertVisible != value)
                {
                    isAlertVisible = value;
                    RaisePropertyChangedEvent(nameof(IsAlertVisible));
                }

            }
        }

        /// <summary>
        /// The inverse of the "DataHubEnable" preference, set at the end of GetAssetDetailsSync.
        /// </summary>
        public bool IsAlertTabVisible
        {
            get => isAlertTabVisible;
            set
            {
                if (isAlertTabVisible != value)
                {
                    isAlertTabVisible = value;
                    RaisePropertyChangedEvent(nameof(IsAlertTabVisible));
                }

            }
        }

        /// <summary>
        /// Set true only by the failure path of GetAssetAlertCountAsync. A later successful load
        /// leaves it unchanged.
        /// </summary>
        public bool IsAlertErrorVisible
        {
            get => isAlertErrorVisible;
            set
            {
                if (isAlertErrorVisible != value)
                {
                    isAlertErrorVisible = value;
                    RaisePropertyChangedEvent(nameof(IsAlertErrorVisible));
                }

            }
        }

        /// <summary>
        /// Each command is created on first read and cached, so bindings always get the same
        /// instance.
        /// </summary>
        RelayCommand _showAlertsCommand;
        public ICommand ShowAlertsCommand
        {
            get
            {
                return _showAlertsCommand
                    ?? (_showAlertsCommand = new RelayCommand(ShowAlerts));
            }
        }

        RelayCommand _showAssetInfoPageCommand;
        public ICommand ShowAssetInfoPageCommand
        {
            get
            {
                return _showAssetInfoPageCommand
                    ?? (_showAssetInfoPageCommand = new RelayCommand(ShowAssetInfoPage));
            }
        }

        RelayCommand _showAssociatedContentCommand;
        public ICommand ShowAssociatedContentCommand
        {
            get
            {
                return _showAssociatedContentCommand
                    ?? (_showAssociatedContentCommand = new RelayCommand(ShowAssociatedContent));
            }
        }

        /// <summary>
        /// Runs the loads in sequence. Each fetch method catches and logs its own exceptions, so
        /// one failed request does not stop the rest. GetChildAssetInfos and UpdateAssetInformation
        /// have no handler, so an exception from either ends this method before the fetches run.
        /// </summary>
        public async Task GetAssetDetailsSync(bool updateChildLocations = false)
        {
            if (updateChildLocations)
            {
                if(ChildLocations != null)
                    await GetChildAssetInfos().ConfigureAwait(true);
            }
            // This method contains no await, so it finishes synchronously before the alert request
            // starts.
            await UpdateAssetInformation();
            await GetAssetAlertCountAsync().ConfigureAwait(true);
            await GetAssetStatusBoardTagsAsync().ConfigureAwait(true);
            await GetAssetAssociatedContentAsync().ConfigureAwait(true);
            await GetAssetEfficiencyDetailsAsync().ConfigureAwait(true);
            // When the preference is true the alert tab is hidden; when it is false or returns
            // false the tab is shown.
            IsAlertTabVisible = !userPreferenceService.RetrieveBoolUserPreference("DataHubEnable");
        }
        /// <summary>
        /// A count above zero makes the badge visible and sets its text, e.g. TotalAlertsActive 3
        /// gives AlertsCount "3". A zero count only hides the badge. A null response changes no
        /// property, though assetDetails still stores that null.
        /// </summary>
        public async Task GetAssetAlertCountAsync()
        {
            try
            {
                // ConfigureAwait(true) brings the rest of this method back onto the captured
                // context, so the property setters below raise their change events there.
                var response = await dataAccessService.GetAssetAlertCount(assetItem).ConfigureAwait(true);
                assetDetails.assetAlertCountResponse = response;
                if (response != null)
                {                    
                    if(response.TotalAlertsActive > 0)
                    {
                        IsAlertVisible = true;
                        AlertsCount = response.TotalAlertsActive.ToString();
                    }
                    else
                    {
                        IsAlertVisible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                IsAlertVisible = false;
                // IsAlertVisible was set false on the line above, so this always makes the error
                // visible.
                IsAlertErrorVisible = !IsAlertVisible;
                AlertsErrorMessage = localizationService.Localize("UnexpectedErrorMessage");
                analyticsService.TrackException(ex, "AssetDetailsViewModel.GetAssetAlertCountAsync: Unable to get Asset Alert Count.");
            }
        }
        /// <summary>
        /// Requests the asset's status board tags. A non-empty result is stored and turned into tag
        /// view models; an empty or missing result hides the status board parts.
        /// </summary>
        public async Task GetAssetStatusBoardTagsAsync()
        {
            try
            {

                AssetTagListResponse response = null;
                // When "DataHubEnable" is off and the asset has no Location, no request is made
                // and the empty-result branch below runs.
                if (!userPreferenceService.RetrieveBoolUserPreference("DataHubEnable") && assetItem.Location == null)
                {
                    response = null;
                }
                else
                {
                    response = await dataAccessService.GetAssetStatusBoardTags(assetItem).ConfigureAwait(true);
                }
                // A response with zero tags is treated the same as no response and is not stored
                // in assetDetails.
                if (response != null && response.Tags.Count > 0)
                {
                    assetDetails.assetTagListResponse = response;
                    await taldatraDataService.RefreshAssetsTagData(response).ConfigureAwait(true);
                    // The returned task is not awaited. The called method contains no await, so it
                    // runs to completion before this line returns.
                    CreateStatusBoardDataViewModel(taldatraDataService.CurrentContentDetails);
                }
                else
                {
                    IsStatusBoardShowLess = false;
                    IsStatusBoardIndicatorVisible = false;
                }
            }
            catch(Exception ex)
            {
                analyticsService.TrackException(ex, "AssetDetailsViewModel.GetAssetStatusBoardTagsAsync: Unable to get Asset Status Board Tags.");
            }          
            
        }
     
        /// <summary>
        /// Loads associated content, keeps the full list for filtering and builds a short preview
        /// for the card.
        /// </summary>
        public async Task GetAssetAssociatedContentAsync()
        {
            try
            {
                // This indicator is switched on at the start of the load and is reset in the
                // finally block.
                IsAssociatedContentIndicatorVisible = true;
                var response = await dataAccessService.GetAssetAssociatedContent(assetItem).ConfigureAwait(true);
                assetDetails.assetAssociatedContent = response;
                assetAssociatedContent = response;
                // The filter list receives the full set before the preview is built, so the
                // associated content page starts unfiltered.
                AssociatedContentListFilter = response.AssetAssociatedContents.ContentDefinitionsV3.ToList();                              
                AssociatedContentList = new List<AssociatedEntityResponse>();

                // More than four items means at least five, so indices 0 to 4 exist. For example,
                // 7 items give a preview of the first 5 and set IsMoreContent true, while 4 items
                // take the else branch and are all shown.
                if (response.AssetAssociatedContents.ContentDefinitionsV3 != null && response.AssetAssociatedContents.ContentDefinitionsV3.Count() > 4)
                {
                    for (int i = 0; i < 5;i++)
                    {
                        // add items until that index
                        AssociatedContentList.Add(response.AssetAssociatedContents.ContentDefinitionsV3.ToList()[i]);
                    }
                    IsMoreContent = true;
                }
                else
                {
                    AssociatedContentList.AddRange(response.AssetAssociatedContents.ContentDefinitionsV3);
                    IsMoreContent = false;
                }
                // On an exception earlier in the try block, this line is skipped and the grid
                // keeps its previous visibility.
                IsAssociatedContentGridVisible = AssociatedContentList.Count > 0;

            }
            catch (Exception ex)
            {
                analyticsService.TrackException(ex, "AssetDetailsViewModel.GetAssetAssociatedContentAsync: Unable to get Asset Associated Contents.");
            }
            finally
            {
                IsAssociatedContentIndicatorVisible = false;
            }           
        }
        /// <summary>
        /// Index 0 supplies OEE and index 1 supplies availability, so the response list needs at
        /// least two entries. With fewer, the indexing throws, the exception is logged and the grid
        /// keeps its previous state.
        /// </summary>
        public async Task GetAssetEfficiencyDetailsAsync()
        {
            try
            {
                IsEfficiencyIndicatorVisible = true;
                var response = await dataAccessService.GetAssetEfficiencyDetails(assetItem).ConfigureAwait(true);
                assetDetails.assetEfficiency = response;
                if (response?.assetEfficiency != null)
                {
                    if(response.assetEfficiency[0].EquipmentCount > 0 || response.assetEfficiency[1].EquipmentCount > 0)
                    {
                        IsEfficiencyContentGridVisible = true;
                        // Rounds to one decimal and then scales, e.g. 87.46 becomes 87.5 and then
                        // 0.875. The text below uses the current culture's number format, e.g.
                        // "87.5 %" or "87,5 %".
                        OEE = Math.Round(response.assetEfficiency[0].OEE, 1) / 100;
                        OEEValue = Math.Round(response.assetEfficiency[0].OEE, 1).ToString() + " %";
                        OEEEquipmentCountLabel = "for " + response.assetEfficiency[0].EquipmentCount.ToString() + " assets";

                        OEEAvailability = Math.Round(response.assetEfficiency[1].Availability, 1) / 100;
                        OEEAvailabilityValue = Math.Round(response.assetEfficiency[1].Availability, 1).ToString() + " %";
                        OEEAvailabilityEquipmentCount = "for " + response.assetEfficiency[1].EquipmentCount.ToString() + " assets";
                    }
                    else
                    {
                        // Both equipment counts are zero, so there are no figures to show.
                        IsEfficiencyContentGridVisible = false;
                    }
                }
                // The finally block still runs after this return, turning the indicator off.
                return;
            }
            catch (Exception ex)
            {
                analyticsService.TrackException(ex, "AssetDetailsViewModel.GetAssetEfficiencyDetailsAsync: Unable to get Asset Efficiency Details.");
            }
            finally
            {
                IsEfficiencyIndicatorVisible = false;
            }
           
        }
        /// <summary>
        /// ContentType arrives as a number and is cast to the enum before OpenContent is called. As
        /// an async void method, it cannot be awaited by callers.
        /// </summary>
        public async void ShowContent(ContentDefinition content)
        {
            var contentType = (ContentType)content.ContentType;
            await contentService.OpenContent(content.ContentId, contentType, content.FavoriteName);
        }
        /// <summary>
        /// With no active alerts, it opens the tag search page for alerts; otherwise it opens the
        /// alerts page for this asset.
        /// </summary>
        public async void ShowAlerts()
        {
            if (!IsAlertVisible)
            {
                AddMoreTags();
            }
            else
            {
                var XamarinFormNavigator = IOCManager.Container.Resolve<INativePage>();
                // Drops the last character of a Location longer than one character, e.g. a
                // 6-character Location is passed as its first 5 characters. A Location of length 0
                // or 1 is passed unchanged, and a null Location falls back to the asset name.
                var alertLocation = AssetItem.Location != null ? AssetItem.Location.Length > 1 ? AssetItem.Location.Remove(AssetItem.Location.Length - 1, 1) : AssetItem.Location : assetItem.Name;
                XamarinFormNavigator.XamarinFormAlertsNavigation(alertLocation);
            }
           
        }
        /// <summary>
        /// Passes this instance so the info page can bind to the data already loaded here.
        /// </summary>
        public async void ShowAssetInfoPage()
        {
            platformService = IOCManager.Container.ResolveOptional<INativePage>() as INativePage;
            platformService.XamarinFormAssetInfoPageNavigation(this);
        }
        /// <summary>
        /// Passes this instance, whose filter methods work on the content already loaded.
        /// </summary>
        public async void ShowAssociatedContent()
        {
            platformService = IOCManager.Container.ResolveOptional<INativePage>() as INativePage;
            platformService.XamarinFormAssetAssociatedContentPageNavigation(this);
        }

        /// <summary>
        /// Matches items whose Name contains filterToApply, ignoring case. For example, "pump"
        /// matches "Main PUMP report". An empty filter matches every item, because IndexOf returns
        /// 0 for an empty string. filterToApply must not be null, since string.IndexOf throws
        /// ArgumentNullException for null.
        /// </summary>
        public void FilterAssociatedContent(string filterToApply)
        {
            if (string.IsNullOrEmpty(CurrentFilter) && !string.IsNullOrEmpty(filterToApply))
            {
                analyticsService.TrackEvent("UseSearchBar", "ScreenName", "Asset Associated Content");
            }
            // Reads the stored response, so an associated content load must have succeeded earlier
            // or this line throws.
            IEnumerable<AssociatedEntityResponse> assetContentEnumerable = assetDetails.assetAssociatedContent.AssetAssociatedContents.ContentDefinitionsV3.Where(r => r.Name.IndexOf(filterToApply, StringComparison.OrdinalIgnoreCase) >= 0);

            AssociatedContentListFilter = assetContentEnumerable.ToList();
        }

        /// <summary>
        /// Restores the full list. ToList makes a new list, so the change event fires even when
        /// nothing was filtered.
        /// </summary>
        public void ResetFilter()
        {
            AssociatedContentListFilter = assetDetails.assetAssociatedContent.AssetAssociatedContents.ContentDefinitionsV3.ToList();
        }

        /// <summary>
        /// Keeps only the child assets that have a geolocation. It contains no await, so it
        /// completes synchronously.
        /// </summary>
        private async Task GetChildAssetInfos()
        {
            ChildWithGeolocations = new ObservableCollection<AssetValue>(ChildLocations.Where(t => t.Geolocation != null));
        }


        public async Task UpdateAssetInformation()
        {

            // The property never returns null, so with no asset set these lines copy the values of
            // an empty AssetValue.
            if (AssetItem != null)
            {
                IsStatusInfoContentGridVisible = true;
                Name = AssetItem.Name;
                Namespace = AssetItem.Namespace;
                Description = AssetItem.Description;
                Location = AssetItem.Location;
                if (AssetItem.Keywords != null)
                {
                    // Joins the keywords with single spaces, e.g. ["pump", "north"] gives "pump
                    // north". When Keywords is null, the previous text is kept.
                    Keywords = string.Join(" ", AssetItem.Keywords);
                }


                if (AssetItem.Geolocation != null)
                {
                    IsNewsContentGridVisible = true;
                    Latitude = AssetItem.Geolocation.Lat.ToString();
                    Longitude = AssetItem.Geolocation.Lon.ToString();
                    Elevation = AssetItem.Geolocation.Alt.ToString();
                    // Joins latitude, longitude and altitude with commas in the current culture,
                    // e.g. 1.5, 2 and 0 give "1.5,2,0". In a culture that uses a decimal comma,
                    // the parts contain commas as well.
                    GeolocationString = AssetItem.Geolocation.Lat.ToString() + "," + AssetItem.Geolocation.Lon.ToString() + "," + AssetItem.Geolocation.Alt.ToString();

                }
                else
                {
                    IsNewsContentGridVisible = false;
                }

            }
        }

        /// <summary>
        /// Builds one view model per supported tag type and publishes the set through AssetAllTags.
        /// </summary>
        private async Task CreateStatusBoardDataViewModel(TALDATRAContentDetails taldatraContentDetails)
        {
            // Tags are collected into a new collection on each load, which is assigned below.
            var localCollectionAssetAllTags = new Collection<TALDATRATagViewModel>();
            foreach (var tag in taldatraContentDetails.Tags)
            {
                switch (tag.TagType)
                {
                    case TagType.Analog:
                        // The container must provide IAlertService; it is resolved again for each
                        // tag.
                        localCollectionAssetAllTags.Add(new TALDATRAAnalogTagViewModel(tag as TALDATRAAnalogTag, "stTagID", analyticsService, IOCManager.Container.Resolve<IAlertService>()));
                        break;
                    case TagType.Discrete:
                    // Discrete and String tags share the state view model, with the tag cast to
                    // TALDATRAStringTag. Tags of any other type get no view model.
                    case TagType.String:
                        localCollectionAssetAllTags.Add(new TALDATRAStateTagViewModel(tag as TALDATRAStringTag, "stTagID", analyticsService, IOCManager.Container.Resolve<IAlertService>()));
                        break;
                }
                // Called for every tag, including those that received no view model.
                tag.UpdateLastValue();
            }
           
            // A new collection instance is assigned, so the setter, which compares references,
            // raises a change event.
            AssetAllTags = localCollectionAssetAllTags.Count > 0 ? localCollectionAssetAllTags : new Collection<TALDATRATagViewModel>();
            // A fresh tag set always starts in its collapsed "show less" state.
            IsStatusBoardShowLess = true;
            IsStatusBoardShowMore = false;
        }
        /// <summary>
        /// Displays error popup window using dialog service.
        /// </summary>
        private async Task DisplayErrorMessage(string errorMessage)
        {
            // Resolved on each call. The null passed last to ShowError is the callback to run
            // after the dialog closes.
            dialogService = IOCManager.Container.ResolveOptional<IDialogService>() as IDialogService;
            await dialogService.ShowError(errorMessage, localizationService.Localize("ApplicationName"), localizationService.Localize("ButtonTextOk"), null);
        }
        /// <summary>
        /// Reached from ShowAlerts when no alerts are active. It opens the tag search page with
        /// ContentType.Alert and the container's SearchTagListViewModel, which may be null if that
        /// type is not registered.
        /// </summary>
        private void AddMoreTags()
        {
            var XamarinFormNavigator = IOCManager.Container.Resolve<INativePage>();

            var selectedViewmodel = IOCManager.Container.ResolveOptional<SearchTagListViewModel>() as SearchTagListViewModel;
            XamarinFormNavigator.XamarinFormSearchTagsPageNavigation(null, selectedViewmodel, Model.ContentType.Alert, null, null, null, false);
        }

    }
}
