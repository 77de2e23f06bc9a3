/*
 * Turns the user's selected tags into chart series and picks a chart style from the kinds of those
 * tags and from the content's default display. A selection change or a messenger message calls
 * CreateSeries. That method snapshots the old series so their toggle states carry over, chooses
 * the style, fills the settings, builds line, Gantt or Pareto series, shortens their names and
 * decides whether the time axis shows only times. All tag data, comments, events and times come
 * from the data service's shared CurrentContentDetails. Messages arrive only between Setup and
 * Cleanup, so the two calls must be paired.
 */
using System;
using System.Linq;
using JalvoFen.Interfaces;
using JalvoFen.Model;
using JalvoFen.IOC;
using JalvoFen.Utilities;
using System.Collections.ObjectModel;
using JalvoFen.Interfaces.TALDATRA;
using GalaSoft.MvvmLight.Views;
using Humanizer;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using JalvoFen.ViewModel.TALDATRA;
using GalaSoft.MvvmLight.Command;
using Xamarin.Forms;
using Autofac;
using JalvoFen.Services;
using JalvoFen.ServerSchema;

namespace JalvoFen.ViewModel
{
    /// <summary>
    /// Bindable state for the chart screen. Series is the one collection the view draws, and
    /// CreateSeries rebuilds it in place for each refresh.
    /// </summary>
    public class TALDATRAChartViewModel : BaseViewModel
    {
        public enum ChartType
        {
            OneScaleChart,
            MultiScaleChart,
            // the chart screens' names for the same kinds
            SingleScale = OneScaleChart,
            MultiScale = MultiScaleChart
        }

        #region  Constants

        public const int LegendTimingSerieId = 999;

        #endregion


        #region -- Private variables --

        /// <summary>
        /// Mirrors the data service's refresh state. While it is true, selection changes and
        /// time-frame updates are ignored.
        /// </summary>
        private bool isRefreshing;
        private bool isZooming;
        private IWWOSelectionService selectionService;
        private ILocalizationService localizationService;
        private IDataAccessService dataAccessService;
        private ChartStyle chartStyle = ChartStyle.Line;
        /// <summary>
        /// The scale mode the view shows. UpdateSettings sometimes writes this field directly, and
        /// those writes raise no change notification of their own.
        /// </summary>
        private ChartType currentActiveChartType;

        private bool multiscaleButtonIsVisible;

        private ICurrentlySelectedService currentlySelectedService;
        private IDateFormatterService dateFormatterService;
        private IChartSeriesCreator chartSeriesCreator;

        private IDialogService dialogService;
        private INavigationService navigationService;
        private TALDATRADataService taldatraDataService;

        private bool offlineData;

        //Stores the choices the user made on what type of display they want for multi selections, so that when the user swtiches between Pareto and non Pareto the users selection is recorded.
        private ChartType currentMultipleSeriesChartType = ChartType.MultiScaleChart;
        public ObservableCollection<Serie> Series { get; private set; }

        /// <summary>
        /// Snapshot of Series taken after the last Gantt build. It restores Gantt toggle states on
        /// the next build, and CreateParetoSeries uses it to decide which Pareto serie starts
        /// toggled on.
        /// </summary>
        private ObservableCollection<Serie> previousGanttSelectedSeries = new ObservableCollection<Serie>();
        #endregion


        #region -- Public Events --

        public event EventHandler<TALDATRATooltipValueEventArgs> UpdatedTooltipValue;

        public event EventHandler CommentsRefreshed;

        public event EventHandler EventsRefreshed;

        #endregion

        #region -- Public Properties --
        public bool DataRefreshed { get; set; }

        public ChartStyle ChartStyle {
            get => chartStyle;
            set
            {
                chartStyle = value;
                RaisePropertyChangedEvent();
            }
        }

        public bool HasIsoTimeOnXAxis { get; set; }

        public bool XAxisTimeIsIsoAndSameDay { get; set; }

        public ChartType CurrentActiveChartType {
            get => currentActiveChartType;
            set
            {
                currentActiveChartType = value;
                RaisePropertyChangedEvent();
            }
        }

        public bool IsRefreshing {
            get => isRefreshing;
            set
            {
                isRefreshing = value;
                RaisePropertyChangedEvent();
            }
        }


        public bool IsZooming {
            get => isZooming;
            set
            { isZooming = value; RaisePropertyChangedEvent(); }
        }


