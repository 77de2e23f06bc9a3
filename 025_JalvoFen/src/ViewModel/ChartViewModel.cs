/*
 * Builds the chart data for one report from the rows picked in the selection service and keeps it
 * in step as the selection, the report refresh state and the pan/zoom range change. The report
 * type sets the chart style: tag reports give line series, table reports give column series, and
 * any other type gives Pareto series that can be switched to timing diagrams built from state
 * transition data. Each rebuild snapshots the old series so toggle states carry over by series ID.
 * Static helpers work out per-series Y-axis limits for single-scale column display and for
 * multi-scale display, where one shared ratio lines up the zero across axes. The class also loads
 * tag comments for line charts, pushes tooltip values to listeners and opens the comment page, and
 * it only receives messenger messages between Setup and Cleanup.
 */
namespace JalvoFen.ViewModel
{
    using JalvoFen.Interfaces;
    using JalvoFen.ServerSchema;
    using JalvoFen.Services;
    using JalvoFen.Utilities;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using GalaSoft.MvvmLight.Messaging;
    using GalaSoft.MvvmLight.Views;
    using Humanizer;

    /// <summary>
    /// The constructor subscribes to the report view model's PropertyChanged and the selection
    /// service's SelectionChanged, so the series are rebuilt whenever either source changes;
    /// messenger registration is separate and happens only through Setup and Cleanup.
    /// </summary>
    public class ChartViewModel : BaseViewModel
    {
        /// <summary>
        /// Chooses whether several selected series share one Y axis or each get their own. The two
        /// aliases have the same underlying values as the two main members, so comparisons treat
        /// them as equal.
        /// </summary>
        public enum ChartType
        {
            OneScaleChart,
            MultiScaleChart,
            // the chart screens' names for the same kinds
            SingleScale = OneScaleChart,
            MultiScale = MultiScaleChart
        }

        public const int LegendTimingSerieId = 999;

        /// <summary>
        /// Remembers the scale mode the user last picked with ToggleChartType. UpdateSettings puts
        /// it back whenever more than one line or column series is selected, so the choice survives
        /// selection changes that briefly drop to a single series.
        /// </summary>
        private ChartType currentMultipleSeriesChartType = ChartType.MultiScaleChart;

        /// <summary>
        /// Source of columns, report metadata, refresh and offline state, and the line-chart
        /// pan/zoom reload; its PropertyChanged drives rebuilds of the series.
        /// </summary>
        private IReportDetailsViewModel reportViewModel;

        // Chart data
        private bool isRefreshing;

        /// <summary>
        /// Backing field for IsZooming; while it is true, UpdateForPanAndZoom returns at once, so a
        /// second pan or zoom cannot start while one is still loading.
        /// </summary>
        private bool isZooming;

        private ChartStyle chartStyle;

        private ISelectionService selectionService;

        private ILocalizationService localizationService;

        private IDataAccessService dataAccessService;

        // Bottom app bar
        private ChartType currentActiveChartType;

        private bool multiscaleButtonIsVisible;

        private ICurrentlySelectedService currentlySelectedService;

        private IDateFormatterService dateFormatterService;

        private IChartSeriesCreator chartSeriesCreator;

        private IDialogService dialogService;

        private INavigationService navigationService;

        private bool offlineData;

        public ChartViewModel(
            IReportDetailsViewModel reportViewModelToChart,
            ISelectionService selectionService,
            ILocalizationService localizationService,
            ICurrentlySelectedService currentlySelectedService,
            IDateFormatterService dateFormatterService,
            IDataAccessService dataAccessService,
            IAnalytics analyticsService,
            IChartSeriesCreator chartSeriesCreator,
            INavigationService navigationService,
            IDialogService dialogService)
        {
            if (reportViewModelToChart == null)
            {
                throw new ArgumentNullException(nameof(reportViewModelToChart));
            }

            if (selectionService == null)
            {
                throw new ArgumentNullException(nameof(selectionService));
            }

            if (localizationService == null)
            {
                throw new ArgumentNullException(nameof(localizationService));
            }

            if (currentlySelectedService == null)
            {
                throw new ArgumentNullException(nameof(currentlySelectedService));
            }

            if (dateFormatterService == null)
            {
                throw new ArgumentNullException(nameof(dateFormatterService));
            }

            if (dataAccessService == null)
            {
                throw new ArgumentNullException(nameof(dataAccessService));
            }

            if (analyticsService == null)
            {
                throw new ArgumentNullException(nameof(analyticsService));
            }

            if (navigationService == null)
            {
                throw new ArgumentNullException(nameof(navigationService));
            }

            this.chartSeriesCreator = chartSeriesCreator;

            this.selectionService = selectionService;

            this.localizationService = localizationService;

            this.currentlySelectedService = currentlySelectedService;

            this.dateFormatterService = dateFormatterService;

            this.dataAccessService = dataAccessService;

            this.AnalyticsService = analyticsService;

            this.dialogService = dialogService;

            this.navigationService = navigationService;

            this.isZooming = false;

            // The collection has to exist before CreateSeries runs, because CreateSeries copies
            // the current contents to keep toggle states.
            this.Series = new ObservableCollection<Serie>();

            this.reportViewModel = reportViewModelToChart;
            // Subscribed before the first build, so a refresh or offline change raised by the
            // report view model from here on reaches this instance.
            this.reportViewModel.PropertyChanged += this.ReportViewModel_PropertyChanged;

            // Set before CreateSeries because CreateLineSeries reads it to decide whether the X
            // axis is ISO time on a single day.
            this.HasIsoTimeOnXAxis = this.reportViewModel.IsIsoDateTime;
            this.ChartStyle = ChartStyle.Line;

            // CreateSeries replaces the Line style set just above with the style that matches the
            // report type.
            this.CreateSeries();

            // Runs after CreateSeries so the multi-scale button check sees the chart style picked
            // for this report type and the current number of selected items.
            this.UpdateSettings();

            // Subscribed last, so no selection change can trigger a rebuild before the initial
            // series and settings exist.
            this.selectionService.SelectionChanged += this.SelectionService_SelectionChanged;
        }

        /// <summary>
        /// Raised through OnUpdatedTooltipValue with a value and a series ID; an empty value clears
        /// that series' tooltip.
        /// </summary>
        public event EventHandler<TooltipValueEventArgs> UpdatedTooltipValue;

        /// <summary>
        /// Raised by RefreshTagComments after the fetched comments have been attached to the
        /// matching series.
        /// </summary>
        public event EventHandler CommentsRefreshed;

        /// <summary>
        /// Rebuilt in place by CreateSeries, so bindings to this instance see Clear and Add
        /// notifications; ClearSeries is the one place that swaps in a new instance.
        /// </summary>
        public ObservableCollection<Serie> Series { get; private set; }

        public ChartStyle ChartStyle
        {
            get
            {
                return this.chartStyle;
            }

            set
            {
                this.chartStyle = value;
                RaisePropertyChangedEvent(nameof(ChartStyle));
            }
        }

        /// <summary>
        /// True when the report's X values are ISO date-times. It is copied from the report view
        /// model at construction and after each refresh, set to true after a successful switch to
        /// timing diagrams, and set to false whenever Pareto series are built.
        /// </summary>
        public bool HasIsoTimeOnXAxis { get; set; }

