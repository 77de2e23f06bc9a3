using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Messaging;
using JalvoFen.Interfaces;
using JalvoFen.Interfaces.TALDATRA;
using JalvoFen.Model;
using JalvoFen.Services;

namespace JalvoFen.ViewModel.TALDATRA
{
    /// <summary>
    /// Base of the displays that list the content's tags (quick view, map): one tag view model per
    /// tag of the open content, kept in step with the tag selection and the content refreshes.
    /// </summary>
    public class SelectionDisplayViewModel : BaseDisplayViewModel
    {
        private bool isRefreshing;
        private bool offlineData;

        public SelectionDisplayViewModel(ILocalizationService localizationService, IAlertService alertService, IAnalytics analyticsService, IWWOSelectionService selectionService, TALDATRADataService taldatraDataService)
            : base(localizationService, alertService)
        {
            LocalizationService = localizationService;
            AlertService = alertService;
            AnalyticsService = analyticsService;
            SelectionService = selectionService;
            TALDATRADataService = taldatraDataService;
        }

        /// <summary>
        /// Raised after the selection of a tag changed.
        /// </summary>
        public event EventHandler SelectionChanged;

        public ObservableCollection<TALDATRATagViewModel> Tags { get; } = new ObservableCollection<TALDATRATagViewModel>();

        public bool IsRefreshing
        {
            get => isRefreshing;
            set
            {
                isRefreshing = value;
                RaisePropertyChangedEvent(nameof(IsRefreshing));
            }
        }

        public bool OfflineData
        {
            get => offlineData;
            set
            {
                offlineData = value;
                RaisePropertyChangedEvent(nameof(OfflineData));
            }
        }

        protected ILocalizationService LocalizationService { get; private set; }

        protected IAlertService AlertService { get; private set; }

        protected IAnalytics AnalyticsService { get; private set; }

        protected IWWOSelectionService SelectionService { get; private set; }

        protected TALDATRADataService TALDATRADataService { get; private set; }

        /// <summary>
        /// Starts following the content refreshes and the selection, and builds the tag list from
        /// the content already loaded.
        /// </summary>
        public void Setup()
        {
            Messenger.Default.Register<MessengerMessage>(this, MessengerMessageReceived);
            SelectionService.SelectionChanged += SelectionServiceSelectionChanged;
            IsRefreshing = TALDATRADataService.IsRefreshing;
            if (TALDATRADataService.CurrentContentDetails != null)
            {
                UpdateTagViewModels();
            }
        }

        public void Cleanup()
        {
            Messenger.Default.Unregister<MessengerMessage>(this, MessengerMessageReceived);
            SelectionService.SelectionChanged -= SelectionServiceSelectionChanged;
        }

        /// <summary>
        /// Rebuilds the tag view models from the content's tags: state tags for string and discrete
        /// tags, analog tags otherwise, each marked as selected when the selection holds it.
        /// </summary>
        public void UpdateTagViewModels()
        {
            var contentId = TALDATRADataService.CurrentContentDetails.ContentId;
            Tags.Clear();
            foreach (var tag in TALDATRADataService.CurrentContentDetails.Tags)
            {
                tag.UpdateLastValue();
                TALDATRATagViewModel tagViewModel;
                if (tag is TALDATRAStringTag stringTag)
                {
                    tagViewModel = new TALDATRAStateTagViewModel(stringTag, contentId, AnalyticsService, AlertService, stringTag.MessageOn, stringTag.MessageOff)
                    {
                        PercentageInState = stringTag.LastValuePercentageInState.ToString("0.#")
                    };
                }
                else if (tag is TALDATRAAnalogTag analogTag)
                {
                    tagViewModel = new TALDATRAAnalogTagViewModel(analogTag, contentId, AnalyticsService, AlertService);
                }
                else
                {
                    tagViewModel = new TALDATRATagViewModel(tag, contentId, AnalyticsService, AlertService);
                }

                tagViewModel.GeoLocation = tag.GeoLocation;
                tagViewModel.PendingUpdate = false;
                tagViewModel.IsSelected = SelectionService.IsTagSelected(tag.Fqn);
                Tags.Add(tagViewModel);
            }

            RaisePropertyChangedEvent(nameof(Tags));
        }

        /// <summary>
        /// Selects the tag when it is not selected, else deselects it.
        /// </summary>
        public void ToggleSelection(TALDATRATagViewModel tagViewModel)
        {
            if (SelectionService.IsTagSelected(tagViewModel.Name))
            {
                OnTagDeselected(tagViewModel);
            }
            else
            {
                OnTagSelected(tagViewModel);
            }
        }

        public void OnTagSelected(TALDATRATagViewModel tagViewModel)
        {
            AnalyticsService.TrackEvent("TagSelection");
            SelectionService.SelectTag(tagViewModel.Name);
        }

        public void OnTagDeselected(TALDATRATagViewModel tagViewModel)
        {
            AnalyticsService.TrackEvent("TagDeselection");
            SelectionService.DeselectTag(tagViewModel.Name);
        }

        public void ClearTags()
        {
            Tags.Clear();
        }

        /// <summary>
        /// Loads the content's data again, bypassing the cache.
        /// </summary>
        public Task Refresh()
        {
            return TALDATRADataService.RefreshContent(false);
        }

        private void SelectionServiceSelectionChanged(object sender, EventArgs e)
        {
            foreach (var tag in Tags)
            {
                tag.IsSelected = SelectionService.IsTagSelected(tag.Name);
            }

            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void MessengerMessageReceived(MessengerMessage message)
        {
            switch (message)
            {
                case MessengerMessage.ContentDataRefreshStarted:
                    IsRefreshing = true;
                    break;
                case MessengerMessage.DefaultDisplayDataReady:
                    UpdateTagViewModels();
                    break;
                case MessengerMessage.ContentDataRefreshed:
                    UpdateTagViewModels();
                    OfflineData = TALDATRADataService.CurrentContentDetails.ContentDataState != DataAccessState.LoadedOnlineData;
                    IsRefreshing = false;
                    break;
                case MessengerMessage.ContentIsOffline:
                    OfflineData = TALDATRADataService.CurrentContentDetails.ContentDataState != DataAccessState.Unauthorized;
                    break;
            }
        }
    }
}