        /// <summary>
        /// The Pareto case and the default case use the same key. Only the Column style gets the
        /// table-specific text.
        /// </summary>
        public string NoSelectionText {
            get {
                switch (ChartStyle)
                {
                    case ChartStyle.Pareto:
                        return localizationService.Localize("ChartTagNoSelectionText");
                    case ChartStyle.Column:
                        return localizationService.Localize("ChartTableNoSelectionText");
                    default:
                        return localizationService.Localize("ChartTagNoSelectionText");
                }

            }
        }

        public string NoSelectionTextLandscape {
            get
            {
                switch (ChartStyle)
                {
                    case ChartStyle.Pareto:
                        return localizationService.Localize("ChartTagLandscapeNoSelectionText");
                    case ChartStyle.Column:
                        return localizationService.Localize("ChartTableLandscapeNoSelectionText");
                    default:
                        return localizationService.Localize("ChartTagLandscapeNoSelectionText");
                }
            }
        }

        public bool MultiscaleButtonIsVisible {
            get => multiscaleButtonIsVisible;
            set
            {
                multiscaleButtonIsVisible = value;
                RaisePropertyChangedEvent();
            }
        }


        /// <summary>
        /// Falls back to the current time when the content has no end time. CreateTimingSeries
        /// passes this value to the series creator, and CreateSeries uses it in its same-day check.
        /// </summary>
        public DateTime ContentEndTime {
            get
            {
                if (taldatraDataService.CurrentContentDetails.EndTime != null)
                {
                    return (DateTime)taldatraDataService.CurrentContentDetails.EndTime;
                }
                else
                {
                    return DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Falls back to the current time when the content has no start time. As a result, the
        /// MinValue check in CreateSeries only fails when the content really stores
        /// DateTime.MinValue.
        /// </summary>
        public DateTime ContentStartTime {
            get
            {
                if (taldatraDataService.CurrentContentDetails.StartTime != null)
                {
                    return (DateTime)taldatraDataService.CurrentContentDetails.StartTime;
                }
                else
                {
                    return DateTime.Now;
                }
            }
        }

        public bool OfflineData {
            get
            { return offlineData; }
            set { offlineData = value; RaisePropertyChangedEvent(); }
        }

        public string OfflineMessage { get; private set; }


        public bool IsSetup { get; private set; }

        public int NumStates { get; set; }

        /// <summary>
        /// Set by the view. It is called at most once per UpdateEventsInSeries(true) pass, when any
        /// selected tag has too many events.
        /// </summary>
        public Action DisplayTooManyEventsMessage { get; set; }

        protected IAnalytics AnalyticsService { get; private set; }

        #endregion


        /// <summary>
        /// Only stores the dependencies and subscribes to selection changes. Messenger registration
        /// is left to Setup, so IsSetup stays false until that call.
        /// </summary>
        public TALDATRAChartViewModel(IWWOSelectionService selectionService,
                                 ILocalizationService localizationService,
                                 ICurrentlySelectedService currentlySelectedService,
                                 IDateFormatterService dateFormatterService,
                                 IDataAccessService dataAccessService,
                                 IAnalytics analyticsService,
                                 IChartSeriesCreator chartSeriesCreator,
                                 INavigationService navigationService,
                                 IDialogService dialogService,
                                 TALDATRADataService taldatraDataService)
        {
            this.chartSeriesCreator = chartSeriesCreator;
            this.selectionService = selectionService;
            this.localizationService = localizationService;
            this.currentlySelectedService = currentlySelectedService;
            this.dateFormatterService = dateFormatterService;

            this.dataAccessService = dataAccessService;
            AnalyticsService = analyticsService;

            this.dialogService = dialogService;
            this.navigationService = navigationService;

            this.taldatraDataService = taldatraDataService;
            isZooming = false;

            Series = new ObservableCollection<Serie>();

            //Listen for changes in the selected tags. When a change occurs, reinitialize the chart
            this.selectionService.SelectionChanged += SelectionServiceSelectionChanged;

            IsSetup = false;
        }

        /// <summary>
        /// Returns a list of that encodes the series in the provided display data, such that the series that are currently toggled on get min and max values to display that will result in the bars of the serie being at the same locations in a column chart with multiple series as it were in a equal scale single scale chart. The others are ignored and can be determined by calling is toggled on on the serie.
        /// </summary>
        /// <returns>The axis limit for single scale column display.</returns>
        /// <param name="series">Series collection.</param>
        public static List<SerieWithDisplayDataDecorator> ComputeAxisLimitForSingleScaleColumnDisplay(IEnumerable<Serie> series)
        {
            // The infinities make the first toggled-on serie set both bounds. If no serie is
            // toggled on, both bounds are later clamped to 0, but the returned list is then empty
            // anyway.
            var minGlobalValue = double.PositiveInfinity;
            var maxGlobalValue = double.NegativeInfinity;
            var displayDataList = new List<SerieWithDisplayDataDecorator>();
            if (series == null)
            {
                return displayDataList;
            }

            foreach (Serie aSerie in series)
            {
                if (aSerie.IsToggledOn)
                {
                    var minValueOfSerie = aSerie.MinYValue();
                    var maxValueOfSerie = aSerie.MaxYValue();

                    if (minValueOfSerie < minGlobalValue)
                    {
                        minGlobalValue = minValueOfSerie;
                    }
                    if (maxValueOfSerie > maxGlobalValue)
                    {
                        maxGlobalValue = maxValueOfSerie;
                    }
                }
            }

            // Forces 0 into the shared range so every bar starts from the same baseline. For
            // example, toggled-on series spanning 5..20 and 8..30 give the range 0..30. Series
            // spanning 5..20 and -3..10 give -3..20.
            if (minGlobalValue > 0)
            {
                minGlobalValue = 0;
            }
            if (maxGlobalValue < 0)
            {
                maxGlobalValue = 0;
            }

            // Second pass: only toggled-on series get a decorator, and they all carry the same
            // global min and max.
            foreach (Serie aSerie in series)
            {
                if (aSerie.IsToggledOn)
                {
                    var decoratorSerie = new SerieWithDisplayDataDecorator(aSerie);
                    decoratorSerie.MinYValueToDisplay = minGlobalValue;
                    decoratorSerie.MaxYValueToDisplay = maxGlobalValue;
                    displayDataList.Add(decoratorSerie);
                }
            }

            return displayDataList;
        }

        #region Public methods

        /// <summary>
        /// Registers for messenger messages and copies the current refresh state. That state
        /// matters because a refresh may have started before this view model began listening.
        /// </summary>
        public void Setup()
        {
            Messenger.Default.Register<MessengerMessage>(this, MessengerMessageReceived);
            IsRefreshing = taldatraDataService.IsRefreshing;
            IsSetup = true;
        }

        /// <summary>
        /// Must be paired with Setup. Otherwise this instance keeps receiving messages and
        /// rebuilding series.
        /// </summary>
        public void Cleanup()
        {
            Messenger.Default.Unregister<MessengerMessage>(this, MessengerMessageReceived);
            IsSetup = false;
        }

        private void OnUpdatedTooltipValue(TALDATRATooltipValueEventArgs e)
        {
            UpdatedTooltipValue?.Invoke(this, e);
        }

        public bool IsChartZoomable()
        {
            return ChartStyle == ChartStyle.AnalogAndStateTransitions ||
            ChartStyle == ChartStyle.Line ||
            ChartStyle == ChartStyle.TimingDiagram;
        }

        /// <summary>
        /// Rebuilds are skipped while a refresh is running. The refresh-finished messages rebuild
        /// the series themselves for the display types they handle.
        /// </summary>
        private void SelectionServiceSelectionChanged(object sender, EventArgs e)
        {
            if (!isRefreshing)
            {
                CreateSeries();
            }
        }

        /// <summary>
        /// Flips between one-scale and multi-scale. It also records the choice so that
        /// UpdateSettings can restore it the next time several line series are shown.
        /// </summary>
        public void ToggleChartType()
        {
            if (CurrentActiveChartType == ChartType.OneScaleChart)
            {
                currentMultipleSeriesChartType = ChartType.MultiScaleChart;
                CurrentActiveChartType = ChartType.MultiScaleChart;
            }
            else
            {
                currentMultipleSeriesChartType = ChartType.OneScaleChart;
                CurrentActiveChartType = ChartType.OneScaleChart;
            }
        }

        public bool CanHaveComments()
        {
            return ChartStyle == ChartStyle.Line || ChartStyle == ChartStyle.AnalogAndStateTransitions;
        }

        /// <summary>
        /// The order matters here. The old series are copied before Series is cleared so that
        /// ToggleSerie can restore toggle states. The style must be settled before UpdateSettings
        /// and the switch read it. Names are shortened only after all series exist.
        /// </summary>
        public virtual void CreateSeries()
        {
            // Reset first. CreateParetoSeries clears HasIsoTimeOnXAxis, and the same-day test at
            // the end reads it.
            XAxisTimeIsIsoAndSameDay = false;
            HasIsoTimeOnXAxis = true;

            var chartSeriesCreator = IOCManager.Container.Resolve<IChartSeriesCreator>();
            var oldSeries = new ObservableCollection<Serie>(Series.ToArray());
            Series.Clear();

            // A Pareto style is kept as is. Any other style, including one set by a messenger
            // message just before this call, is recomputed from the selected tags. Analog plus
            // string tags gives the composite style, analog alone gives Line, and anything else
            // gives TimingDiagram.
            if (ChartStyle == ChartStyle.Pareto)
            {
                ChartStyle = ChartStyle.Pareto;
            }
            else if (HasAnalogTags() && HasStringTags())
            {
                ChartStyle = ChartStyle.AnalogAndStateTransitions;
            }
            else if (HasAnalogTags())
            {
                ChartStyle = ChartStyle.Line;
            }
            else
            {
                ChartStyle = ChartStyle.TimingDiagram;
            }
            // Needs the final ChartStyle, because its scale settings depend on whether the style
            // is composite or Line and on how many tags are selected.
            UpdateSettings();
            switch (ChartStyle)
            {
                case ChartStyle.Line:
                    CreateLineSeries(oldSeries);
                    break;
                case ChartStyle.TimingDiagram:
                    CreateTimingSeries();
                    break;
                // The line series go first. The Gantt snapshot taken at the end of
                // CreateTimingSeries therefore also contains the line series.
                case ChartStyle.AnalogAndStateTransitions:
                    CreateLineSeries(oldSeries);
                    CreateTimingSeries();
                    break;
                case ChartStyle.Pareto:
                    CreateParetoSeries();
                    break;
                default:
                    break;
            }
            // Names are shortened across the whole set. The common parts of all series names are
            // dropped so that each serie keeps only the part that tells it apart.
            var dictionary = TagNameGrinder.RemoveCommonParts(Series.Select(i => i.Name).ToList());
            foreach (var serie in Series)
            {
                serie.UpdateShortDisplayName(dictionary);
            }

            // Time-only labels are used when the x axis is time based and start and end fall on
            // the same calendar day. For example, 08:00 to 17:30 on one day gives true, while a
            // span crossing midnight gives false. Pareto series reach here with HasIsoTimeOnXAxis
            // false, so they always get full date-time labels.
            if (HasIsoTimeOnXAxis && ContentStartTime != DateTime.MinValue &&
               ContentStartTime.Year == ContentEndTime.Year &&
               ContentStartTime.Month == ContentEndTime.Month &&
               ContentStartTime.Day == ContentEndTime.Day)
            {
                XAxisTimeIsIsoAndSameDay = true;
            }
            else
            {
                XAxisTimeIsIsoAndSameDay = false;
            }
            // Only the Series notification is raised here. Clear and Add on the collection have
            // already sent their own collection-change events.
            RaisePropertyChangedEvent("Series");
        }

        /// <summary>
        /// Ignored while a refresh is running. The call only reaches the data service's time-frame
        /// update and does not rebuild series here.
        /// </summary>
        public async Task UpdateContentTimeFrame(DateTime startTime, DateTime endTime)
        {
            if (!IsRefreshing)
            {
                await taldatraDataService.UpdateTimeFrame(startTime, endTime);
            }
        }

        /// <summary>
        /// Switches between the two views of state data: Pareto goes to Gantt, and any other style
        /// goes to Pareto. HasIsoTimeOnXAxis is set before the switch rebuilds the series.
        /// </summary>
        public async Task ToggleBetweenStateDiagrams()
        {
            if (ChartStyle == ChartStyle.Pareto)
            {
                HasIsoTimeOnXAxis = true;
                await SwitchDiagramToGantt();
            }
            else
            {
                HasIsoTimeOnXAxis = false;
                await SwitchDiagramToPareto();
            }
        }

        /// <summary>
        /// Uses the flag set at the end of CreateSeries. Same-day ISO spans get a time-only label,
        /// and everything else gets date and time.
        /// </summary>
        public string GetFormattedShortOrLongDateTime(DateTime timeToFormat)
        {
            string formatedString;
            if (XAxisTimeIsIsoAndSameDay)
            {
                formatedString = dateFormatterService.GetFormattedTime(timeToFormat);
            }
            else
            {
                formatedString = dateFormatterService.GetFormattedDateTime(timeToFormat);
            }

            return formatedString;
        }

        /// <summary>
        /// A null value sends nothing. An empty string does go through, and
        /// ClearValueForAllActiveSeries uses that to blank the tooltips.
        /// </summary>
        public void UpdateValueForSerie(string serieID, string value)
        {
            if(value != null)
            {
                var sampleData = new TALDATRATooltipValueEventArgs(value, serieID);
                OnUpdatedTooltipValue(sampleData);
            }
        }


        /// <summary>
        /// Sends an empty value for every serie in Series, whether or not it is toggled on.
        /// </summary>
        public void ClearValueForAllActiveSeries()
        {
            foreach (var serie in Series)
            {
                var sampleData = new TALDATRATooltipValueEventArgs(string.Empty, serie.ID);
                OnUpdatedTooltipValue(sampleData);
            }
        }


        /// <summary>
        /// Clears the series collection by removing the elements from the underlying collection but avoiding uneccessary notifications to the ui that would cause the page to refresh unnecessarily.
        /// </summary>
        public void ClearSeries()
        {
            if (Series != null)
            {
                if (Series.Count > 0)
                {
                    Series.Clear();
                }
                // A new instance replaces the old one. Later CreateSeries calls fill this new
                // collection, not the one the view held before.
                Series = new ObservableCollection<Serie>();
            }
        }

        /// <summary>
        /// Only analog tags that currently have a matching serie are passed on. Each one
        /// contributes its shortened display name, so the two lists stay in the same order.
        /// </summary>
        public void AddNewComment(DateTime commentTimeStamp)
        {
            AnalyticsService.TrackEvent("AddComment");
            var tagNames = new List<string>();
            var tags = new List<string>();
            foreach (var selectedTag in selectionService.SelectedTags)
            {
                var tag = taldatraDataService.CurrentContentDetails.GetTag(selectedTag);
                if (tag is TALDATRAAnalogTag)
                {
                    var currSerie = Series.FirstOrDefault(s => s.ID == selectedTag);
                    if (currSerie != null)
                    {
                        tagNames.Add(currSerie.ShortDisplayName);
                        tags.Add(selectedTag);
                    }
                }
            }
            // The timestamp is passed through unchanged into the UTC property. The Comments page
            // receives a new, not-yet-saved comment.
            var newVm = new CommentViewModel()
            {
                TimeStampUTC = commentTimeStamp,
                SelectedTags = tags,
                TagShortNames = tagNames,
                IsExistingComment = false,
            };

            navigationService.NavigateTo("Comments", newVm);
        }

        #endregion

        #region XCanDisplayCondition methods

        /// <summary>
        /// Keeps a serie's on/off state across rebuilds by matching on ID. A serie with no earlier
        /// match starts toggled on.
        /// </summary>
        private static void ToggleSerie(ObservableCollection<Serie> oldSeries, Serie currentSerie)
        {
            var oldSerie = oldSeries.FirstOrDefault(serie => serie.ID == currentSerie.ID);
            if (oldSerie != null)
            {
                currentSerie.IsToggledOn = oldSerie.IsToggledOn;
            }
            else
            {
                currentSerie.IsToggledOn = true;
            }
        }

        //check if any analog tags have been selected
        private bool HasAnalogTags()
        {
            // Stops at the first analog tag. With no selected tags, the result is false.
            var hasAnalogTags = false;
            foreach (string tagFQN in selectionService.SelectedTags)
            {
                var tag = taldatraDataService.CurrentContentDetails.GetTag(tagFQN);
                if (tag is TALDATRAAnalogTag)
                {
                    hasAnalogTags = true;
                    break;
                }
            }
            return hasAnalogTags;
        }

        //check if string tags exist for which we can create state transitions sers
        private bool HasStringTags()
        {
            // Same early exit as HasAnalogTags, but checks for string tags.
            var hasStringTags = false;
            foreach (string tagFQN in selectionService.SelectedTags)
            {
                var tag = taldatraDataService.CurrentContentDetails.GetTag(tagFQN);
                if (tag is TALDATRAStringTag)
                {
                    hasStringTags = true;
                    break;
                }
            }
            return hasStringTags;
        }

        private void CreateLineSeries(ObservableCollection<Serie> oldLineSeries)
        {
            // Counts zones only on series that are toggled on. It reports a single analytics event
            // with the total, and only when at least one zone is shown.
            int zonesCount = 0;
            foreach (string tagFQN in selectionService.SelectedTags)
            {
                var tag = taldatraDataService.CurrentContentDetails.GetTag(tagFQN);
                if (tag is TALDATRAAnalogTag analogTag)
                {
                    Serie newSerie = chartSeriesCreator.CreateLineSerie(analogTag);
                    ToggleSerie(oldLineSeries, newSerie);
                    Series.Add(newSerie);
                    if (newSerie.IsToggledOn && newSerie.Zones != null)
                    {
                        zonesCount += newSerie.Zones.Count;
                    }
                    // Called once per analog tag. Each call walks all selected tags against the
                    // series added so far, so every serie ends up with its comments and events.
                    // The false argument keeps the too-many-events message quiet during a rebuild.
                    UpdateCommentsInSeries();
                    UpdateEventsInSeries(false);
                }
            }
            if (zonesCount > 0)
            {
                AnalyticsService.TrackEvent($"ZoneDisplayed_{zonesCount}");
            }
        }

        private void CreateTimingSeries()
        {
            foreach (string tagFQN in selectionService.SelectedTags)
            {
                var tag = taldatraDataService.CurrentContentDetails.GetTag(tagFQN);
                // String tags without state transition data are skipped, so they produce no Gantt
                // row.
                if (tag is TALDATRAStringTag stringTag && stringTag.StateTransitionsSeries != null)
                {
                    var timingSeriesForTag = chartSeriesCreator.CreateTimingDiagramSeries(ContentEndTime, stringTag);
                    var ganttSerieForTag = new GanttSerie
                    {
                        ID = stringTag.Fqn,
                        Name = stringTag.DisplayName,
                        ColorCode = stringTag.Color,
                        TimingSeries = timingSeriesForTag
                    };
                    Series.Add(ganttSerieForTag);
                    // Toggle state is taken from the previous Gantt snapshot, not from the old
                    // series passed to CreateSeries.
                    ToggleSerie(previousGanttSelectedSeries, ganttSerieForTag);
                }

            }
            // The snapshot holds every current serie, which in the composite style includes the
            // line series added before.
            previousGanttSelectedSeries = new ObservableCollection<Serie>(Series.ToArray());
        }

        private void CreateParetoSeries()
        {
            foreach (string tagFQN in selectionService.SelectedTags)
            {
                var tag = taldatraDataService.CurrentContentDetails.GetTag(tagFQN);
                if (tag is TALDATRAStringTag estringTag)
                {
                    Series.Add(chartSeriesCreator.CreateParetoSeries(estringTag));
                }
            }
            // Pareto charts have no time axis, so the same-day time format is turned off.
            HasIsoTimeOnXAxis = false;

            //toggle on first gantt serie
            var firstSelectedGanttSerie = previousGanttSelectedSeries.FirstOrDefault(serie => serie.IsToggledOn);
            // If the last Gantt snapshot had no toggled-on serie, the first Pareto serie is turned
            // on. Otherwise the Pareto serie with the same ID as the first toggled-on Gantt serie
            // is turned on. If no Pareto serie has that ID, none is explicitly turned on.
            if (firstSelectedGanttSerie == null && Series.Count > 0)
            {
                Series.ElementAt(0).IsToggledOn = true;
            }
            else if (firstSelectedGanttSerie != null)
            {
                var firstSelectedParetoSerie = Series.FirstOrDefault(serie => serie.ID == firstSelectedGanttSerie.ID);
                if (firstSelectedParetoSerie != null)
                {
                    firstSelectedParetoSerie.IsToggledOn = true;
                }
            }
        }

        #endregion

        #region Managing Content Data Refresh

        private void MessengerMessageReceived(MessengerMessage message)
        {
            switch (message)
            {
                case MessengerMessage.CommentsRefreshRequired:
                    taldatraDataService.RefreshChartComments();
                    break;
                case MessengerMessage.DefaultDisplayDataReady:
                    _ = selectionService.SelectedTags;
                    // Maps the content's default display to a style. A ParetoChart default does
                    // not override a Gantt view that is already showing.
                    switch (taldatraDataService.CurrentContentDetails.DefaultDisplay)
                    {
                        case DisplayType.GanttChart:
                            ChartStyle = ChartStyle.TimingDiagram;
                            break;
                        case DisplayType.ParetoChart:
                            if (ChartStyle != ChartStyle.TimingDiagram)
                            {
                                ChartStyle = ChartStyle.Pareto;
                            }
                            break;
                        case DisplayType.LineChart:
                            ChartStyle = ChartStyle.Line;
                            break;
                        case DisplayType.CompositeChart:
                            ChartStyle = ChartStyle.AnalogAndStateTransitions;
                            break;
                    }
                    // Only these four display types trigger a rebuild and end the refresh. Other
                    // types leave IsRefreshing as it was.
                    if (taldatraDataService.CurrentContentDetails.DefaultDisplay == DisplayType.GanttChart ||
                        taldatraDataService.CurrentContentDetails.DefaultDisplay == DisplayType.ParetoChart ||
                        taldatraDataService.CurrentContentDetails.DefaultDisplay == DisplayType.LineChart ||
                        taldatraDataService.CurrentContentDetails.DefaultDisplay == DisplayType.CompositeChart)
                    {
                        DataRefreshed = true;
                        CreateSeries();
                        IsRefreshing = false;
                    }
                    break;

                case MessengerMessage.ContentDataRefreshStarted:
                    IsRefreshing = true;
                    break;

                case MessengerMessage.ContentDataRefreshed:
                    // Any state other than loaded online data, including loaded cached data,
                    // counts as offline.
                    OfflineData = taldatraDataService.CurrentContentDetails.ContentDataState != DataAccessState
                        .LoadedOnlineData;
                    // The style is derived from the content kind only when there is no usable
                    // default display. For the other display types, DefaultDisplayDataReady builds
                    // the series instead.
                    if (taldatraDataService.CurrentContentDetails.DefaultDisplay == DisplayType.None ||
                        taldatraDataService.CurrentContentDetails.DefaultDisplay == DisplayType.MapChart)
                    {
                        if (taldatraDataService.CurrentContentDetails.IsAnalogContent)
                        {
                            ChartStyle = ChartStyle.Line;
                        }
                        else if (taldatraDataService.CurrentContentDetails.IsStringTagContent)
                        {
                            ChartStyle = ChartStyle.TimingDiagram;
                        }
                        else
                        {
                            ChartStyle = ChartStyle.AnalogAndStateTransitions;
                        }

                        CreateSeries();
                    }

                    DataRefreshed = true;
                    IsRefreshing = false;
                    break;

                // The cached and unavailable states each get their own message. Unauthorized
                // returns early, leaving both OfflineData and the message unchanged. Any other
                // state only sets OfflineData and keeps the previous message.
                case MessengerMessage.ContentIsOffline:
                    if (taldatraDataService.CurrentContentDetails.ContentDataState == DataAccessState.LoadedCachedData)
                    {
                        OfflineMessage = localizationService.Localize("NoConnectivityReportCacheAvailable");
                        OfflineData = true;
                    }
                    else if (taldatraDataService.CurrentContentDetails.ContentDataState == DataAccessState
                        .UnableToLoadData)
                    {
                        OfflineMessage = localizationService.Localize("NoConnectivityReportCacheUnavailable");
                        OfflineData = true;
                    }
                    else if (taldatraDataService.CurrentContentDetails.ContentDataState == DataAccessState
                        .Unauthorized)
                    {
                        return;
                    }

                    OfflineData = true;
                    break;

                case MessengerMessage.CommentsRefreshed:
                    UpdateCommentsInSeries();
                    // Raised with a null sender and null args, so handlers cannot rely on either.
                    CommentsRefreshed?.Invoke(null, null);
                    break;

                case MessengerMessage.EventsRefreshed:
                    // True here lets the too-many-events message show. Rebuilds from
                    // CreateLineSeries pass false.
                    UpdateEventsInSeries(true);
                    EventsRefreshed?.Invoke(null, null);
                    break;

                case MessengerMessage.CommentsRetrieveError:
                    // The toast is shown on the main thread, and its dismiss button routes back to
                    // DismissToastMessage.
                    Device.BeginInvokeOnMainThread(() => IOCManager.Container.Resolve<IToastService>().Show(
                     localizationService.Localize(
                         "MessageUnableToRetrieveCommentsError"), localizationService.Localize(
                             "SearchTagLimitToastDISMISS"), DismissToastMessage));
                    break;

                case MessengerMessage.EventsRetrieveError:
                    Device.BeginInvokeOnMainThread(() => IOCManager.Container.Resolve<IToastService>().Show(
                     localizationService.Localize(
                         "MessageUnableToRetrieveEventsError"), localizationService.Localize(
                             "SearchTagLimitToastDISMISS"), DismissToastMessage));
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Series are matched to tags by ID equal to the tag FQN. Selected tags with no serie, or
        /// with no tag in the content, are skipped.
        /// </summary>
        private void UpdateCommentsInSeries()
        {
            foreach (string tagFQN in selectionService.SelectedTags)
            {
                var currSerie = Series.FirstOrDefault(s => s.ID == tagFQN);
                if (currSerie != null)
                {
                    var taldatraTag = taldatraDataService.CurrentContentDetails.GetTag(tagFQN);
                    if (taldatraTag != null)
                    {
                        currSerie.Comments = taldatraTag.Comments;
                    }
                }
            }
        }

        private void UpdateEventsInSeries(bool showMessage)
        {
            bool showTooManyEvents = false;
            foreach (var tagFQN in selectionService.SelectedTags)
            {
                var currSerie = Series.FirstOrDefault(s => s.ID == tagFQN);
                // Skipped entirely when the content has no tags. In that case the serie's alarm
                // series and events are left as they were.
                if (currSerie != null && taldatraDataService.CurrentContentDetails.Tags.Count > 0)
                {
                    var taldatraTag = taldatraDataService.CurrentContentDetails.GetTag(tagFQN);
                    // Alarm series are rebuilt from scratch each time. There is one entry per
                    // alarm, and null results from the creator are left out.
                    currSerie.AlarmSeries.Clear();
                    if (taldatraTag != null && !taldatraTag.HasTooManyEvents)
                    {
                        currSerie.Events = taldatraTag.Events;
                        foreach (var alarm in taldatraTag.Alarms)
                        {
                            Serie newSerie = ChartSeriesCreator.CreateAlarmSerie(currSerie, alarm);
                            if (newSerie != null)
                            {
                                currSerie.AlarmSeries[alarm] = newSerie;
                            }
                        }
                    }
                    else
                    {
                        // A tag that is missing or has too many events gets no events. Either case
                        // sets the flag that triggers the message.
                        currSerie.Events = null;
                        showTooManyEvents = true;
                    }
                }
            }
            if (showTooManyEvents && showMessage)
            {
                AnalyticsService.TrackEvent("TagHasTooManyEvents");
                DisplayTooManyEventsMessage?.Invoke();
            }
        }
        #endregion

        /// <summary>
        /// The composite style always forces multi-scale and hides the toggle button. A Line chart
        /// with more than one selected tag restores the user's remembered choice and shows the
        /// button. Every other case uses one scale with the button hidden.
        /// </summary>
        private void UpdateSettings()
        {
            if (ChartStyle == ChartStyle.AnalogAndStateTransitions)
            {
                MultiscaleButtonIsVisible = false;
                CurrentActiveChartType = ChartType.MultiScaleChart;
                return;
            }

            if (selectionService.SelectedTags.Count > 1 && ChartStyle == ChartStyle.Line)
            {
                // Written to the field directly, so this branch raises no change notification for
                // CurrentActiveChartType.
                currentActiveChartType = currentMultipleSeriesChartType;
                MultiscaleButtonIsVisible = true;
            }
            else
            {
                currentActiveChartType = ChartType.OneScaleChart;
                MultiscaleButtonIsVisible = false;
            }
        }

        /// <summary>
        /// Logs the switch, then rebuilds the series. CreateSeries recomputes the style from the
        /// selected tags, so TimingDiagram may end up as Line or the composite style.
        /// </summary>
        private async Task SwitchDiagramToGantt()
        {
            AnalyticsService.TrackEvent("SwitchDiagramToGantt");
            ChartStyle = ChartStyle.TimingDiagram;
            CreateSeries();
        }

        /// <summary>
        /// Pareto is the one style that CreateSeries keeps, so the rebuild produces Pareto series.
        /// </summary>
        private async Task SwitchDiagramToPareto()
        {
            //log ot Analytics
            AnalyticsService.TrackEvent("SwitchChartToPareto");

            ChartStyle = ChartStyle.Pareto;
            CreateSeries();
        }

        /// <summary>
        /// Dismissal is sent to the main thread because the toast callbacks may fire from
        /// elsewhere.
        /// </summary>
        public void DismissToastMessage()
        {
            Device.BeginInvokeOnMainThread(() => IOCManager.Container.Resolve<IToastService>().Dismiss());
        }

        /// <summary>
        /// Shows the error in a dialog titled with the localized application name and a single OK
        /// button.
        /// </summary>
        private async Task DisplayErrorMessage(string errorMessage)
        {
            await IOCManager.Container.Resolve<IDialogService>().ShowError(errorMessage, localizationService.Localize("ApplicationName"), localizationService.Localize("ButtonTextOk"), null);
        }
    }
}