        /// <summary>
        /// When true, tooltips show only the time of day (see GetFormattedShortOrLongDateTime). It
        /// is reset on every rebuild and set only by CreateLineSeries and CreateParetoSeries.
        /// </summary>
        public bool XAxisTimeIsIsoAndSameDay { get; set; }

        public ChartType CurrentActiveChartType
        {
            get
            {
                return this.currentActiveChartType;
            }

            set
            {
                this.currentActiveChartType = value;
                this.RaisePropertyChangedEvent(nameof(this.CurrentActiveChartType));
            }
        }

        public bool IsRefreshing
        {
            get
            {
                return this.isRefreshing;
            }

            set
            {
                this.isRefreshing = value;
                this.RaisePropertyChangedEvent(nameof(this.IsRefreshing));
            }
        }

        public bool IsZooming
        {
            get
            {
                return this.isZooming;
            }

            set
            {
                this.isZooming = value;
                this.RaisePropertyChangedEvent(nameof(this.IsZooming));
            }
        }

        public bool IsClassicContent => this.reportViewModel.ReportMetadata.IsClassicContent;

        /// <summary>
        /// Column charts get the table wording. Line, Pareto and every other style, timing diagrams
        /// included, fall through to the tag wording.
        /// </summary>
        public string NoSelectionText
        {
            get
            {
                switch (this.ChartStyle)
                {
                    case ChartStyle.Line:
                    case ChartStyle.Pareto:
                    default:
                        return this.localizationService.Localize("ChartTagNoSelectionText");
                    case ChartStyle.Column:
                        return this.localizationService.Localize("ChartTableNoSelectionText");
                }
            }
        }

        public string NoSelectionTextLandscape
        {
            get
            {
                switch (this.ChartStyle)
                {
                    case ChartStyle.Line:
                    case ChartStyle.Pareto:
                    default:
                        return this.localizationService.Localize("ChartTagLandscapeNoSelectionText");
                    case ChartStyle.Column:
                        return this.localizationService.Localize("ChartTableLandscapeNoSelectionText");
                }
            }
        }

        public bool MultiscaleButtonIsVisible
        {
            get
            {
                return this.multiscaleButtonIsVisible;
            }

            set
            {
                this.multiscaleButtonIsVisible = value;
                RaisePropertyChangedEvent(nameof(this.MultiscaleButtonIsVisible));
            }
        }

        /// <summary>
        /// Parses the report's end time with the invariant culture. A missing report, a null string
        /// or text that cannot be parsed all give DateTime.MinValue, which callers test to mean no
        /// usable time.
        /// </summary>
        public DateTime ContentEndTime
        {
            get
            {
                DateTime a = new DateTime();
                DateTime.TryParse(
                    this.currentlySelectedService.Report?.ContentEndTime,
                    CultureInfo.InvariantCulture,
                    DateTimeStyles.None,
                    out a);

                return a;
            }
        }

        /// <summary>
        /// Same parsing rules as ContentEndTime, so an unreadable or missing start time gives
        /// DateTime.MinValue.
        /// </summary>
        public DateTime ContentStartTime
        {
            get
            {
                DateTime a = new DateTime();
                DateTime.TryParse(
                    this.currentlySelectedService.Report?.ContentStartTime,
                    CultureInfo.InvariantCulture,
                    DateTimeStyles.None,
                    out a);

                return a;
            }
        }

        protected IAnalytics AnalyticsService { get; private set; }

        public bool OfflineData
        {
            get
            {
                return this.offlineData;
            }

            set
            {
                this.offlineData = value;
                RaisePropertyChangedEvent(nameof(this.OfflineData));
            }
        }

        public string OfflineMessage { get; private set; }

        /// <summary>
        /// Set by every line-series build, by switching to timing diagrams and by the
        /// comments-refresh message. RefreshTagComments only fetches while it is true and clears it
        /// first.
        /// </summary>
        public bool CommentsMustBeRefreshed { get; set; }

        // This method takes a collection of series and a pre-calculated ratio and produces a list of augmented Series, with computed MinYValueToDisplay and MaxYValueToDisplay
        // Note that if the ratio is 0, the decorator will simply use the actual min and max values of each series to display.
        public static List<SerieWithDisplayDataDecorator> ComputeAxisLimitForMultiScaleDisplay(
            ObservableCollection<Serie> series,
            double ratio)
        {
            // A null collection gives an empty list rather than an exception. Unlike the two other
            // axis helpers, this one decorates every series, whether toggled on or not.
            if (series == null)
            {
                return new List<SerieWithDisplayDataDecorator>();
            }

            List<SerieWithDisplayDataDecorator> newAugmentedSeries = new List<SerieWithDisplayDataDecorator>();
            foreach (Serie serie in series)
            {
                double serieMax = serie.MaxYValue();
                double serieMin = serie.MinYValue();
                SerieWithDisplayDataDecorator currentAugmentedSerie = new SerieWithDisplayDataDecorator(serie);
                // The ratio comes from FindGreatestRatioBetweenPositiveAndNegativeValues. A
                // positive ratio r makes every axis run from -x to r*x, and a negative ratio -r
                // makes every axis run from -r*x to x, so zero sits at the same fraction of height
                // on every axis. For example, with r = 4 the zero is one fifth of the way up each
                // axis.
                if (ratio != 0)
                {
                    double serieMinAbsValue = Math.Abs(serieMin);
                    double serieMaxAbsValue = Math.Abs(serieMax);
                    double serieMaxAbsMinAbsValue = Math.Max(serieMinAbsValue, serieMaxAbsValue);
                    // These symmetric bounds are a starting point only: a nonzero ratio is either
                    // above or below zero, so one of the two branches below always replaces them.
                    currentAugmentedSerie.MinYValueToDisplay = -serieMaxAbsMinAbsValue;
                    currentAugmentedSerie.MaxYValueToDisplay = serieMaxAbsMinAbsValue;

                    // Are we looking at a case where the ratio is positive? Min and Max values are mixed signed or both negative.
                    if (ratio > 0)
                    {
                        // Are we looking at a mixed signed series?
                        if (serieMin < 0)
                        {
                            // This series' axis should be set to go from -|serieMin| to ratio as max value
                            currentAugmentedSerie.MaxYValueToDisplay = serieMinAbsValue * ratio;
                            currentAugmentedSerie.MinYValueToDisplay = -serieMinAbsValue;
                        }
                        else
                        {
                            // Series with only positive values
                            currentAugmentedSerie.MaxYValueToDisplay = serieMaxAbsValue;
                            // Example with ratio 4 for a positive-only series (5; 20): the axis
                            // becomes -5 to 20, and a mixed series (-10; 30) becomes -10 to 40, so
                            // zero sits 20% up both axes.
                            currentAugmentedSerie.MinYValueToDisplay = -serieMaxAbsValue / ratio;
                        }
                    }

                    // Are we looking at a case where the ratio is negative?  Min and Max values are mixed signed or both positive.
                    //  For example Min = -3000 (time units) and Ratio = -3.2.  The series min would be set to Ratio * Max, or -9600 would be the minimum value displayed.
                    if (ratio < 0)
                    {
                        // Are we looking at a mixed signed series?
                        if (serieMax > 0)
                        {
                            // This series' axis should be set to go from ratio*max to |serieMax| as max value
                            currentAugmentedSerie.MaxYValueToDisplay = serieMaxAbsValue;
                            // Example with ratio -3 for a series (-30; 10): the axis becomes -30
                            // to 10, so zero sits 75% of the way up.
                            currentAugmentedSerie.MinYValueToDisplay = serieMaxAbsValue * ratio;
                        }
                        else
                        {
                            // Series with only negative values
                            currentAugmentedSerie.MaxYValueToDisplay = serieMinAbsValue / Math.Abs(ratio);
                            // Example with ratio -3 for a negative-only series (-60; -6): the axis
                            // becomes -60 to 20, which puts zero 75% up, matching the mixed series
                            // above.
                            currentAugmentedSerie.MinYValueToDisplay = -serieMinAbsValue;
                        }
                    }
                }
                else
                {
                    // Ratio == 0 mean either a single series or no mixed signed ones
                    if (serieMin >= 0)
                    {
                        // An all-positive series is anchored at zero, e.g. (5; 20) gives 0 to 20.
                        // A series that spans zero while the ratio is 0 fits neither branch, so
                        // this method sets no bounds for it.
                        currentAugmentedSerie.MaxYValueToDisplay = serieMax;
                        currentAugmentedSerie.MinYValueToDisplay = 0.0;
                    }
                    else if (serieMax <= 0)
                    {
                        // An all-negative series is anchored at zero from above, e.g. (-60; -6)
                        // gives -60 to 0.
                        currentAugmentedSerie.MaxYValueToDisplay = 0.0;
                        currentAugmentedSerie.MinYValueToDisplay = serieMin;
                    }
                }

                newAugmentedSeries.Add(currentAugmentedSerie);
            }

            return newAugmentedSeries;
        }

