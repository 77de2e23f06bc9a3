using Autofac;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Views;
using Newtonsoft.Json.Linq;
using JalvoFen.IOC;
using JalvoFen.Interfaces;
using JalvoFen.Model;
using JalvoFen.Services;
using JalvoFen.ServerSchema;
using JalvoFen.Utilities;
using JalvoFen.ViewModel.TALDATRA;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace JalvoFen.ViewModel
{
    /// <summary>
    /// Add Multi Tag Alert View Model
    /// Provides all the methods and variables used in Add Multi Tag Alert Page
    /// </summary>
    /// <seealso cref="JalvoFen.ViewModel.BaseViewModel" />
    public class AddMultiTagAlertViewModel : BaseViewModel
    {
        #region Field Declarations
        private IInternetConnectivityService internetConnectivityService;
        private IAnalytics analyticsService;
        private ILocalizationService localizationService;
        private IDataAccessService dataAccessService;
        private IDialogService dialogService;
        private IContentService contentService;
        private IUserPreferencesService userPreferencesService;
        private IAlertService alertService;
        private ILogOnService logOnService;
        private List<AlertConfigOperator> operations;
        private AlertConfigOperator selectedOperation;
        private List<string> selectedTags;
        private string selectedTagsCount;
        private Alert selectedAlert;
        private List<Alert> alerts;
        private List<Alert> filteredAlerts;
        private string alertName;
        private string alertDescription;
        private string assetLocation;
        private string pageAction;
        /// <summary>
        /// This defaults to "And" until a stored behaviour says otherwise.
        /// </summary>
        private string andOr = "And";
        private Result selectedAssetValue;
        private AssetList assets;
        private MultiTagAlert multiTagAlert;
        private bool isloading;
        private bool isviewVisiable;
        private bool isdeleteEditVisible;
        private bool issaveVisible;
        private bool istriggerVisible;
        private bool istriggerValue;
        private bool threshold2Visible;
        private bool isdiscrete;
        private bool isnondiscrete;
        private bool suspendAlertEnabled;
        private bool activateAlertEnabled;
        private bool invalidPage;
        private RelayCommand saveMultiTagsCommand;
        private RelayCommand saveMultiTagsAlertCommand;
        private RelayCommand deleteMultiTagsAlertCommand;
        private ICommand addMoreTagsCommand;
        private ICommand editTagCommand;
        private ICommand updateTagsCommand;
        #endregion

        #region Variable Declarations
        /// <summary>
        /// Gets or sets the filtered selected tags.
        /// </summary>
        /// <value>
        /// The filtered selected tags.
        /// </value>
        public List<string> FilteredSelectedTags { get; set; }
        /// <summary>
        /// Gets or sets the alert name hint.
        /// </summary>
        /// <value>
        /// The name of the alert.
        /// </value>
        public string EnterNameAlertName { get; set; }
        /// <summary>
        /// Gets or sets the type of the content.
        /// </summary>
        /// <value>
        /// The type of the content.
        /// </value>
        public ContentType ContentType { get; set; }
        /// <summary>
        /// Gets or sets the trigger alert hint.
        /// </summary>
        /// <value>
        /// The trigger alert when.
        /// </value>
        public string TriggerAlertWhen { get; set; }
        /// <summary>
        /// Gets or sets the alert any.
        /// </summary>
        /// <value>
        /// The alert any.
        /// </value>
        public string AlertAny { get; set; }
        /// <summary>
        /// Gets or sets the alert and.
        /// </summary>
        /// <value>
        /// The alert and.
        /// </value>
        public string AlertAnd { get; set; }
        /// <summary>
        /// Gets or sets the alert condition hint.
        /// </summary>
        /// <value>
        /// The alert condition.
        /// </value>
        public string AlertCondition { get; set; }
        /// <summary>
        /// Gets or sets the alert value hint.
        /// </summary>
        /// <value>
        /// The alert value.
        /// </value>
        public string AlertValue { get; set; }
        /// <summary>
        /// Gets or sets the alert delete hint.
        /// </summary>
        /// <value>
        /// The alert delete.
        /// </value>
        public string AlertDelete { get; set; }
        /// <summary>
        /// Gets or sets the alert edit hint.
        /// </summary>
        /// <value>
        /// The alert edit.
        /// </value>
        public string AlertEdit { get; set; }
        /// <summary>
        /// Gets or sets the pop up delete alert hint.
        /// </summary>
        /// <value>
        /// The pop up delete.
        /// </value>
        public string PopUpDelete { get; set; }
        /// <summary>
        /// Gets or sets the alert save EDIT TAG title.
        /// </summary>
        /// <value>
        /// The pop up save.
        /// </value>
        public string PopUpSave { get; set; }
        /// <summary>
        /// Gets or sets the edit alert tag hint.
        /// </summary>
        /// <value>
        /// The edit alert tag.
        /// </value>
        public string EditAlertTag { get; set; }
        /// <summary>
        /// Gets or sets the alert done hint.
        /// </summary>
        /// <value>
        /// The alert done.
        /// </value>
        public string AlertDone { get; set; }
        /// <summary>
        /// Gets or sets the alert save hint.
        /// </summary>
        /// <value>
        /// The alert save.
        /// </value>
        public string AlertSave { get; set; }
        /// <summary>
        /// Gets or sets the alerts name title.
        /// </summary>
        /// <value>
        /// The name of the string alert.
        /// </value>
        public string StrAlertName { get; set; }
        /// <summary>
        /// Gets or sets the alert situation title.
        /// </summary>
        /// <value>
        /// The string alert situation.
        /// </value>
        public string StrAlertSituation { get; set; }
        /// <summary>
        /// Gets or sets the alert link title.
        /// </summary>
        /// <value>
        /// The string alert link.
        /// </value>
        public string StrAlertLink { get; set; }
        /// <summary>
        /// Gets or sets the alert description title.
        /// </summary>
        /// <value>
        /// The string alert description.
        /// </value>
        public string StrAlertDescription { get; set; }
        /// <summary>
        /// Gets or sets the alert description title for defines multi tag alert.
        /// </summary>
        /// <value>
        /// The string alert description defines.
        /// </value>
        public string StrAlertDescriptionDefines { get; set; }
        /// <summary>
        /// Gets or sets the Popup for activate multi tag alert .
        /// </summary>
        /// <value>
        /// The pop up activate.
        /// </value>
        public string PopUpActivate { get; set; }
        /// <summary>
        /// Gets or sets the Popup for suspend multi tag alert 
        /// </summary>
        /// <value>
        /// The pop up suspended.
        /// </value>
        public string PopUpSuspended { get; set; }
        /// <summary>
        /// Gets or sets the message for showing invalid multi tag alert
        /// </summary>
        /// <value>
        /// The invalid page message.
        /// </value>
        public string InvalidPageMessage { get; set; }
        /// <summary>
        /// Gets or sets the operations.
        /// </summary>
        /// <value>
        /// The operations.
        /// </value>
        public List<AlertConfigOperator> Operations
        {
            get { return operations; }
            set
            {
                if (operations != value)
                {
                    operations = value;
                    RaisePropertyChangedEvent(nameof(Operations));
                }
            }
        }
        /// <summary>
        /// Gets or sets the selected operation.
        /// </summary>
        /// <value>
        /// The selected operation.
        /// </value>
        public AlertConfigOperator SelectedOperation
        {
            get { return selectedOperation; }
            set
            {
                if (selectedOperation != value)
                {
                    // "wr" (between) and "or" (not between) need a second threshold, so Threshold2
                    // is shown only for those two operators. The visibility is updated before the
                    // selection changes, so it is already correct when the selection is announced.
                    if (value != null && (value.OperatorAcronym == "wr" || value.OperatorAcronym == "or"))
                    {
                        Threshold2Visible = true;
                    }
                    else
                    {
                        Threshold2Visible = false;
                    }

                    selectedOperation = value;
                    RaisePropertyChangedEvent(nameof(SelectedOperation));
                }
            }
        }
        /// <summary>
        /// Gets or sets the selected tags.
        /// </summary>
        /// <value>
        /// The selected tags.
        /// </value>
        public List<string> SelectedTags
        {
            get { return selectedTags; }
            set
            {
                if (selectedTags != value)
                {
                    selectedTags = value;
                    RaisePropertyChangedEvent(nameof(SelectedTags));
                }
            }
        }
        /// <summary>
        /// Gets or sets the selected tags count.
        /// </summary>
        /// <value>
        /// The selected tags count.
        /// </value>
        public string SelectedTagsCount
        {
            get { return selectedTagsCount; }
            set
            {
                if (selectedTagsCount != value)
                {
                    selectedTagsCount = value;
                    RaisePropertyChangedEvent(nameof(SelectedTagsCount));
                }
            }
        }
        /// <summary>
        /// Gets or sets the selected alert.
        /// </summary>
        /// <value>
        /// The selected alert.
        /// </value>
        public Alert SelectedAlert
        {
            get { return selectedAlert; }
            set
            {
                if (selectedAlert != value)
                {
                    selectedAlert = value;
                    RaisePropertyChangedEvent(nameof(SelectedAlert));
                }
            }
        }
        /// <summary>
        /// Gets or sets the alerts.
        /// </summary>
        /// <value>
        /// The alerts.
        /// </value>
        public List<Alert> Alerts
        {
            get { return alerts; }
            set
            {
                if (alerts != value)
                {
                    alerts = value;
                    RaisePropertyChangedEvent(nameof(Alerts));
                }
            }
        }
        /// <summary>
        /// Gets or sets the filtered alerts.
        /// </summary>
        /// <value>
        /// The filtered alerts.
        /// </value>
        public List<Alert> FilteredAlerts
        {
            get { return filteredAlerts; }
            set
            {
                if (filteredAlerts != value)
                {
                    filteredAlerts = value;
                    RaisePropertyChangedEvent(nameof(FilteredAlerts));
                }
            }
        }
        /// <summary>
        /// Gets or sets the string for selected alert trigger condition
        /// </summary>
        /// <value>
        /// The and or.
        /// </value>
        public string AndOr
        {
            get { return andOr; }
            set
            {
                if (andOr != value)
                {
                    andOr = value;
                    RaisePropertyChangedEvent(nameof(AndOr));
                }
            }
        }
        /// <summary>
        /// Gets or sets the name of the alert.
        /// </summary>
        /// <value>
        /// The name of the alert.
        /// </value>
        public string AlertName
        {
            get { return alertName; }
            set
            {
                if (alertName != value)
                {
                    alertName = value;
                    RaisePropertyChangedEvent(nameof(AlertName));
                }
            }
        }
        /// <summary>
        /// Gets or sets the alert description.
        /// </summary>
        /// <value>
        /// The alert description.
        /// </value>
        public string AlertDescription
        {
            get { return alertDescription; }
            set
            {
                if (alertDescription != value)
                {
                    alertDescription = value;
                    RaisePropertyChangedEvent(nameof(AlertDescription));
                }
            }
        }
        /// <summary>
        /// Gets or sets the asset location.
        /// </summary>
        /// <value>
        /// The asset location.
        /// </value>
        public string AssetLocation
        {
            get { return assetLocation; }
            set
            {
                if (assetLocation != value)
                {
                    assetLocation = value;
                    RaisePropertyChangedEvent(nameof(AssetLocation));
                }
            }
        }
        /// <summary>
        /// Gets or sets the page action.
        /// </summary>
        /// <value>
        /// The page action.
        /// </value>
        public string PageAction
        {
            get { return pageAction; }
            set
            {
                if (pageAction != value)
                {
                    pageAction = value;
                    RaisePropertyChangedEvent(nameof(PageAction));
                }
            }
        }
        /// <summary>
        /// Gets or sets the selected asset value.
        /// </summary>
        /// <value>
        /// The selected asset value.
        /// </value>
        public Result SelectedAssetValue
        {
            get { return selectedAssetValue; }
            set
            {
                if (selectedAssetValue != value)
                {
                    selectedAssetValue = value;
                    RaisePropertyChangedEvent(nameof(SelectedAssetValue));
                }
            }
        }
        /// <summary>
        /// Gets or sets the assets.
        /// </summary>
        /// <value>
        /// The assets.
        /// </value>
        public AssetList Assets
        {
            get { return assets; }
            set
            {
                if (assets != value)
                {
                    assets = value;
                    RaisePropertyChangedEvent(nameof(Assets));
                }
            }
        }
        /// <summary>
        /// Gets or sets the multi tag alert.
        /// </summary>
        /// <value>
        /// The multi tag alert.
        /// </value>
        public MultiTagAlert MultiTagAlert
        {
            get { return multiTagAlert; }
            set
            {
                if (multiTagAlert != value)
                {
                    multiTagAlert = value;
                    RaisePropertyChangedEvent(nameof(MultiTagAlert));
                }
            }
        }       
        /// <summary>
        /// Gets or sets a value indicating whether this instance is loading.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is loading; otherwise, <c>false</c>.
        /// </value>
        public bool isLoading
        {
            get
            {
                return isloading;
            }
            set
            {
                if (isloading != value)
                {
                    isloading = value;
                    RaisePropertyChangedEvent(nameof(isLoading));
                }
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is viewer visible.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is viewer visible; otherwise, <c>false</c>.
        /// </value>
        public bool isViewVisiable
        {
            get
            {
                return isviewVisiable;
            }
            set
            {
                if (isviewVisiable != value)
                {
                    isviewVisiable = value;
                    RaisePropertyChangedEvent(nameof(isViewVisiable));
                }
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [i is delete edit visible].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [i is delete edit visible]; otherwise, <c>false</c>.
        /// </value>
        public bool iSDeleteEditVisible
        {
            get
            {
                return isdeleteEditVisible;
            }
            set
            {
                if (isdeleteEditVisible != value)
                {
                    isdeleteEditVisible = value;
                    RaisePropertyChangedEvent(nameof(iSDeleteEditVisible));
                }
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [i is save visible].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [i is save visible]; otherwise, <c>false</c>.
        /// </value>
        public bool iSSaveVisible
        {
            get
            {
                return issaveVisible;
            }
            set
            {
                if (issaveVisible != value)
                {
                    issaveVisible = value;
                    RaisePropertyChangedEvent(nameof(iSSaveVisible));
                }
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [i is trigger visible].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [i is trigger visible]; otherwise, <c>false</c>.
        /// </value>
        public bool iSTriggerVisible
        {
            get
            {
                return istriggerVisible;
            }
            set
            {
                if (istriggerVisible != value)
                {
                    istriggerVisible = value;
                    RaisePropertyChangedEvent(nameof(iSTriggerVisible));
                }
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [i is trigger value].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [i is trigger value]; otherwise, <c>false</c>.
        /// </value>
        public bool iSTriggerValue
        {
            get
            {
                return istriggerValue;
            }
            set
            {
                if (istriggerValue != value)
                {
                    istriggerValue = value;
                    RaisePropertyChangedEvent(nameof(iSTriggerValue));
                }
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [threshold2 visible].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [threshold2 visible]; otherwise, <c>false</c>.
        /// </value>
        public bool Threshold2Visible
        {
            get
            {
                return threshold2Visible;
            }
            set
            {
                if (threshold2Visible != value)
                {
                    threshold2Visible = value;
                    RaisePropertyChangedEvent(nameof(Threshold2Visible));
                }
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [i is discrete].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [i is discrete]; otherwise, <c>false</c>.
        /// </value>
        public bool iSDiscrete
        {
            get
            {
                return isdiscrete;
            }
            set
            {
                if (isdiscrete != value)
                {
                    isdiscrete = value;
                    RaisePropertyChangedEvent(nameof(iSDiscrete));
                }
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [i is non discrete].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [i is non discrete]; otherwise, <c>false</c>.
        /// </value>
        public bool iSNonDiscrete
        {
            get
            {
                return isnondiscrete;
            }
            set
            {
                if (isnondiscrete != value)
                {
                    isnondiscrete = value;
                    RaisePropertyChangedEvent(nameof(iSNonDiscrete));
                }
            }
        }       
        /// <summary>
        /// Gets or sets a value indicating whether [suspend alert enabled].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [suspend alert enabled]; otherwise, <c>false</c>.
        /// </value>
        public bool SuspendAlertEnabled
        {
            get
            {
                return suspendAlertEnabled;
            }
            set
            {
                if (suspendAlertEnabled != value)
                {
                    suspendAlertEnabled = value;
                    RaisePropertyChangedEvent(nameof(SuspendAlertEnabled));
                }
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [activate alert enabled].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [activate alert enabled]; otherwise, <c>false</c>.
        /// </value>
        public bool ActivateAlertEnabled
        {
            get
            {
                return activateAlertEnabled;
            }
            set
            {
                if (activateAlertEnabled != value)
                {
                    activateAlertEnabled = value;
                    RaisePropertyChangedEvent(nameof(ActivateAlertEnabled));
                }
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the selected page contains valid multi tag or not
        /// </summary>
        /// <value>
        ///   <c>true</c> if [invalid page]; otherwise, <c>false</c>.
        /// </value>
        public bool InvalidPage
        {
            get
            {
                return invalidPage;
            }
            set
            {
                if (invalidPage != value)
                {
                    invalidPage = value;
                    RaisePropertyChangedEvent(nameof(InvalidPage));
                }
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="AddMultiTagAlertViewModel"/> class.
        /// </summary>
        /// <param name="internetConnectivityService">The internet connectivity service.</param>
        /// <param name="analyticsService">The analytics service.</param>
        /// <param name="localizationService">The localization service.</param>
        /// <param name="dataAccessService">The data access service.</param>
        /// <param name="contentService">The content service.</param>
        /// <param name="selTags">The sel tags.</param>
        /// <param name="contentType">Type of the content.</param>
        /// <param name="alertService">The alert service.</param>
        /// <param name="multiTagAlert">The multi tag alert.</param>
        /// <param name="logOnService">The log on service.</param>
        public AddMultiTagAlertViewModel(IInternetConnectivityService internetConnectivityService,
                                        IAnalytics analyticsService,
                                        ILocalizationService localizationService,
                                        IDataAccessService dataAccessService,
                                        IContentService contentService,
                                        List<string> selTags,
                                        ContentType contentType, 
                                        IAlertService alertService,
                                        ILogOnService logOnService,
                                        MultiTagAlert multiTagAlert)
        {
            this.internetConnectivityService = internetConnectivityService;
            this.analyticsService = analyticsService;
            this.localizationService = localizationService;
            this.dataAccessService = dataAccessService;            
            this.contentService = contentService;
            this.alertService = alertService;
            this.logOnService = logOnService;
            // Both properties share the selTags list, so removals through either one affect the
            // other.
            this.SelectedTags = selTags;
            this.FilteredSelectedTags = selTags;
            this.ContentType = contentType;
            this.MultiTagAlert = multiTagAlert;
            // This uses the initial selected tag count. CreateAlertsForTags later replaces it with
            // the number of built alerts. SelTags must be non-null here.
            SelectedTagsCount = string.Format(this.localizationService.Localize("SelectedAlertTag"), SelectedTags.Count);
            this.EnterNameAlertName = this.localizationService.Localize("EnterAlertName");            
            this.TriggerAlertWhen = this.localizationService.Localize("TriggerAlertWhen");
            this.AlertAny = this.localizationService.Localize("AlertAny");
            this.AlertCondition = this.localizationService.Localize("AlertCondition");
            this.AlertValue = this.localizationService.Localize("AlertValue");
            this.AlertDelete = this.localizationService.Localize("AlertDelete");
            this.AlertEdit = this.localizationService.Localize("AlertEdit");
            this.PopUpDelete = this.localizationService.Localize("PopUpDelete");
            this.PopUpSave = this.localizationService.Localize("PopUpSave");
            this.EditAlertTag = this.localizationService.Localize("AlertEditTag");
            this.AlertDone = this.localizationService.Localize("AlertDone");
            this.AlertSave = this.localizationService.Localize("AlertSave");
            this.StrAlertName= this.localizationService.Localize("AlertName");
            this.StrAlertSituation = this.localizationService.Localize("AlertSituation");
            this.StrAlertLink = this.localizationService.Localize("AlertLink");
            this.StrAlertDescription = this.localizationService.Localize("AlertDescription");
            this.StrAlertDescriptionDefines = this.localizationService.Localize("AlertDescriptionDefines");
            this.AlertAnd = this.localizationService.Localize("And");
            // This writes the field directly, so no change is raised. It also serves as the
            // default title that CreateAlertsForTags falls back to.
            this.pageAction = this.localizationService.Localize("AlertTitle");
            this.PopUpActivate= this.localizationService.Localize("ActivateAlert");
            this.PopUpSuspended= this.localizationService.Localize("SuspendAlert");
            this.InvalidPageMessage = this.localizationService.Localize("MessageUnableToRetrieveAlert");
        }
        #endregion

        #region Methods
        /// <summary>
        /// Creates the list of alerts for the selected tags
        /// </summary>
        public async void CreateAlertsForTags()
        {
            // This runs as async void, so exceptions are not seen by the caller. The loading flag
            // stays set until the method reaches its end.
            isLoading = true;
            this.isViewVisiable = false;

            List<Alert> currentAlerts = new List<Alert>();
            Alerts = new List<Alert>();

            DataAccessResponse<GetContentTagListResponse> tagMetadataResponse = null;

            // Metadata is requested only when a tag list exists. A null response later leaves new
            // alerts without metadata.
            if (selectedTags != null)
            {
                tagMetadataResponse = await this.dataAccessService.GetTagMetadata(SelectedTags.ToArray());
            }
            
            // A fresh MultiTagAlert is created for a new alert, so the code below can read its
            // members without null checks.
            if (MultiTagAlert == null)
            {
                MultiTagAlert = new MultiTagAlert();
              
            }
            if (MultiTagAlert != null)
            {
                // A BehaviorId means an existing alert is being edited, so its stored settings are
                // fetched and copied in. If the fetch returns nothing or returns no BehaviorId,
                // InvalidPage is set, and that keeps the view hidden at the end of this method.
                if (MultiTagAlert.BehaviorId != null)
                {
                    var multiTagAlerts = await this.dataAccessService.GetAlertBehaviour(MultiTagAlert.BehaviorId);
                    if (multiTagAlerts != null && multiTagAlerts.BehaviorId != null)
                    {
                        MultiTagAlert.AndOr = multiTagAlerts.AndOr;
                        MultiTagAlert.Alerts = multiTagAlerts.Alerts;
                        MultiTagAlert.AssetID = multiTagAlerts.AssetID;
                        this.iSDeleteEditVisible = true;

                        // Stored alerts can hold a discrete threshold in its wire form, "0" or
                        // "1". Any discrete threshold that is neither MessageOff nor MessageOn is
                        // mapped back to text for display. "0" becomes MessageOff and every other
                        // value becomes MessageOn. This must run before the per-tag loop, which
                        // reuses these alert objects.
                        currentAlerts = MultiTagAlert.Alerts.ToList<Alert>();
                        (from x in currentAlerts
                         where x.TagMetadata.TagType == TagType.Discrete && (x.Threshold != x.TagMetadata.MessageOff && x.Threshold != x.TagMetadata.MessageOn)
                         select x).ToList().ForEach(s => s.Threshold = s.Threshold == "0" ? s.TagMetadata.MessageOff : s.TagMetadata.MessageOn);

                        (from s in currentAlerts
                         select s).ToList().ForEach(s => s.AlertOperator = new AlertConfigOperator(s.Operator, GetOperatorDisplayName(s.Operator)));

                        if (MultiTagAlert.BehaviorId != null)
                        {
                            // An unnamed behaviour keeps the default localized title.
                            PageAction = string.IsNullOrEmpty(MultiTagAlert.Name) ? pageAction = localizationService.Localize("AlertTitle") : MultiTagAlert.Name;
                        }
                       
                        // Here, "And" maps to false and anything else to true.
                        this.iSTriggerValue = MultiTagAlert.AndOr == "And" ? false : true;
                        AndOr = MultiTagAlert.AndOr;

                        // Only one of Suspend and Activate is enabled at a time, chosen by the
                        // current IsSuspended state.
                        this.SuspendAlertEnabled = MultiTagAlert.IsSuspended ? false : true;
                        this.ActivateAlertEnabled = MultiTagAlert.IsSuspended ? true : false;
                        // A behaviour without a name hides delete, edit, suspend and resume, even
                        // though it was fetched.
                        if (string.IsNullOrEmpty(MultiTagAlert.Name))
                        {
                            this.iSDeleteEditVisible = false;
                            this.SuspendAlertEnabled = false;
                            this.ActivateAlertEnabled = false;
                        }
                        InvalidPage = false;

                    }
                    else
                    {
                        InvalidPage = true;
                    }
                } 
            }
            // This merges the behaviour's stored alerts with the tags the user has selected. A tag
            // that already has a stored alert keeps it. A new tag gets a default alert with "eq",
            // NotifyWhenBackToNormal set, and a zero or first-discrete threshold. When there are
            // no stored alerts, every selected tag gets a default alert.
            foreach (var item in SelectedTags)
            {
                if (MultiTagAlert != null && MultiTagAlert.Alerts != null && MultiTagAlert.Alerts.Count > 0)
                {
                    // Alerts are matched to tags by TagName against the selected tag string. Only
                    // the first match is used if names repeat.
                    var alertAlreadyPrsent = currentAlerts.Where(x => x.TagName == item).FirstOrDefault();
                    if (alertAlreadyPrsent == null)

                    {
                        Alert alert = new Alert();
                        alert.TagName = item.ToString();
                        alert.NotifyWhenBackToNormal = true;
                        // The threshold is set only when metadata came back. Without it the alert
                        // keeps its default threshold and has no TagMetadata. The edit page then
                        // treats it as non-discrete and offers no operators.
                        if (tagMetadataResponse != null && tagMetadataResponse.Data != null && tagMetadataResponse.Data.Tags.Any())
                        {
                            alert.TagMetadata = tagMetadataResponse.Data.Tags.Where(x => x.Fqn == item).FirstOrDefault();
                            if (alert.TagMetadata != null && alert.TagMetadata.TagType == TagType.Discrete)
                            {
                                alert.Threshold = alert.DiscreateValues.FirstOrDefault();
                            }
                            else
                            {
                                alert.Threshold = "0.0";
                                alert.Threshold2 = "0.0";
                            }
                        }
                        alert.Operator = "eq";
                        alert.AlertOperator = new AlertConfigOperator("eq", this.localizationService.Localize("AlertConfigurationEqual"));

                        currentAlerts.Add(alert);
                    }
                    else
                    {
                        (from x in currentAlerts
                         where x.TagMetadata != null && x.TagMetadata.TagType == TagType.Discrete && (x.Threshold != x.TagMetadata.MessageOff && x.Threshold != x.TagMetadata.MessageOn)
                         select x).ToList().ForEach(s => s.Threshold = s.Threshold == "0" ? s.TagMetadata.MessageOff : s.TagMetadata.MessageOn);

                        (from s in currentAlerts
                         where s.TagName == alertAlreadyPrsent.TagName
                         select s).ToList().ForEach(s => s.AlertOperator = new AlertConfigOperator(alertAlreadyPrsent.Operator, GetOperatorDisplayName(alertAlreadyPrsent.Operator)));

                        alertAlreadyPrsent = null;
                    }
                }
                else
                {
                    Alert alert = new Alert();
                    alert.TagName = item.ToString();
                    alert.NotifyWhenBackToNormal = true;
                    // This branch does the same as the new-tag branch above, for the case where
                    // the behaviour has no stored alerts.
                    if (tagMetadataResponse != null && tagMetadataResponse.Data != null && tagMetadataResponse.Data.Tags.Any())
                    {
                        alert.TagMetadata = tagMetadataResponse.Data.Tags.Where(x => x.Fqn == item).FirstOrDefault();
                        if (alert.TagMetadata != null && alert.TagMetadata.TagType == TagType.Discrete)
                        {
                            alert.Threshold = alert.DiscreateValues.FirstOrDefault();
                        }
                        else
                        {
                            alert.Threshold = "0.0";
                            alert.Threshold2 = "0.0";
                        }
                    }
                    alert.Operator = "eq";
                    alert.AlertOperator = new AlertConfigOperator("eq", this.localizationService.Localize("AlertConfigurationEqual"));

                    currentAlerts.Add(alert);
                }
            }

            //Get Asset value
            await this.GetAllAssets();
            // With no stored asset, the first asset in the list is selected by default. A stored
            // AssetID that is not in the list leaves SelectedAssetValue null.
            if (Assets != null && Assets.Result != null && Assets.Result.Length > 0)
            {
                if (!string.IsNullOrEmpty(MultiTagAlert.AssetID))
                {
                    this.SelectedAssetValue = Assets.Result.Where(x => x.Id == multiTagAlert.AssetID).FirstOrDefault();
                }
                else
                {
                    this.SelectedAssetValue = Assets.Result[0];
                }
            }

            Alerts = currentAlerts;

            // Alerts and FilteredAlerts end up as the same list instance, so a removal through one
            // is seen through the other.
            FilteredAlerts = new List<Alert>();
            FilteredAlerts = Alerts;

            this.iSSaveVisible = true;
            this.iSTriggerVisible = true;
            // The count shown is the number of built alerts, which can differ from the count of
            // selected tags shown by the constructor.
            SelectedTagsCount = string.Format(localizationService.Localize("SelectedAlertTag"), Alerts.Count);

            // Save needs at least one alert. The And/Or choice appears only with two or more
            // alerts, because one alert has nothing to combine.
            if (Alerts.Count == 0)
            {
                this.iSSaveVisible = false;
            }

            if (Alerts.Count == 1)
            {
                this.iSTriggerVisible = false;
            }

            // A rolled-out alert hides both Save and delete/edit, so this page cannot change it.
            if (multiTagAlert.IsRolledOutAlert)
            {
                this.iSSaveVisible = false;
                this.iSDeleteEditVisible = false;
            }
            else
            {
                // A stored behaviour can come back with "None" as its AndOr (see the save loop,
                // where the first setting gets "None"). The page would then show no valid choice,
                // so it falls back to "And". iSTriggerValue mirrors that choice: false means
                // "And".
                if (MultiTagAlert.AndOr == "None")
                {
                    AndOr = "And";
                    this.iSTriggerValue = AndOr == "And" ? false : true;
                }
            }

            // The view is shown only after loading finishes and only when the alert could be
            // retrieved.
            isLoading = false;
            this.isViewVisiable = false;
            if (!InvalidPage)
            {
                this.isViewVisiable = true;
            }            
        }
        /// <summary>
        /// Gets the name of the string for operator display.
        /// </summary>
        /// <param name="operatorAcronym">The operator acronym.</param>
        /// <returns></returns>
        public string GetOperatorDisplayName(string operatorAcronym)
        {
            // This resolves the service from the container. The local variable hides the field of
            // the same name, except in the "or" case, which uses the field.
            var localizationService = IOCManager.Container.Resolve<ILocalizationService>();
            // Unknown or null acronyms fall back to the "Equal" label. "wr" uses the range-high
            // hint text here, while the operator picker labels it as "is between".
            switch (operatorAcronym)
            {
                case "gt":
                    return localizationService.Localize("AlertConfigurationGreaterThan");
                case "ge":
                    return localizationService.Localize("AlertConfigurationGreaterEqual");
                case "eq":
                    return localizationService.Localize("AlertConfigurationEqual");
                case "ne":
                    return localizationService.Localize("AlertConfigurationNotEqual");
                case "lt":
                    return localizationService.Localize("AlertConfigurationLessThan");
                case "le":
                    return localizationService.Localize("AlertConfigurationLessEqual");
                case "wr":
                    return localizationService.Localize("AlertConfigurationRangeHighHint");
                case "ct":
                    return localizationService.Localize("AlertConfigurationContains");
                case "nct":
                    return localizationService.Localize("AlertConfigurationDoesNotContain");
                case "ch":
                    return localizationService.Localize("AlertConfigurationChanges");
                case "iz":
                    return localizationService.Localize("AlertConfigurationEnterZone");
                case "oz":
                    return localizationService.Localize("AlertConfigurationExitZone");
                case "or":
                    return this.localizationService.Localize("AlertConfigurationIsNotBetween");
                default:
                    return localizationService.Localize("AlertConfigurationEqual");
            }
        }
        /// <summary>
        /// Initializes the available operations.
        /// </summary>
        public void InitializeAvailableOperations()
        {
            var operationsList = new List<AlertConfigOperator>();
            // The operators offered depend on the tag type. Analog gets comparisons and ranges,
            // discrete gets only equal and not equal, and string gets contains-style tests. Any
            // other type, or missing metadata, leaves the list empty.
            if (SelectedAlert.TagMetadata != null)
            {
                if (SelectedAlert.TagMetadata.TagType == TagType.Analog)
                {
                    operationsList.Add(new AlertConfigOperator("eq", this.localizationService.Localize("AlertConfigurationEqual")));
                    operationsList.Add(new AlertConfigOperator("gt", this.localizationService.Localize("AlertConfigurationGreaterThan")));
                    operationsList.Add(new AlertConfigOperator("ge", this.localizationService.Localize("AlertConfigurationGreaterEqual")));
                    operationsList.Add(new AlertConfigOperator("ne", this.localizationService.Localize("AlertConfigurationNotEqual")));
                    operationsList.Add(new AlertConfigOperator("le", this.localizationService.Localize("AlertConfigurationLessEqual")));
                    operationsList.Add(new AlertConfigOperator("lt", this.localizationService.Localize("AlertConfigurationLessThan")));
                    operationsList.Add(new AlertConfigOperator("wr", this.localizationService.Localize("AlertConfigurationIsBetween")));
                    operationsList.Add(new AlertConfigOperator("or", this.localizationService.Localize("AlertConfigurationIsNotBetween")));
                }
                else if (SelectedAlert.TagMetadata.TagType == TagType.Discrete)
                {
                    operationsList.Add(new AlertConfigOperator("eq", this.localizationService.Localize("AlertConfigurationEqual")));
                    operationsList.Add(new AlertConfigOperator("ne", this.localizationService.Localize("AlertConfigurationNotEqual")));
                }
                else if (SelectedAlert.TagMetadata.TagType == TagType.String)
                {
                    operationsList.Add(new AlertConfigOperator("ct", this.localizationService.Localize("AlertConfigurationContains")));
                    operationsList.Add(new AlertConfigOperator("nct", this.localizationService.Localize("AlertConfigurationDoesNotContain")));
                    operationsList.Add(new AlertConfigOperator("eq", this.localizationService.Localize("AlertConfigurationEqual")));
                    operationsList.Add(new AlertConfigOperator("ne", this.localizationService.Localize("AlertConfigurationNotEqual")));
                }
            }

            Operations = operationsList;
        }
        /// <summary>
        /// Alerts the delete tag.
        /// </summary>
        /// <param name="alert">The alert.</param>
        public void AlertDeleteTag(Alert alert)
        {            
            // Alerts is removed from in place and then reassigned through an empty list. The
            // setter only raises a change when the reference differs, so reassigning the same list
            // directly would not refresh the binding.
            var alerts = this.Alerts;
            alerts.Remove(alert);
            this.Alerts = new List<Alert>();
            this.Alerts = alerts;            
            // Tags are removed by RowName. SelectedTags and FilteredSelectedTags start as the same
            // list, so the second Remove finds nothing left to remove unless one of them was
            // reassigned.
            this.SelectedTags.Remove(alert.RowName);
            this.FilteredSelectedTags.Remove(alert.RowName);
            SelectedTagsCount = string.Format(localizationService.Localize("SelectedAlertTag"), SelectedTags.Count);
            this.iSSaveVisible = true;
            this.iSTriggerVisible = true;

            // The Save and trigger visibility rules here are the same as at the end of
            // CreateAlertsForTags: zero tags hides Save, and one tag hides And/Or.
            if (SelectedTags.Count == 0)
            {
                this.iSSaveVisible = false;
            }
            
            if (SelectedTags.Count == 1)
            {
                this.iSTriggerVisible = false;
            }
        }
        /// <summary>
        /// Deletes the multi tags alert.
        /// </summary>
        public async void DeleteMultiTagsAlert()
        {
            // In demo mode, deletion is refused before any token is requested.
            var demoService = IOCManager.Container.Resolve<IDemoService>();
            if (demoService.IsDemoActive)
            {
                await DisplayErrorMessage(localizationService.Localize("DemoAlertDeleteMessage"));
                return;
            }

            isLoading = true;
            try
            {
                var accessToken = await logOnService.RetrieveAccessToken();
                // The alert is deleted by its Name, not by its BehaviorId.
                var response = await alertService.DeleteMutliTagsAlert(accessToken, MultiTagAlert.Name);
                if (response)
                {
                    Messenger.Default.Send<MessengerMessage>(MessengerMessage.AlertDelete);
                    var nativePage= IOCManager.Container.Resolve<INativePage>();
                    // On iOS, the toast is posted to the main thread and both native controllers
                    // are dismissed. Other platforms return through Forms navigation to the alerts
                    // page without a toast.
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                        var toastService = IOCManager.Container.Resolve<IToastService>();
                        toastService.Show(localizationService.Localize("DeleteAlertSuccess"), localizationService.Localize("SearchTagLimitToastDISMISS"), DismissToastMessage);
                     });

                       nativePage.DismissModalViewController();

                       nativePage.DissmissCurrentViewControllerForTab();
                     }
                     else
                    {
                        nativePage.XamarinFormAlertsNavigation(string.Empty);
                    }
                }
                else
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                    var toastService = IOCManager.Container.Resolve<IToastService>();
                    toastService.Show(localizationService.Localize("UnexpectedErrorMessage"), localizationService.Localize("SearchTagLimitToastDISMISS"), DismissToastMessage);
                });
                }
            }
            catch (Exception ex)
            {
                // Failures are tracked only, and no message is shown. The finally block always
                // clears the loading flag.
                analyticsService.TrackException("MultiTageViewModel_DeleteMultiTagsAlert: Error occurred while deleting the alerts " + ex);
            }
            finally
            {
                isLoading = false;
            }
        }
        /// <summary>
        /// Activates the alert.
        /// </summary>
        public async void ActivateAlert()
        {
            var demoService = IOCManager.Container.Resolve<IDemoService>();
            if (demoService.IsDemoActive)
            {
                await DisplayErrorMessage(localizationService.Localize("DemoAlertActivateMessage"));
                return;
            }
            // The payload is {"Resume": [BehaviorId]}, which is the same shape that SuspendedAlert
            // sends under "Suspend".
            JObject alertEnabledPayload = new JObject();
            alertEnabledPayload.Add("Resume", new JArray(MultiTagAlert.BehaviorId));

            // Failures from the token or service call are tracked, and loading is always cleared.
            isLoading = true;
            try
            {
            var accessToken = await logOnService.RetrieveAccessToken();
            var response = await alertService.UpdateEnabledStates(accessToken, alertEnabledPayload);
            // A false response just clears loading, with no message shown.
            if (response)
            {
                Messenger.Default.Send<MessengerMessage>(MessengerMessage.AlertResume);
                var nativePage = IOCManager.Container.Resolve<INativePage>();
                if (Device.RuntimePlatform == Device.iOS)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                    var toastService = IOCManager.Container.Resolve<IToastService>();
                    toastService.Show(localizationService.Localize("AlertActivated"), localizationService.Localize("SearchTagLimitToastDISMISS"), DismissToastMessage);
                });

                    nativePage.DismissModalViewController();

                    nativePage.DissmissCurrentViewControllerForTab();
                }
                else
                {
                    nativePage.XamarinFormAlertsNavigation(string.Empty);
                }
            }

            }
            catch (Exception ex)
            {
                analyticsService.TrackException("MultiTageViewModel_ActivateAlert: Error occurred while activating the alert " + ex);
            }
            finally
            {
                isLoading = false;
            }
        }
        /// <summary>
        /// Suspendeds the alert.
        /// </summary>
        public async void SuspendedAlert()
        {
            var demoService = IOCManager.Container.Resolve<IDemoService>();
            if (demoService.IsDemoActive)
            {
                await DisplayErrorMessage(localizationService.Localize("DemoAlertSuspendMessage"));
                return;
            }
            // Unlike ActivateAlert, loading is shown before the payload is built.
            isLoading = true;
            try
            {
            JObject alertEnabledPayload = new JObject();
            // This builds the payload {"Suspend": [BehaviorId]}.
            alertEnabledPayload.Add("Suspend", new JArray(MultiTagAlert.BehaviorId));
            var accessToken = await logOnService.RetrieveAccessToken();
            var response = await alertService.UpdateEnabledStates(accessToken, alertEnabledPayload);
            if (response)
            {
                Messenger.Default.Send<MessengerMessage>(MessengerMessage.AlertSuspended);
                var nativePage = IOCManager.Container.Resolve<INativePage>();
                if (Device.RuntimePlatform == Device.iOS)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                    var toastService = IOCManager.Container.Resolve<IToastService>();
                    toastService.Show(localizationService.Localize("AlertSuspended"), localizationService.Localize("SearchTagLimitToastDISMISS"), DismissToastMessage);
                 });

                    nativePage.DismissModalViewController();

                    nativePage.DissmissCurrentViewControllerForTab();
                }
                else
                {
                    nativePage.XamarinFormAlertsNavigation(string.Empty);
                }
            }

            }
            catch (Exception ex)
            {
                analyticsService.TrackException("MultiTageViewModel_SuspendedAlert: Error occurred while suspending the alert " + ex);
            }
            finally
            {
                isLoading = false;
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// Gets the save multi tags command.
        /// </summary>
        /// <value>
        /// The save multi tags command.
        /// </value>
        public ICommand SaveMultiTagsCommand
        {
            get
            {
                return saveMultiTagsCommand ?? (saveMultiTagsCommand = new RelayCommand(openMultiTagAlerts));
            }
        }
        /// <summary>
        /// Gets the save multi tags alert command.
        /// </summary>
        /// <value>
        /// The save multi tags alert command.
        /// </value>
        public ICommand SaveMultiTagsAlertCommand
        {
            get
            {
                return saveMultiTagsAlertCommand ?? (saveMultiTagsAlertCommand = new RelayCommand(this.SaveMultiTagsAlert));
            }       
        }
        /// <summary>
        /// Gets the delete multi tags alert command.
        /// </summary>
        /// <value>
        /// The delete multi tags alert command.
        /// </value>
        public ICommand DeleteMultiTagsAlertCommand
        {
            get
            {
                return deleteMultiTagsAlertCommand ?? (deleteMultiTagsAlertCommand = new RelayCommand(this.DeleteMultiTagsAlert));
            }
        }
        /// <summary>
        /// Gets the add more tags command.
        /// </summary>
        /// <value>
        /// The add more tags command.
        /// </value>
        public ICommand AddMoreTagsCommand
        {
            get
            {
                return addMoreTagsCommand ?? (addMoreTagsCommand = new RelayCommand(this.AddMoreTags));
            }
        }
        /// <summary>
        /// Gets the edit tag command.
        /// </summary>
        /// <value>
        /// The edit tag command.
        /// </value>
        public ICommand EditTagCommand
        {
            get
            {
                return editTagCommand ?? (editTagCommand = new RelayCommand<Alert>(this.AlertEditTag));
            }
        }
        /// <summary>
        /// Gets the update tags command.
        /// </summary>
        /// <value>
        /// The update tags command.
        /// </value>
        public ICommand UpdateTagsCommand
        {
            get
            {
                return updateTagsCommand ?? (updateTagsCommand = new RelayCommand(this.UpdateTags));
            }
        }

        /// <summary>
        /// A new Command is created on each read, so binding code should not rely on getting the
        /// same instance back.
        /// </summary>
        public ICommand DismissSaveMultiTagsAlertPageCommand =>
           new Command(() =>
           {
               var navigationService = IOCManager.Container.Resolve<INativePage>();
               navigationService.DismissSaveMultiTagAlertViewController();
           });
        /// <summary>
        /// Gets the command to dismiss the edit tag page.
        /// </summary>
        /// <value>
        /// The dismiss edit tag page command.
        /// </value>
        public ICommand DismissEditTagPageCommand =>
             new Command(() =>
             {
                 var navigationService = IOCManager.Container.Resolve<INativePage>();
                 navigationService.DismissEditTagViewController();
             });
        /// <summary>
        /// Dismisses the toast message.
        /// </summary>
        public void DismissToastMessage()
        {
            // The toast is dismissed on the main thread because this callback can be invoked from
            // elsewhere.
            Device.BeginInvokeOnMainThread(() =>
            {
                var toastService = IOCManager.Container.Resolve<IToastService>();
                toastService.Dismiss();
            });
        }
        /// <summary>
        /// Gets the command to dismiss the Multi Tag Alert page.
        /// </summary>
        /// <value>
        /// The dismiss page command.
        /// </value>
        public ICommand DismissPageCommand =>
           new Command(() =>
           {
               var navigationService = IOCManager.Container.Resolve<INativePage>();
               navigationService.DissmissCurrentViewControllerForTab();
           });
        #endregion

        #region Asynchronous method        
        /// <summary>
        /// Gets all assets.
        /// </summary>
        private async Task GetAllAssets()
        {
            try
            {
                Filter assetFilterByNoAssetTags = new Filter
                {
                    Entities = new[]
                      {
                             "Asset"
                      },
                    IncludeAll = true
                };
                List<Filter> searchFilter = new List<Filter>();
                searchFilter.Add(assetFilterByNoAssetTags);
                // The query is empty and restricted to "Asset" entities, with IncludeAll set. At
                // most 500 assets are returned.
                var query = new SearchSuggestQuery()
                {
                    Query = "",
                    Top = 500,
                    Filter = searchFilter
                };
                var response = await this.dataAccessService.GetSearchSuggestResult(query);
                // A null response keeps the previous Assets value. Exceptions are tracked and
                // swallowed, so the caller keeps running.
                if (response != null)
                {
                    Assets = response;
                }
            }
            catch (Exception ex)
            {
                analyticsService.TrackException(ex, "AddMultiTagAlertViewModel.GetAllAssets: Unable to get asset list.");
            }
            finally
            {                   
                // This event is recorded whether or not the fetch succeeded.
                analyticsService.TrackEvent("AddMultiTagAlertViewModel.GetAllAssets");
            }
        }
        /// <summary>
        /// Updates the tags.
        /// </summary>
        private void UpdateTags()
        {         
            // This is marshalled to the main thread because it resets bound collections and
            // dismisses a page.
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    var alerts = new List<Alert>();
                    // SelectedOperation must be set before this runs. A null value throws here,
                    // and the catch below only records it.
                    SelectedAlert.AlertOperator = SelectedOperation;
                    SelectedAlert.Operator = SelectedAlert.AlertOperator.OperatorAcronym;
                    (from x in Alerts
                     where x.TagName == SelectedAlert.TagName
                     select SelectedAlert).ToList();
                    // The edited SelectedAlert is the same object held in Alerts, so the change is
                    // already in the list. The swap through an empty list forces the binding to
                    // refresh, as in AlertDeleteTag.
                    alerts = Alerts;
                    this.Alerts = new List<Alert>();
                    this.Alerts = alerts;
                    DismissEditTagPageCommand.Execute(null);
                }
                catch (Exception ex)
                {
                    analyticsService.TrackException(ex, "AddMultiTagAlertViewModel.UpdateTags: Unable to update tag.");
                }
            });
        }
        /// <summary>
        /// Adds more tags.
        /// </summary>
        private void AddMoreTags()
        {
            List<string> tagNames = new List<string>();

            // RowName values are passed as the tags that are already chosen.
            if (Alerts != null)
            {
                for (int i = 0; i < Alerts.Count; i++)
                {
                    tagNames.Add(Alerts[i].RowName);
                }
            }
            // The current alerts are written back so the tag search page receives them with the
            // alert. When it returns, CreateAlertsForTags can keep their settings.
            multiTagAlert.Alerts = Alerts;
            var nativePage = IOCManager.Container.Resolve<INativePage>();
            var searchTagListViewModel = IOCManager.Container.ResolveOptional<SearchTagListViewModel>();
            nativePage.XamarinFormSearchTagsPageNavigation(tagNames, searchTagListViewModel, ContentType.Alert, multiTagAlert);
        }
        /// <summary>
        /// Alerts the edit tag.
        /// </summary>
        /// <param name="alert">The alert.</param>
        private void AlertEditTag(Alert alert)
        {
            // Setting null first makes the setter raise a change even when the same alert is
            // edited twice.
            SelectedAlert = null;
            SelectedAlert = alert;

            // Missing metadata is treated as non-discrete.
            if (SelectedAlert.TagMetadata != null && SelectedAlert.TagMetadata.TagType == TagType.Discrete)
            {
                this.iSDiscrete = true;
                this.iSNonDiscrete = false;
            }
            else
            {
                this.iSDiscrete = false;
                this.iSNonDiscrete = true;
            }

            InitializeAvailableOperations();
            // A new alert with no operator uses the first allowed one. This throws when Operations
            // is empty, which happens when the tag has no metadata or an unlisted type.
            this.SelectedOperation = SelectedAlert.AlertOperator != null ? SelectedAlert.AlertOperator : Operations[0];
            var mainpage = IOCManager.Container.Resolve<INativePage>();
            mainpage.XamarinFormMultiTagAlertEditTagPageNavigation(this, alert);
        }
        /// <summary>
        /// Saves the multi tags alert.
        /// </summary>
        private async void SaveMultiTagsAlert()
        {
            // In demo mode, changes are refused with a message before any service call is made.
            var demoService = IOCManager.Container.Resolve<IDemoService>();
            if (demoService.IsDemoActive)
            {
                await DisplayErrorMessage(localizationService.Localize("DemoAlertSaveMessage"));
                return;
            }

            isLoading = true;
            try
            {
                // A new object is built for the request, so the bound MultiTagAlert is left
                // unchanged if saving fails. SelectedAssetValue must be non-null here. Otherwise
                // the exception below is only tracked.
                JalvoFen.ServerSchema.MultiTagAlert multiTagAlert = new MultiTagAlert();
                multiTagAlert.Name = MultiTagAlert.Name;
                multiTagAlert.UserName = MultiTagAlert.UserName;
                multiTagAlert.Description = MultiTagAlert.Description;
                multiTagAlert.AssetID = this.SelectedAssetValue.Id;
                multiTagAlert.AndOr = AndOr;
                
                // Alerts and alertSettings are built from the same list in the same order. The
                // index-based loops below depend on that.
                multiTagAlert.Alerts = Alerts.ToList<Alert>();
                multiTagAlert.alertSettings = (from a in Alerts
                                               select a.ConvertToAlertSetting()).ToList<AlertSetting>();

                multiTagAlert.BehaviorId = MultiTagAlert.BehaviorId;
                // The first setting always carries "None" and every later one carries the chosen
                // AndOr. The join therefore sits between a setting and the one before it. For
                // three tags with "Or" the values are None, Or, Or.
                for (int i = 0; i < multiTagAlert.alertSettings.Count; i++)
                {
                    if (i == 0)
                    {
                        multiTagAlert.alertSettings[i].TriggerConditionValue = "None";
                    }
                    else
                    {
                        multiTagAlert.alertSettings[i].TriggerConditionValue = AndOr;
                    }
                }
                // The server stores a discrete threshold as "0" or "1", not as text. The threshold
                // is compared case-insensitively with the tag's first discrete value: a match
                // sends "0" and anything else sends "1". For example, with discrete values ["Off",
                // "On"], a threshold of "ON" is sent as "1" and "off" as "0". Index i is shared
                // with alertSettings, which works only because both lists were built from Alerts
                // in the same order.
                for (int i = 0; i < multiTagAlert.Alerts.Count; i++)
                {
                    if (multiTagAlert.Alerts[i].TagMetadata != null && multiTagAlert.Alerts[i].TagMetadata.TagType == TagType.Discrete && multiTagAlert.Alerts[i].DiscreateValues != null)
                    {
                        multiTagAlert.alertSettings[i].Value = multiTagAlert.alertSettings[i].Value.ToLowerInvariant() == multiTagAlert.Alerts[i].DiscreateValues[0].ToLowerInvariant() ? "0" : "1";
                    }
                }
        

                var accessToken = await logOnService.RetrieveAccessToken();
                var response = await alertService.CreatedMultiTagAlert(accessToken, multiTagAlert);
                // A null response shows a generic error toast. Any non-null response is treated as
                // success, broadcast as AlertAdded, and followed by navigation back.
                if (response != null)
                {
                    Messenger.Default.Send<MessengerMessage>(MessengerMessage.AlertAdded);
                    var nativePage = IOCManager.Container.Resolve<INativePage>();
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            var toastService = IOCManager.Container.Resolve<IToastService>();
                            toastService.Show(localizationService.Localize("SaveAlert"), localizationService.Localize("SearchTagLimitToastDISMISS"), DismissToastMessage);
                        });

                        nativePage.DismissModalViewController();

                        nativePage.DissmissCurrentViewControllerForTab();
                        
                    }
                    else
                    {
                        nativePage.XamarinFormAlertsNavigation(string.Empty);
                    }
                }
                else
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        var toastService = IOCManager.Container.Resolve<IToastService>();
                        toastService.Show(localizationService.Localize("UnexpectedErrorMessage"), localizationService.Localize("SearchTagLimitToastDISMISS"), DismissToastMessage);
                    });
                }
            }
            catch (Exception ex)
            {
                // An exception whose message contains ":forbidden", in any case, is shown to the
                // user as a role or location error. Every other error is only tracked, and the
                // user sees nothing.
                if (ex.Message.ToLower(CultureInfo.InvariantCulture).Contains(":forbidden"))
                {
                    var lmessage = localizationService.Localize("MessageAlertViewerRoleUserLocationErrorMessage");
                    await DisplayErrorMessage(string.Format(lmessage, ""));
                }
                else
                    analyticsService.TrackException("MultiTageViewModel_SaveMultiTagsAlert: Error occurred while saving the alerts " + ex);
            }
            finally
            {
                isLoading = false;
            }
        }
        /// <summary>
        /// Opens the multi tag alerts.
        /// </summary>
        private void openMultiTagAlerts()
        {
            var nativePage = IOCManager.Container.Resolve<INativePage>();
            nativePage.XamarinFormSaveMultiTagAlertPageNavigation(this);
        }
        /// <summary>
        /// Displays the error message.
        /// </summary>
        /// <param name="errorMessage">The error message.</param>
        private async Task DisplayErrorMessage(string errorMessage)
        {
            // The dialog service is resolved on every call. ResolveOptional can return null, and
            // this code does not check for it.
            dialogService = IOCManager.Container.ResolveOptional<IDialogService>();
            await dialogService.ShowError(errorMessage, localizationService.Localize("ApplicationName"), localizationService.Localize("ButtonTextOk"), null);
        }
        #endregion
    }
}