        /// <summary>
        /// Must be paired with Cleanup: the default messenger keeps this instance registered, and
        /// receiving messages, until Unregister is called.
        /// </summary>
        public void Setup()
        {
            Messenger.Default.Register<MessengerMessage>(this, this.MessengerMessageReceived);
        }

        /// <summary>
        /// Removes only the MessengerMessage handler registered in Setup; the event subscriptions
        /// made in the constructor stay in place.
        /// </summary>
        public void Cleanup()
        {
            Messenger.Default.Unregister<MessengerMessage>(this, this.MessengerMessageReceived);
        }

        /// <summary>
        /// Fetches comments for every selected tag over the report's content time range and
        /// attaches them to the matching line series. It does nothing unless comments are allowed
        /// for this chart and a refresh has been requested.
        /// </summary>
        public async Task RefreshTagComments()
        {
            if (!this.CanHaveComments()
                || !this.CommentsMustBeRefreshed)
            {
                return;
            }

            // Cleared before the first await, so a call made while this one is still waiting
            // returns at the guard unless something sets the flag again.
            this.CommentsMustBeRefreshed = false;

            Collection<string> tagList = new Collection<string>();
            foreach (SelectedItem i in this.selectionService.SelectedItems)
            {
                // The first value of each selected row holds the tag identifier; it is what the
                // server's comment entries are matched against through their FQN.
                tagList.Add(i.Row.Values[0].RawValue);
            }

            bool unableToRetrieveComments = false;

            try
            {
                // With nothing selected no request is made and no error dialog appears.
                if (tagList.Count > 0)
                {
                    // Retrieve the comments response form the data access service
                    DataAccessResponse<ChartCommentsResponse> commentsResponse = await this.dataAccessService.RetrieveChartComments(
                        tagList,
                        this.ContentStartTime,
                        this.ContentEndTime);

                    // Check whether we were able to load comments
                    if (commentsResponse.DataAccessState == DataAccessState.LoadedOnlineData ||
                        commentsResponse.DataAccessState == DataAccessState.LoadedCachedData)
                    {
                        // Check whether there are any comments at all
                        if (commentsResponse.Data.TagComments != null && commentsResponse.Data.TagComments.Count > 0)
                        {
                            // Go through the tags
                            for (int a = 0; a < this.selectionService.SelectedItems.Count; a++)
                            {
                                SelectedItem selectedItem = this.selectionService.SelectedItems[a];

                                // Get the comments for that tag
                                TagComments currentTagComments = commentsResponse.Data.TagComments.FirstOrDefault(tc => tc.FQN == selectedItem.Row.Values[0].RawValue);

                                // Check that we have comments for that tag
                                if (currentTagComments != null)
                                {
                                    // Attach the tag display name to each comment
                                    foreach (Comment c in currentTagComments.CommentSeries)
                                    {
                                        // Each comment gets the tag's display text and FQN so
                                        // OpenComment can fill the comment page without looking up
                                        // the selection again.
                                        c.TagDisplayName = selectedItem.Row.Values[0].FormattedValue;
                                        c.FQN = currentTagComments.FQN;
                                    }

                                    // Update the serie comments
                                    Serie currentSerie = this.Series.FirstOrDefault(s => s.ID == selectedItem.Row.ID.ToString());
                                    // The series ID is the row ID as text, the same form
                                    // CreateLineSeries uses, so comments go to the series built
                                    // from the same row.
                                    if (currentSerie != null)
                                    {
                                        currentSerie.Comments = currentTagComments.CommentSeries;
                                    }
                                }
                            }

                            // Raised only when the response has at least one tag's comments; an
                            // empty response changes no series and raises nothing.
                            this.CommentsRefreshed(this, new EventArgs());

                            // Did we hit the maximum number of comments?
                            if (commentsResponse.Data.HasReachedMax)
                            {
                                await this.dialogService.ShowError(this.localizationService.Localize("MessageReachedMaximumComments"), this.localizationService.Localize("ApplicationName"), this.localizationService.Localize("ButtonTextOk"), null);
                            }
                        }
                    }
                    else
                    {
                        // Any data state other than online or cached data counts as a failure and
                        // ends in the error dialog shown from the finally block.
                        unableToRetrieveComments = true;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are tracked and not rethrown; the finally block then shows the same
                // error dialog a failed load would.
                unableToRetrieveComments = true;
                this.AnalyticsService.TrackException(e, "Unexpected behavior while refreshing comments");
            }
            finally
            {
                if (unableToRetrieveComments)
                {
                    // Error retrieving chart comments
                    await this.dialogService.ShowError(this.localizationService.Localize("MessageUnableToRetrieveCommentsError"), this.localizationService.Localize("ApplicationName"), this.localizationService.Localize("ButtonTextOk"), null);
                }
            }
        }

        // This method takes a column chart data model and returns a list of augmented Series, with computed MinYValueToDisplay and MaxYValueToDisplay,
        //  it does not deal with adjusting values using the mixed signed ratio, instead the lowest minimum value found and the highest max value found on all series will be used
        public static List<SerieWithDisplayDataDecorator> ComputeAxisLimitForSingleScaleColumnDisplay(IEnumerable<Serie> series)
        {
            // Starting at positive and negative infinity lets the first toggled-on series set both
            // bounds. If no series is toggled on, the zero clamps below turn both into 0 and the
            // returned list is empty.
            double min = Double.PositiveInfinity;
            double max = Double.NegativeInfinity;
            List<SerieWithDisplayDataDecorator> newAugmentedSeries = new List<SerieWithDisplayDataDecorator>();

            if (series == null)
            {
                return newAugmentedSeries;
            }

            foreach (Serie s in series)
            {
                // Toggled-off series do not affect the shared bounds and are left out of the
                // result.
                if (s.IsToggledOn)
                {
                    double serieMin = s.MinYValue();
                    double serieMax = s.MaxYValue();
                    if (serieMin < min)
                    {
                        min = serieMin;
                    }

                    if (serieMax > max)
                    {
                        max = serieMax;
                    }
                }
            }

            // The range always includes zero so columns grow from a zero baseline. For example,
            // (5; 20) and (8; 50) give 0 to 50, while (-4; 10) and (2; 30) give -4 to 30.
            if (min > 0)
            {
                min = 0;
            }

            if (max < 0)
            {
                max = 0;
            }

            // Populating the augmented series
            foreach (Serie serie in series)
            {
                // Every returned series gets the same bounds, so all columns share one scale.
                if (serie.IsToggledOn)
                {
                    SerieWithDisplayDataDecorator currentAugmentedSerie = new SerieWithDisplayDataDecorator(serie);
                    currentAugmentedSerie.MinYValueToDisplay = min;
                    currentAugmentedSerie.MaxYValueToDisplay = max;
                    newAugmentedSeries.Add(currentAugmentedSerie);
                }
            }

            return newAugmentedSeries;
        }

        // This method takes a series and returns the ratio to use to compute the axis values for negative values based of the values in the positive in a graph of mixed signed values
        // For example for two series Min/Max: serie 1 (40; 100) and serie 2 (-3000; -200) -3.2 will be returned
        public static double FindGreatestRatioBetweenPositiveAndNegativeValues(ObservableCollection<Serie> series)
        {
            // Returns 0 when there is no mixed-sign spread to balance, a positive ratio when
            // positive values must stretch beyond the negatives, and a negative ratio when the
            // negatives are the larger side.
            if (series == null)
            {
                return 0;
            }

            // Only a toggled-on series that is strictly negative at its minimum and strictly
            // positive at its maximum can raise the ratio; the overall min and max are gathered
            // for the fallback after the loop.
            double greatestRatio = 0.0;
            double minValueForOverallSeries = Double.PositiveInfinity;
            double maxValueForOverallSeries = Double.NegativeInfinity;

            foreach (Serie serie in series)
            {
                if (serie.IsToggledOn)
                {
                    double currentSerieMin = serie.MinYValue();
                    double currentSerieMax = serie.MaxYValue();

                    minValueForOverallSeries = currentSerieMin < minValueForOverallSeries ? currentSerieMin : minValueForOverallSeries;
                    maxValueForOverallSeries = currentSerieMax > maxValueForOverallSeries ? currentSerieMax : maxValueForOverallSeries;

                    double currentRatio = 0.0;
                    // Example: (-50; 200) gives 200 / 50 = 4, and (-300; 100) gives -(300 / 100) =
                    // -3.
                    if (currentSerieMin < 0 && currentSerieMax > 0)
                    {
                        if (Math.Abs(currentSerieMax) >= Math.Abs(currentSerieMin))
                        {
                            currentRatio = Math.Abs(currentSerieMax) / Math.Abs(currentSerieMin);
                        }
                        else
                        {
                            // For consistency, the value of ratio is negative when it is negative values that need to be shrinked (in our example the max of the overall series will have to be the Min*Ratio)
                            currentRatio = -Math.Abs(currentSerieMin) / Math.Abs(currentSerieMax);
                        }

                        // The largest magnitude wins and keeps its sign; with the two series above
                        // the result is 4, since |4| > |-3|.
                        if (Math.Abs(currentRatio) > Math.Abs(greatestRatio))
                        {
                            greatestRatio = currentRatio;
                        }
                    }
                }
            }

            // There is still the case where there are NO mixed signed series, but that we want to display a mixed signed graph
            if (greatestRatio == 0.0 && minValueForOverallSeries < 0 && maxValueForOverallSeries > 0)
            {
                // When no single series crosses zero but the toggled-on series together do, e.g.
                // (40; 100) and (-3000; -200), the result is 1, so the multi-scale axes are
                // symmetric around zero.
                greatestRatio = 1.0;
            }

            return greatestRatio;
        }

        /// <summary>
        /// Only non-classic line charts and timing diagrams can be zoomed; column and Pareto charts
        /// never can.
        /// </summary>
        public bool IsChartZoomable()
        {
            return
                !this.IsClassicContent &&
                (this.ChartStyle == ChartStyle.Line || this.ChartStyle == ChartStyle.TimingDiagram);
        }

        /// <summary>
        /// Comments apply only to non-classic line charts; RefreshTagComments returns early
        /// otherwise.
        /// </summary>
        public bool CanHaveComments()
        {
            return !this.IsClassicContent &&
                   this.ChartStyle == ChartStyle.Line;
        }

        // Availability of this button handling comes from how WEB determines if the graph series should show min/max series, 
        //  From value being in service, their picklist being null or not, and if the value metadata does not have a boolean to true to hide min/max series
        public bool ShouldShowMinMaxSeries()
        {
            // False when there is no current report or no data descriptor; otherwise the
            // descriptor's flag decides.
            ReportInfo currentlySelectedServiceReport = this.currentlySelectedService.Report;
            return
                currentlySelectedServiceReport != null &&
                currentlySelectedServiceReport.DataDescriptor != null && currentlySelectedServiceReport.DataDescriptor.HasMinMaxValues;
        }

        /// <summary>
        /// Flips between the two scale modes and records the choice in
        /// currentMultipleSeriesChartType, so UpdateSettings brings it back after later selection
        /// changes.
        /// </summary>
        public void ToggleChartType()
        {
            if (this.CurrentActiveChartType == ChartType.OneScaleChart)
            {
                this.currentMultipleSeriesChartType = ChartType.MultiScaleChart;
                this.CurrentActiveChartType = ChartType.MultiScaleChart;
            }
            else
            {
                this.currentMultipleSeriesChartType = ChartType.OneScaleChart;
                this.CurrentActiveChartType = ChartType.OneScaleChart;
            }
        }

        /// <summary>
        /// Rebuilds the whole series collection from the current selection and the report type,
        /// then works out short display names.
        /// </summary>
        public virtual void CreateSeries()
        {
            // Retrieving current series for toggle states to stay across modifications
            ObservableCollection<Serie> oldSeries = new ObservableCollection<Serie>(this.Series.ToArray());

            // Cleared in place rather than replaced, so views bound to Series see the change; the
            // same-day flag is reset so a stale value cannot outlive the data it described.
            this.Series.Clear();
            this.XAxisTimeIsIsoAndSameDay = false;

            // The report type text chooses the builder: "TAG" gives line series, "TABLE" gives
            // column series, and any other value, including null, gives Pareto series.
            if (this.reportViewModel.ReportMetadata.ReportType == "TAG")
            {
                this.ChartStyle = ChartStyle.Line;
                this.CreateLineSeries(oldSeries);
            }
            else if (this.reportViewModel.ReportMetadata.ReportType == "TABLE")
            {
                this.ChartStyle = ChartStyle.Column;
                this.CreateColumnSeries(oldSeries);
            }
            else
            {
                this.ChartStyle = ChartStyle.Pareto;
                this.CreateParetoSeries();

                // Only toggle on serie on the classic App if there are some series in the chart
                if (this.Series.Count > 0)
                {
                    this.Series.ElementAt(0).IsToggledOn = true;
                }
            }

            // Get shortened name of series and update their DisplayName property
            Dictionary<string, string> shortenedNames =
                TagNameGrinder.RemoveCommonParts(this.Series.Select(i => i.Name).ToList());

            // Every series gets its short display name from the same lookup, which is built from
            // all series names at once.
            foreach (Serie i in this.Series)
            {
                i.UpdateShortDisplayName(shortenedNames);
            }

            // Raised once after the rebuild so bindings to the Series property itself update as
            // well.
            this.RaisePropertyChangedEvent(nameof(this.Series));
        }

        /// <summary>
        /// Reloads chart data for a new visible time range after a pan or zoom gesture.
        /// </summary>
        public async Task UpdateForPanAndZoom(DateTime startTime, DateTime endTime)
        {
            // Overlapping requests, classic content and Pareto charts are ignored.
            if (this.IsZooming
                || this.reportViewModel.ReportMetadata.IsClassicContent
                || this.ChartStyle == ChartStyle.Pareto)
            {
                return;
            }

            // Once set, later state transition requests use explicit start and end times instead
            // of the report's preset timeframe (see GetStateTransitionData).
            this.reportViewModel.IsUsingCustomStartAndEnd = true;

            // IsZooming stays true for the whole reload, which blocks overlapping calls; for a
            // column chart neither case runs and the flag is simply set and cleared.
            this.IsZooming = true;
            switch (this.ChartStyle)
            {
                case ChartStyle.Line:
                    await this.reportViewModel.UpdateForPanAndZoom(startTime, endTime);
                    break;
                case ChartStyle.TimingDiagram:
                    await this.UpdateStateTransitionsForPanAndZoom(startTime, endTime);
                    break;
            }

            this.IsZooming = false;
        }

        /// <summary>
        /// Switches a Pareto chart to timing diagrams, or any other style back to Pareto, and
        /// returns the data state of the attempt; going back to Pareto always reports online data.
        /// </summary>
        public async Task<DataAccessState> ToggleBetweenStateDiagrams()
        {
            DataAccessState dataAccessState = DataAccessState.LoadedOnlineData;

            if (this.ChartStyle == ChartStyle.Pareto)
            {
                // Switch chart type
                try
                {
                    // Only online data counts as success. Any other state leaves
                    // SwitchDiagramToGantt having already set the style back to Pareto and raised
                    // the offline message.
                    dataAccessState = await this.SwitchDiagramToGantt();
                    if (dataAccessState == DataAccessState.LoadedOnlineData)
                    {
                        this.HasIsoTimeOnXAxis = true;
                    }
                }
                catch (Exception e)
                {
                    // Any failure while switching, such as a selected row with no matching series,
                    // is tracked and shown as a generic error, after which the chart goes back to
                    // Pareto.
                    this.AnalyticsService.TrackException(e, $"{nameof(ChartViewModel)}.{nameof(this.ToggleBetweenStateDiagrams)}");
                    await this.dialogService.ShowError(this.localizationService.Localize("UnexpectedErrorMessage"), this.localizationService.Localize("ApplicationName"), this.localizationService.Localize("ButtonTextOk"), null);

                    this.HasIsoTimeOnXAxis = false;
                    await this.SwitchDiagramToPareto();
                }
            }
            else
            {
                // Pareto has a category axis rather than a time axis, so the ISO flag is cleared
                // before the reload.
                this.HasIsoTimeOnXAxis = false;

                await this.SwitchDiagramToPareto();
            }

            this.RaisePropertyChangedEvent(nameof(this.Series));

            return dataAccessState;
        }

        /// <summary>
        /// Time only when every X value falls on one local day; otherwise a full date and time is
        /// shown so points from different days can be told apart.
        /// </summary>
        public string GetFormattedShortOrLongDateTime(DateTime timeToFormat)
        {
            string formattedTooltip;

            if (this.XAxisTimeIsIsoAndSameDay)
            {
                formattedTooltip = this.dateFormatterService.GetFormattedTime(timeToFormat);
            }
            else
            {
                formattedTooltip = this.dateFormatterService.GetFormattedDateTime(timeToFormat);
            }

            return formattedTooltip;
        }

        /// <summary>
        /// Requests state transitions for all selected tags, sending the tag identifier from each
        /// row's first value.
        /// </summary>
        private async Task<DataAccessResponse<StateTransitionsData>> GetStateTransitionData(DateTime? startTime = null, DateTime? endTime = null)
        {
            // Get state transition(timing diagram) data for each tag and create a timing diagram for each
            Collection<string> tagList = new Collection<string>();
            foreach (SelectedItem i in this.selectionService.SelectedItems)
            {
                tagList.Add(i.Row.Values[0].RawValue);
            }

            // After any pan or zoom, explicit bounds are sent; null arguments fall back to the
            // report's content start and end times, which are DateTime.MinValue when they cannot
            // be parsed.
            if (this.reportViewModel.IsUsingCustomStartAndEnd)
            {
                DateTime start = startTime ?? this.ContentStartTime;
                DateTime end = endTime ?? this.ContentEndTime;
                return await this.dataAccessService.GetCustomStateTransitions(
                    (ReportId)this.currentlySelectedService.Report.ReportId,
                    tagList,
                    start,
                    end);
            }
            else
            {
                // Without custom bounds, the report's own timeframe decides the range.
                return await this.dataAccessService.GetStateTransitions(
                    this.currentlySelectedService.Report.ReportId,
                    tagList,
                    this.reportViewModel.ContentTimeframe);
            }
        }

        /// <summary>
        /// Builds one line series per selected row and marks comments as needing a refresh, since
        /// the set of tags may have changed.
        /// </summary>
        private void CreateLineSeries(ObservableCollection<Serie> oldSeries)
        {
            this.CommentsMustBeRefreshed = true;
            foreach (SelectedItem item in this.selectionService.SelectedItems)
            {
                Serie currentSerie = new Serie();
                currentSerie.Name = item.Row.Values[0].FormattedValue;
                currentSerie.ColorCode = item.ColorCode;
                currentSerie.ID = item.Row.ID.ToString();
                // Value 0 of a row is the tag name, so data starts at index 1 and is paired with
                // the column at the same index; stopping at the shorter of the two lists keeps the
                // indexes in range.
                for (int j = 1; j < item.Row.Values.Count && j < this.reportViewModel.Columns.Count; j++)
                {
                    RowValue rowValue = item.Row.Values[j];
                    Column correspondingColumns = this.reportViewModel.Columns[j];
                    DataPoint dataPoint = new DataPoint
                    {
                        YValue = rowValue.NumberValue,
                        YFormattedValue = rowValue.FormattedValue,
                        YMinValue = rowValue.MinNumberValue,
                        YMinFormattedValue = rowValue.MinFormattedValue,
                        YMaxValue = rowValue.MaxNumberValue,
                        YMaxFormattedValue = rowValue.MaxFormattedValue,
                        XTimeValue = correspondingColumns.DateTimeValue,
                        XShortValue = correspondingColumns.FormattedShortName,
                        XLongValue = correspondingColumns.FormattedLongName
                    };

                    currentSerie.Values.Add(dataPoint);
                }

                ToggleSerie(oldSeries, currentSerie);
                this.Series.Add(currentSerie);
            }

            // At least one series with two or more points is needed to compare the first and last
            // X times.
            if (this.Series.Count > 0 && this.Series[0].Values.Count > 1)
            {
                DateTime firstTime = this.Series[0].Values.First().XTimeValue.ToLocalTime();
                DateTime lastTime = this.Series[0].Values.Last().XTimeValue.ToLocalTime();

                // Only the first series is checked. A first time of DateTime.MinValue means there
                // is no usable timestamp, so the flag stays false.
                this.XAxisTimeIsIsoAndSameDay = this.HasIsoTimeOnXAxis && firstTime != DateTime.MinValue &&
                    firstTime.Year == lastTime.Year && firstTime.Month == lastTime.Month && firstTime.Day == lastTime.Day;
            }
        }

        /// <summary>
        /// Same row-to-point mapping as CreateLineSeries, but with no X time values, since table
        /// columns are categories rather than timestamps.
        /// </summary>
        private void CreateColumnSeries(ObservableCollection<Serie> oldSeries)
        {
            foreach (SelectedItem item in this.selectionService.SelectedItems)
            {
                Serie currentSerie = new Serie();
                currentSerie.Name = item.Row.Values[0].FormattedValue;
                currentSerie.ColorCode = item.ColorCode;
                currentSerie.ID = item.Row.ID.ToString();
                for (int j = 1; j < item.Row.Values.Count; j++)
                {
                    RowValue rowValue = item.Row.Values[j];
                    Column correspondingColumns = this.reportViewModel.Columns[j];
                    DataPoint dataPoint = new DataPoint
                    {
                        YValue = rowValue.NumberValue,
                        YFormattedValue = rowValue.FormattedValue,
                        YMinValue = rowValue.MinNumberValue,
                        YMinFormattedValue = rowValue.MinFormattedValue,
                        YMaxValue = rowValue.MaxNumberValue,
                        YMaxFormattedValue = rowValue.MaxFormattedValue,
                        XShortValue = correspondingColumns.FormattedShortName,
                        XLongValue = correspondingColumns.FormattedLongName
                    };

                    currentSerie.Values.Add(dataPoint);
                }

                ToggleSerie(oldSeries, currentSerie);
                this.Series.Add(currentSerie);
            }
        }

        /// <summary>
        /// Builds one Pareto series per selected row from at most eight non-NaN values, sorted by
        /// cumulative percentage, plus one "other" point for the rest.
        /// </summary>
        private void CreateParetoSeries()
        {
            // Cap on the number of separate bars in each Pareto series; values after it are merged
            // into the single "other" point.
            int maximumDisplayValues = 8;
            if (this.selectionService.SelectedItems.Count > 0)
            {
                foreach (SelectedItem item in this.selectionService.SelectedItems)
                {
                    int addedValueCounter = 0; // Current count of separate points added to the serie

                    ParetoSerie currentSerie = new ParetoSerie
                    {
                        Name = item.Row.Values[0].FormattedValue,
                        ColorCode = item.ColorCode,
                        ID = item.Row.ID.ToString()
                    };

                    // One time unit per series, chosen from the largest value in the row, so every
                    // bar and the "other" total use the same unit and axis title.
                    TimeUnits timeUnit = TimeCalculator.SelectTimeUnits(item.Row.Values.Max(x => x.NumberValue));
                    currentSerie.AxisTitle = TimeCalculator.UnitName(timeUnit, this.localizationService);
                    int i = 1;
                    // i is declared outside the loop so that after it ends it points at the first
                    // value not yet read, which is where the "other" sum starts.
                    for (; addedValueCounter < maximumDisplayValues && i < item.Row.Values.Count && i < this.reportViewModel.Columns.Count; i++)
                    {
                        RowValue v = item.Row.Values[i];
                        Column columns = this.reportViewModel.Columns[i];

                        // NaN values are skipped without counting toward the cap, so eight real
                        // values can come from more than eight columns.
                        if (!double.IsNaN(v.NumberValue))
                        {
                            addedValueCounter++;
                            double convertedTime = TimeCalculator.ConvertTime(v.NumberValue, timeUnit);
                            ParetoDataPoint dataPoint = new ParetoDataPoint
                            {
                                YValue = convertedTime,
                                YCumulativeValue = v.PercentCumulative,
                                YCumulativeFormattedValue = v.PercentCumulative.ToString("N2", CultureInfo.CurrentCulture),
                                YFormattedValue = convertedTime.ToString("N2", CultureInfo.CurrentCulture),
                                XShortValue = columns.FormattedShortName,
                                XLongValue = columns.FormattedLongName
                            };

                            currentSerie.Values.Add(dataPoint);
                        }
                    }

                    // Now sorting the items used to display the Pareto data taken the largest 8 items and sorting them by cumulative value,
                    // this is important to be done now, as we are going to put the remaining items all together in a very arbitrary manner as explained just below
                    currentSerie.Values.Sort(delegate(DataPoint x, DataPoint y)
                    {
                        // Ascending by cumulative percentage, which puts the "other" point added
                        // below, at 100, last.
                        return ((ParetoDataPoint)x).YCumulativeValue.CompareTo(((ParetoDataPoint)y).YCumulativeValue);
                    });

                    // If some elements are remaining, we want to give back a fake cumulative entry to in the graph to represent what is left
                    if (i < item.Row.Values.Count && i < this.reportViewModel.Columns.Count)
                    {
                        // Example: a row with twelve numeric values after the name has the first
                        // eight turned into bars, i ends at 9, and values 9 to 12 are converted
                        // and summed into one "other" bar, skipping any NaN.
                        double convertedUnusedTime = 0;
                        for (int j = i; j < item.Row.Values.Count; j++)
                        {
                            RowValue v = item.Row.Values[j];
                            if (!double.IsNaN(v.NumberValue))
                            {
                                convertedUnusedTime += TimeCalculator.ConvertTime(v.NumberValue, timeUnit);
                            }
                        }

                        ParetoDataPoint dataPoint = new ParetoDataPoint
                        {
                            YValue = convertedUnusedTime,
                            YFormattedValue = convertedUnusedTime.ToString("N2", CultureInfo.CurrentCulture),
                            YCumulativeValue = 100.0,
                            YCumulativeFormattedValue = 100f.ToString("N2", CultureInfo.CurrentCulture),
                            XShortValue = this.localizationService.Localize("ChartOtherParetoCategory"),
                            XLongValue = this.localizationService.Localize("ChartOtherParetoCategory")
                        };

                        currentSerie.Values.Add(dataPoint);
                    }

                    this.Series.Add(currentSerie);
                }

                // Setting the "IsIsoDateTimeProperty" according to the start and end date of the content
                // In the Pareto View, they are supposed to be on the same day (as there is only one time frame selection available)
                DateTime start = this.ContentStartTime;
                DateTime end = this.ContentEndTime;
                // Pareto X values are categories, so the same-day check uses the report's content
                // start and end times instead of point times; an unreadable start time gives
                // false.
                this.XAxisTimeIsIsoAndSameDay = start != DateTime.MinValue &&
                    start.Year == end.Year && start.Month == end.Month && start.Day == end.Day;
            }

            // Cleared whether or not anything was selected, because a Pareto chart has no ISO time
            // axis.
            this.HasIsoTimeOnXAxis = false;
        }

        /// <summary>
        /// A series keeps the toggle state of the old series with the same ID; a series with no
        /// match starts toggled on.
        /// </summary>
        private static void ToggleSerie(ObservableCollection<Serie> oldSeries, Serie currentSerie)
        {
            Serie serieToKeepToggleState = oldSeries.FirstOrDefault(serie => serie.ID == currentSerie.ID);
            if (serieToKeepToggleState != null)
            {
                currentSerie.IsToggledOn = serieToKeepToggleState.IsToggledOn;
            }
            else
            {
                currentSerie.IsToggledOn = true;
            }
        }

        /// <summary>
        /// A null value is ignored, while an empty string is forwarded and clears the tooltip.
        /// </summary>
        public void UpdateValueForSerie(int serieID, string value)
        {
            if (value != null)
            {
                TooltipValueEventArgs args = new TooltipValueEventArgs(value, Convert.ToInt32(serieID, CultureInfo.InvariantCulture));
                this.OnUpdatedTooltipValue(args);
            }
        }

        public void ClearValueForAllActiveSeries()
        {
            foreach (Serie serie in this.Series)
            {
                // Update the tooltip value for that series
                TooltipValueEventArgs args = new TooltipValueEventArgs(string.Empty, Convert.ToInt32(serie.ID, CultureInfo.InvariantCulture));
                // Every series is cleared, not only toggled-on ones; Convert.ToInt32 throws if a
                // series ID is not integer text.
                this.OnUpdatedTooltipValue(args);
            }
        }

        /// <summary>
        /// Empties the current collection, so its bindings see the removal, and then replaces it
        /// with a fresh instance; no property change is raised for the new one.
        /// </summary>
        public void ClearSeries()
        {
            if (this.Series != null)
            {
                if (this.Series.Count > 0)
                {
                    this.Series.Clear();
                }

                this.Series = new ObservableCollection<Serie>();
            }
        }

        /// <summary>
        /// Copies a stored comment's details into a view model marked as existing and opens the
        /// comment page with it.
        /// </summary>
        public void OpenComment(Comment comment)
        {
            this.AnalyticsService.TrackEvent("OpenComment");

            // Create the comment view model with the appropriate information
            CommentViewModel commentViewModel = new CommentViewModel();
            commentViewModel.Id = comment.Id;
            commentViewModel.CommentText = comment.Text;
            commentViewModel.SelectedTagDisplayName = comment.TagDisplayName;
            commentViewModel.TimeStampUTC = comment.Time;
            commentViewModel.IsExistingComment = true;
            // Only the exact text "Private" marks the comment private; any other sharing mode
            // counts as shared.
            commentViewModel.IsPrivate = comment.SharedMode == "Private";
            commentViewModel.SelectedLocation = comment.Location;
            commentViewModel.UserName = comment.UserName;
            commentViewModel.UserEmail = comment.UserEmail;
            commentViewModel.FQN = comment.FQN;

            // Navigate to comment page
            this.navigationService.NavigateTo("Comments", commentViewModel);
        }

        /// <summary>
        /// A new comment is tied to every selected tag at the given timestamp, using the
        /// first-column identifiers.
        /// </summary>
        public void AddNewComment(DateTime commentTimeStamp)
        {
            this.AnalyticsService.TrackEvent("AddComment");

            // Create the comment view model with the appropriate information
            CommentViewModel newComment = new CommentViewModel();
            newComment.TimeStampUTC = commentTimeStamp;
            newComment.SelectedTags =
                this.selectionService.SelectedItems.Select(i => i.Row.Values[0].RawValue).ToList();
            newComment.IsExistingComment = false;

            this.navigationService.NavigateTo("Comments", newComment);
        }

        /// <summary>
        /// Only CommentsRefreshRequired is handled; the flag has to be set first or
        /// RefreshTagComments would return at its guard.
        /// </summary>
        private void MessengerMessageReceived(MessengerMessage message)
        {
            if (message == MessengerMessage.CommentsRefreshRequired)
            {
                this.CommentsMustBeRefreshed = true;

                // The refresh runs in the background
                this.RefreshTagComments();
            }
        }

        /// <summary>
        /// The property names of this class are used to match the report view model's properties of
        /// the same names.
        /// </summary>
        private void ReportViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(this.IsRefreshing))
            {
                if (this.reportViewModel.IsRefreshing == false)
                {
                    // The ISO flag is copied before the rebuild because CreateLineSeries reads it
                    // for the same-day check.
                    this.HasIsoTimeOnXAxis = this.reportViewModel.IsIsoDateTime;

                    this.CreateSeries();

                    this.IsRefreshing = false;
                }
                else
                {
                    this.IsRefreshing = true;
                }
            }

            if (e.PropertyName == nameof(this.OfflineData))
            {
                // The message is copied before the flag because only OfflineData raises a change,
                // so listeners reacting to it read the new message.
                this.OfflineMessage = this.reportViewModel.DisplayMessage;

                this.OfflineData = this.reportViewModel.OfflineData;
            }
        }

        /// <summary>
        /// Copying the delegate to a local before the null check means a handler removed on another
        /// thread cannot turn into a null call between the check and the invoke.
        /// </summary>
        private void OnUpdatedTooltipValue(TooltipValueEventArgs e)
        {
            var handler = this.UpdatedTooltipValue;
            handler?.Invoke(this, e);
        }

        /// <summary>
        /// Settings are updated before the rebuild, so they use the chart style from before
        /// CreateSeries runs.
        /// </summary>
        private void SelectionService_SelectionChanged(object sender, EventArgs e)
        {
            this.UpdateSettings();
            this.CreateSeries();
        }

        /// <summary>
        /// The scale toggle appears only when more than one line or column series is selected;
        /// otherwise the chart is forced to a single scale.
        /// </summary>
        private void UpdateSettings()
        {
            if (this.selectionService.SelectedItems.Count > 1 &&
                (this.ChartStyle == ChartStyle.Line || this.ChartStyle == ChartStyle.Column))
            {
                // Writes the backing field directly, so no change notification for
                // CurrentActiveChartType is raised here.
                this.currentActiveChartType = this.currentMultipleSeriesChartType;
                this.MultiscaleButtonIsVisible = true;

                return;
            }

            this.currentActiveChartType = ChartType.OneScaleChart;
            this.MultiscaleButtonIsVisible = false;
        }

        /// <summary>
        /// Loads state transitions and attaches a timing diagram to each selected Pareto series;
        /// anything other than online data sends the chart back to Pareto.
        /// </summary>
        private async Task<DataAccessState> SwitchDiagramToGantt()
        {
            this.CommentsMustBeRefreshed = true;
            this.AnalyticsService.TrackEvent("SwitchDiagramToGantt");

            Stopwatch stopwatch = Stopwatch.StartNew();

            DataAccessResponse<StateTransitionsData> stateTransitionsDataResponse = await this.GetStateTransitionData();
            if (stateTransitionsDataResponse.DataAccessState != DataAccessState.LoadedOnlineData)
            {
                this.OfflineMessage = this.localizationService.Localize("NoConnectivityReportCacheUnavailable");
                this.OfflineData = true;

                // Cached data is not accepted for timing diagrams, so the chart stays on Pareto
                // and the failed state is returned to the caller.
                this.ChartStyle = ChartStyle.Pareto;

                return stateTransitionsDataResponse.DataAccessState;
            }

            this.OfflineData = false;

            this.ChartStyle = ChartStyle.TimingDiagram;

            // Create the ParetoSerie object modified into a TimingDiagram object
            foreach (SelectedItem selectedItem in this.selectionService.SelectedItems)
            {
                StateTransitionsSeries tagTimeDataSeries = stateTransitionsDataResponse.Data.TagTimingData.FirstOrDefault(
                    t => t.FQN == selectedItem.Row.Values[0].RawValue);
                // Relies on the Pareto series built by CreateParetoSeries with matching row IDs;
                // First throws when a selected row has no series, and the caller catches that.
                ParetoSerie selectedSerie =
                    (ParetoSerie)this.Series.First(s => s.ID == selectedItem.Row.ID.ToString());

                // tagTimeDataSeries is null when the response has no entry for this tag's FQN and
                // is passed on unchanged.
                selectedSerie.TimingSeries = this.chartSeriesCreator.CreateTimingDiagramSeries(
                    this.ContentEndTime,
                    selectedItem.Row.ID.ToString(),
                    selectedItem.ColorCode,
                    selectedItem.Row.Values[0].FormattedValue,
                    tagTimeDataSeries);
            }

            // All series are toggled on so every timing diagram shows, unlike Pareto, which shows
            // one series at a time.
            for (int i = 0; i < this.Series.Count(); i++)
            {
                this.Series.ElementAt(i).IsToggledOn = true;
            }

            // Tracking the number of state transitions retrieved, used to analyse customer trends
            this.TrackNumberOfTransitions(stateTransitionsDataResponse);
            if (stateTransitionsDataResponse.Data.TagTimingData.Count(t => t.HasTooManyData) > 0)
            {
                this.AnalyticsService.TrackEvent("TooManyStateTransitions");
                await this.dialogService.ShowError(
                this.localizationService.Localize("TooManyData"),
                this.localizationService.Localize("ApplicationName"),
                this.localizationService.Localize("ButtonTextOk"),
                null);
            }

            // The duration covers the data request and any too-many-data dialog, because the
            // stopwatch is stopped only after the dialog is awaited.
            stopwatch.Stop();

            this.AnalyticsService.TrackEventDuration("SwitchDiagramToGantt", stopwatch.ElapsedMilliseconds);

            return DataAccessState.LoadedOnlineData;
        }

        /// <summary>
        /// Records a single bucket event for the total transitions across all tags.
        /// </summary>
        private void TrackNumberOfTransitions(DataAccessResponse<StateTransitionsData> stateTransitionsDataResponse)
        {
            int stateTransitionsCount =
                stateTransitionsDataResponse.Data.TagTimingData.SelectMany(t => t.Transitions).Count();
            // Each upper bound belongs to its own bucket: 100 falls in 0 to 100 and 250 in 100 to
            // 300. A total of zero records nothing.
            if (stateTransitionsCount > 0 && stateTransitionsCount <= 100)
            {
                this.AnalyticsService.TrackEvent("NumberOfStateTransitionsBetween_0_And_100");
            }
            else if (stateTransitionsCount > 100 && stateTransitionsCount <= 300)
            {
                this.AnalyticsService.TrackEvent("NumberOfStateTransitionsBetween_100_And_300");
            }
            else if (stateTransitionsCount > 300 && stateTransitionsCount <= 1000)
            {
                this.AnalyticsService.TrackEvent("NumberOfStateTransitionsBetween_300_And_1000");
            }
            else if (stateTransitionsCount > 1000 && stateTransitionsCount <= 2000)
            {
                this.AnalyticsService.TrackEvent("NumberOfStateTransitionsBetween_1000_And_2000");
            }
            else if (stateTransitionsCount > 2000)
            {
                this.AnalyticsService.TrackEvent("NumberOfStateTransitionsGreaterThan_2000");
            }
        }

        /// <summary>
        /// Reloads the report over its content range and shows one Pareto series, preferring the
        /// one that was toggled on before the switch.
        /// </summary>
        private async Task SwitchDiagramToPareto()
        {
            this.AnalyticsService.TrackEvent("SwitchChartToPareto");

            this.ChartStyle = ChartStyle.Pareto;

            // Captured before the reload is awaited; matching later by ID rather than by reference
            // lets the choice survive if the collection is rebuilt while waiting.
            Serie selectedSeries = this.Series.FirstOrDefault(s => s.IsToggledOn);
            await this.reportViewModel.UpdateForPanAndZoom(this.ContentStartTime, this.ContentEndTime);

            // We click on the first series by default (in a Toggle way)
            for (int i = 0; i < this.Series.Count(); i++)
            {
                // Every series is turned off first so exactly one ends up toggled on.
                this.Series.ElementAt(i).IsToggledOn = false;
            }

            if (selectedSeries != null)
            {
                Serie serie = this.Series.FirstOrDefault(s => s.ID == selectedSeries.ID);
                if (serie != null)
                {
                    serie.IsToggledOn = true;
                }
                else
                {
                    // Falls back to the first series when the earlier choice no longer exists.
                    this.Series.ElementAt(0).IsToggledOn = true;
                }
            }
            else
            {
                this.Series.ElementAt(0).IsToggledOn = true;
            }
        }

        /// <summary>
        /// Reloads the timing diagrams for a new range and writes the returned range back to the
        /// report.
        /// </summary>
        private async Task UpdateStateTransitionsForPanAndZoom(DateTime startTime, DateTime endTime)
        {
            DataAccessResponse<StateTransitionsData> stateTransitionsDataResponse =
                await this.GetStateTransitionData(startTime, endTime);

            if (stateTransitionsDataResponse.DataAccessState == DataAccessState.LoadedOnlineData)
            {
                this.OfflineData = false;

                this.ChartStyle = ChartStyle.TimingDiagram;

                // Update our report metadata with the new timestamps
                this.currentlySelectedService.Report.ContentEndTime = stateTransitionsDataResponse.Data.ContentEndTime;
                this.currentlySelectedService.Report.ContentStartTime = stateTransitionsDataResponse.Data.ContentStartTime;

                // ContentEndTime is read after the write-back above, so each diagram is built
                // against the new end of the range.
                foreach (SelectedItem selectedItem in this.selectionService.SelectedItems)
                {
                    StateTransitionsSeries tagTimeDataSeries =
                        stateTransitionsDataResponse.Data.TagTimingData.FirstOrDefault(
                            t => t.FQN == selectedItem.Row.Values[0].RawValue);
                    ParetoSerie selectedSerie =
                        (ParetoSerie)this.Series.First(s => s.ID == selectedItem.Row.ID.ToString());

                    selectedSerie.TimingSeries =
                        this.chartSeriesCreator.CreateTimingDiagramSeries(
                            this.ContentEndTime,
                            selectedItem.Row.ID.ToString(),
                            selectedItem.ColorCode,
                            selectedItem.Row.Values[0].FormattedValue,
                            tagTimeDataSeries);
                }

                this.TrackNumberOfTransitions(stateTransitionsDataResponse);
                if (stateTransitionsDataResponse.Data.TagTimingData.Count(t => t.HasTooManyData) > 0)
                {
                    this.AnalyticsService.TrackEvent("TooManyStateTransitions");
                    await this.dialogService.ShowError(
                        this.localizationService.Localize("TooManyData"),
                        this.localizationService.Localize("ApplicationName"),
                        this.localizationService.Localize("ButtonTextOk"),
                        null);
                }

                this.RaisePropertyChangedEvent(nameof(this.Series));
            }
            else
            {
                // The diagrams are left unchanged, and only the offline flag and message report
                // that the new range could not be loaded.
                this.OfflineMessage =
                    this.localizationService.Localize("NoConnectivityReportCacheUnavailable");
                this.OfflineData = true;
            }
        }
    }
}
