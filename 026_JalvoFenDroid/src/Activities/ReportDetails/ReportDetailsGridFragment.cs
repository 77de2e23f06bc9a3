/*
 * Shows a report's rows in a Syncfusion data grid inside the report details activity. It keeps
 * that grid in step with the activity's grid and report view models and with its shared selection
 * service. When the grid view model raises a ReportData change, the grid rebuilds its columns,
 * sizes them to the screen width and refills its source with one ExpandoObject per row, then hides
 * the waiting indicator. Selection flows both ways: grid selection events update the view model
 * and row colors, and selection service events redraw the grid unless a flag shows the change
 * began in the grid. Long presses on the row header column or the header row open an alert and
 * info popup, whose click handlers act on the row or column stored at press time; the buttons hand
 * navigation, refresh and time range actions to the activity.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using JalvoFen.Interfaces;
using JalvoFen.ViewModel;
using Syncfusion.SfDataGrid;
using Autofac;
using System.Collections.ObjectModel;
using System.Dynamic;
using System.Linq;
using Android.Content.Res;
using Android.Util;
using System.Threading.Tasks;
using JalvoFen.Droid.UserControls;
using Android.Graphics;
using JalvoFen.Droid.Utilities;
using JalvoFen.ServerSchema;
using JalvoFen.Utilities;
using System.Collections.Generic;
using JalvoFen.IOC;
using JalvoFen.Services;
using System.Threading;
using System.ComponentModel;
using System.Collections;
using Android.Content;
using Android.App;

/*
 * Handle long press, navigation buttons, timerange button
 * */

namespace JalvoFen.Droid.Activities.ReportDetails
{
    public class ReportDetailsGridFragment : BaseFragment
    {
        /// <summary>
        /// Column width in dips. It sets how many columns fit on one screen, and it is the width
        /// given to every column from index 2 on when they do not all fit.
        /// </summary>
        private const int CellWidth = 125;

        /// <summary>
        /// Items source of the grid. UpdateGrid replaces it with a new collection on each rebuild,
        /// and UpdateSelection walks it to restore the selection.
        /// </summary>
        private ObservableCollection<object> dynamicList = new ObservableCollection<object>();

        private GridViewViewModel gridViewViewModel;

        private ReportDetailsViewModel reportDetailsViewModel;

        private SfDataGrid dataGridView;

        private DataGridStyle gridStyle;

        private ILocalizationService localizationService;

        private LinearLayout topLinearLayout;

        private ISelectionService selectionService;

        /// <summary>
        /// Set when a selection starts in the grid, so the selection service event that follows is
        /// not applied back onto the grid. SelectionService_SelectionChanged clears it on every
        /// event.
        /// </summary>
        private bool selectionPerformedInGridView;

        private WaitingIndicator waitingIndicator;

        /// <summary>
        /// Row or column recorded by the last long press and read later by the popup click
        /// handlers. isLongPressOnRow picks which of the two they use.
        /// </summary>
        private GridRow longPressedRow;

        private Column longPressedColumn;

        private bool isLongPressOnRow;

        /// <summary>
        /// Created on the first long press that gets past the cell checks, then reused for later
        /// presses.
        /// </summary>
        private AlertPopupWindow popupActionMenu;

        private ImageView reportInformationButton;

        private HintPopupWindow hintPopup;

        private ImageButton refreshButton;

        private ImageButton timerangePickerButton;

        private ImageButton chartNavigationButton;

        private ImageButton quickViewNavigationButton;

        private ImageButton backNavigationButton;

        private View navigationPane;

        private ReportDetailsActivity reportDetailsActivity;

        /* overriden methods */

        public ReportDetailsGridFragment() : base()
        {
            FragmentName = "ReportDetailsGridView";
        }

        /// <summary>
        /// When the fragment is marked visible to the user, the alert configuration hint is
        /// considered. ShowHintViewIfNeeded checks for itself whether the hint should appear.
        /// </summary>
        public override bool UserVisibleHint
        {
            get
            {
                return base.UserVisibleHint;
            }
            set
            {
                base.UserVisibleHint = value;

                if (value == true)
                {
                    ShowHintViewIfNeeded();
                }
            }
        }

        /// <summary>
        /// Builds the grid in code and adds it to the content frame of the inflated layout. The
        /// view models are wired later, in OnActivityCreated, once the activity can be cast to
        /// ReportDetailsActivity.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            localizationService = IOCManager.Container.Resolve<ILocalizationService>();
            View view = inflater.Inflate(Resource.Layout.ReportDetailsGridView, null);

            dataGridView = new SfDataGrid(Activity);
            // Columns are built by hand in GridViewModelPropertyChanged, so automatic column
            // generation is turned off.
            dataGridView.AutoGenerateColumns = false;
            dataGridView.AutoGenerateColumnsMode = AutoGenerateColumnsMode.RetainOld;
            dataGridView.SelectionMode = SelectionMode.Single;
            gridStyle = new ReportDetailsGridStyle(Color.Black, Activity.ColorFromResource(Resource.Color.minor_divider));
            dataGridView.GridStyle = gridStyle;
            // The first three columns (selection indicator, hidden ID and row header) stay fixed
            // while the value columns scroll horizontally.
            dataGridView.FrozenColumnsCount = 3;
            dataGridView.GridLongPressed += DataGrid_LongPressed;
            // The header renderer registered under the "HeaderView" key is removed and a custom
            // one is added under the same key.
            dataGridView.CellRenderers.Remove("HeaderView");
            dataGridView.CellRenderers.Add("HeaderView", new GridHeaderWithIndicatorCellRenderer());

            reportInformationButton = view.FindViewById<ImageView>(Resource.Id.informationInGrid);
            topLinearLayout = view.FindViewById<LinearLayout>(Resource.Id.topLinearLayout);

            FrameLayout contentView = view.FindViewById<FrameLayout>(Resource.Id.contentView);
            contentView.AddView(dataGridView);

            waitingIndicator = topLinearLayout.FindViewById<WaitingIndicator>(Resource.Id.waitingIndicator);
            // Keeps the indicator drawn above the other children of the top layout.
            waitingIndicator.BringToFront();

            refreshButton = view.FindViewById<ImageButton>(Resource.Id.dataRefreshInGrid);
            refreshButton.Click += RefreshButtonClick;

            timerangePickerButton = view.FindViewById<ImageButton>(Resource.Id.timerangeInGrid);
            timerangePickerButton.Click += TimerangeButtonClick;

            quickViewNavigationButton = view.FindViewById<ImageButton>(Resource.Id.navigateToQuickViewInGrid);
            quickViewNavigationButton.Click += GoToQuickView;

            chartNavigationButton = view.FindViewById<ImageButton>(Resource.Id.navigateToChartInGrid);
            chartNavigationButton.Click += GoToChart;

            backNavigationButton = view.FindViewById<ImageButton>(Resource.Id.goBackFromGridPortrait);
            backNavigationButton.Click += GoBackNavigation;

            navigationPane = view.FindViewById(Resource.Id.navigationPaneInGrid);

            return view;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            reportDetailsActivity = (ReportDetailsActivity)Activity;

            // portrait mode
            if (reportDetailsActivity.IsPortrait())
            {
                // In portrait the navigation pane and back button are hidden.
                // AdjustFragmentBaseOnOrientation toggles them again on later rotations.
                navigationPane.Visibility = ViewStates.Gone;
                backNavigationButton.Visibility = ViewStates.Gone;
            }

            if (reportDetailsActivity.HideQuickView)
            {
                quickViewNavigationButton.Visibility = ViewStates.Gone;
            }

            // Reports with classic content get no time range picker.
            if (reportDetailsActivity.ReportDetailsViewModel != null && reportDetailsActivity.ReportDetailsViewModel.ReportMetadata.IsClassicContent)
            {
                timerangePickerButton.Visibility = ViewStates.Gone;
            }

            gridViewViewModel = reportDetailsActivity.GridViewViewModel;
            // These subscriptions go to objects held by the activity, and OnDestroy removes them
            // again.
            gridViewViewModel.PropertyChanged += GridViewModelPropertyChanged;

            reportDetailsViewModel = reportDetailsActivity.ReportDetailsViewModel;
            reportDetailsViewModel.PropertyChanged += ReportDetailsViewModelPropertyChanged;

            dataGridView.SelectionChanging += DataGrid_SelectionChanging;
            dataGridView.SelectionChanged += DataGrid_SelectionChanged;

            selectionService = reportDetailsActivity.SelectionService;
            selectionService.SelectionChanged += SelectionService_SelectionChanged;

            // The indicator stays up until UpdateGrid hides it after a data rebuild.
            waitingIndicator.Show();

            // Only TABLE reports start loading here, with the Initializing timeframe, and they
            // check for the hint at once.
            if (reportDetailsViewModel.ReportMetadata.ReportInfoModel.ReportType == "TABLE")
            {
                reportDetailsViewModel.RefreshAllData(TimeframeType.Initializing);
                ShowHintViewIfNeeded();
            }
        }

        /// <summary>
        /// Popup and info button handlers are attached on resume and detached in OnPause, so the
        /// two stay paired. A popup created in DisplayPopupWindow gets its first handlers there.
        /// </summary>
        public override void OnResume()
        {
            if (popupActionMenu != null)
            {
                popupActionMenu.ClickAlertPopup += AlertPopup_Click;
                popupActionMenu.ClickInfoPopup += InfoPopup_Click;
            }

            if (reportInformationButton != null)
            {
                reportInformationButton.Click += ReportInformationButton_Click;
            }

            base.OnResume();
        }

        public override void OnPause()
        {
            if (popupActionMenu != null)
            {
                popupActionMenu.ClickAlertPopup -= AlertPopup_Click;
                popupActionMenu.ClickInfoPopup -= InfoPopup_Click;
            }

            if (reportInformationButton != null)
            {
                reportInformationButton.Click -= ReportInformationButton_Click;
            }

            base.OnPause();
        }

        /// <summary>
        /// Unhooks the events from the view models, selection service, grid and buttons, then
        /// disposes views and drops references. Any exception is sent to analytics and swallowed,
        /// so base.OnDestroy still runs.
        /// </summary>
        public override void OnDestroy()
        {
            try {
                // models
                if (gridViewViewModel != null)
                {
                    gridViewViewModel.PropertyChanged -= GridViewModelPropertyChanged;
                    gridViewViewModel = null;
                }

                if (reportDetailsViewModel != null)
                {
                    reportDetailsViewModel.PropertyChanged -= ReportDetailsViewModelPropertyChanged;
                    reportDetailsViewModel = null;
                }

                if (selectionService != null)
                {
                    selectionService.SelectionChanged -= SelectionService_SelectionChanged;
                    selectionService = null;
                }

                // data grid
                gridStyle = null;
                if (dataGridView != null)
                {
                    if (dataGridView.Columns != null)
                    {
                        // Each column is disposed before the grid itself.
                        for (int i = 0; i < dataGridView.Columns.Count; i++)
                        {
                            dataGridView.Columns[i].Dispose();
                        }
                    }

                    dataGridView.SelectionChanging -= DataGrid_SelectionChanging;
                    dataGridView.SelectionChanged -= DataGrid_SelectionChanged;
                    dataGridView.Dispose();
                    dataGridView.Columns = null;
                    dataGridView = null;
                }

                localizationService = null;

                if (topLinearLayout != null)
                {
                    topLinearLayout.Dispose();
                    topLinearLayout = null;
                }

                if (dynamicList != null)
                {
                    dynamicList = null;
                }

                if (waitingIndicator != null)
                {
                    waitingIndicator.Dispose();
                    waitingIndicator = null;
                }

                popupActionMenu = null;

                if (hintPopup != null)
                {
                    hintPopup.Dispose();
                    hintPopup = null;
                }

                if (refreshButton != null)
                {
                    refreshButton.Click -= RefreshButtonClick;
                    refreshButton.Dispose();
                    refreshButton = null;
                }

                if (timerangePickerButton != null)
                {
                    timerangePickerButton.Click -= TimerangeButtonClick;
                    timerangePickerButton.Dispose();
                    timerangePickerButton = null;
                }

                if (chartNavigationButton != null)
                {
                    chartNavigationButton.Click -= GoToChart;
                    chartNavigationButton.Dispose();
                    chartNavigationButton = null;
                }

                if (quickViewNavigationButton != null)
                {
                    quickViewNavigationButton.Click -= GoToQuickView;
                    quickViewNavigationButton.Dispose();
                    quickViewNavigationButton = null;
                }
                if (backNavigationButton != null)
                {
                    backNavigationButton.Click -= GoBackNavigation;
                    backNavigationButton.Dispose();
                    backNavigationButton = null;
                }

                if (navigationPane != null)
                {
                    navigationPane.Dispose();
                    navigationPane = null;
                }
            }
            catch (Exception e) {
                AnalyticsService.TrackException("ReportDetailsGridFragment.OnDestroy:" + e.ToString());
            }
            base.OnDestroy();
        }

        // select row on selecting row of grid
        public void DataGrid_SelectionChanging(object sender, GridSelectionChangingEventArgs e)
        {
            // Marks the change as starting in the grid before the view model is told. For each
            // report row, the added and removed grid items are matched to it by case-insensitive
            // ID, and matches are selected or deselected in the view model. The work grows with
            // rows times changed items.
            selectionPerformedInGridView = true;

            for (int j = 0; j < gridViewViewModel.ReportData.Rows.Count; j++)
            {
                string uniqueRowId = gridViewViewModel.ReportData.Rows[j].RowData.ID.ToString();

                // new row selection
                for (int i = 0; i < e.AddedItems.Count; i++)
                {
                    IDictionary<string, object> dic = e.AddedItems[i] as IDictionary<string, object>;
                    // UpdateGrid stores ID as the row ID string, so both sides are compared as
                    // strings.
                    var rowId = dic["ID"] as string;
                    if (uniqueRowId.Equals(rowId, StringComparison.OrdinalIgnoreCase))
                    {
                        gridViewViewModel.RowSelected(gridViewViewModel.ReportData.Rows[j]);
                        foreach (var select in selectionService.SelectedItems)
                        {
                            if (select.Row.ID.ToString().Equals(rowId, StringComparison.OrdinalIgnoreCase))
                            {
                                // The color is looked up after RowSelected has run. If no
                                // selection service entry matches the ID, the item keeps its
                                // previous Selection value.
                                dic["Selection"] = select.ColorCode;
                            }
                        }
                    }
                }

                // row deselected
                for (int i = 0; i < e.RemovedItems.Count; i++)
                {

                    IDictionary<string, object> dic = e.RemovedItems[i] as IDictionary<string, object>;
                    var rowId = dic["ID"] as string;
                    var defaultColor = Activity.ColorFromResource(Resource.Color.default_color);
                    // The default color is written for every removed item, whether or not it
                    // matches the current report row.
                    dic["Selection"] = ColorUtil.HexColorCode(defaultColor);
                    if (uniqueRowId.Equals(rowId, StringComparison.OrdinalIgnoreCase))
                    {
                        gridViewViewModel.RowDeselected(gridViewViewModel.ReportData.Rows[j]);
                    }
                }
            }
        }

        /* messages from data grid */

        public void DataGrid_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            // check if selection is beyond the limit
            if (dataGridView.SelectedItems.Count > selectionService.RollingThreshold)
            {
                // When the grid holds more selected items than RollingThreshold, the oldest item
                // (index 0) has its color reset and is dropped. With a threshold of 3, selecting a
                // fourth row removes the first. Only one item is removed per event.
                IDictionary<string, object> dic = dataGridView.SelectedItems[0] as IDictionary<string, object>;
                var defaultColor = Activity.ColorFromResource(Resource.Color.default_color);
                dic["Selection"] = ColorUtil.HexColorCode(defaultColor);
                dataGridView.SelectedItems.RemoveAt(0);
            }
        }

        /* portrait/landscape mode */

        protected override void AdjustFragmentBaseOnOrientation(Configuration newConfig)
        {
            // Runs on a configuration change. Landscape shows the navigation pane and back button
            // and portrait hides them; the title text and column widths are then recomputed for
            // the new screen width.
            if (Activity.IsPortrait())
            {
                navigationPane.Visibility = ViewStates.Gone;
                backNavigationButton.Visibility = ViewStates.Gone;
            }
            else
            {
                navigationPane.Visibility = ViewStates.Visible;
                backNavigationButton.Visibility = ViewStates.Visible;
            }

            UpdateHeaderView();
            UpdateGridBasedOnOrientation();
        }

        /* long press */

        private void DataGrid_LongPressed(object sender, GridLongPressedEventsArgs e)
        {
            // Row and column come from the grid event. The screen position comes from the
            // activity's LastLongPressInfo and is used to place the popup.
            int rowIndex = e.RowColumnindex.RowIndex;
            int columnIndex = e.RowColumnindex.ColumnIndex;

            int x = (int)(Activity as ReportDetailsActivity).LastLongPressInfo.GetX();
            int y = (int)(Activity as ReportDetailsActivity).LastLongPressInfo.GetY();

            DisplayPopupWindow((View)sender, x, y, rowIndex, columnIndex);
        }

        /// <summary>
        /// Decides from the pressed cell which alert menu to offer and shows the popup near the
        /// touch point. Grid column 2 is the row header column and grid row 0 is the header row, so
        /// data row r maps to ReportData.Rows[r - 1]; pressing row 3 of column 2 uses Rows[2]. The
        /// chosen row or column is stored in fields for the click handlers.
        /// </summary>
        private void DisplayPopupWindow(View anchorView, int x, int y, int row, int column)
        {
            string alertMenuText = string.Empty;
            // Starts as a row press, and only the header-row branch switches it to a column press.
            // On the early returns, longPressedRow and longPressedColumn keep their values from
            // the previous press.
            isLongPressOnRow = true;
            // TAG and STRINGTAG reports react only to row header cells and offer a Select alert.
            // Other report types offer a WorstValue alert for the same cells and also allow
            // presses on the header row.
            if (gridViewViewModel.ReportMetadata.ReportInfoModel.ReportType == "TAG" || gridViewViewModel.ReportMetadata.ReportInfoModel.ReportType == "STRINGTAG")
            {
                if (column != 2 || row < 1)
                {
                    return;
                }

                longPressedRow = gridViewViewModel.ReportData.Rows[row - 1];
                alertMenuText = gridViewViewModel.AlertMenuTextForSelection(longPressedRow.RowData.Values[0].RawValue, AlertType.Select);
            }
            else if (column == 2 && row > 0)
            {
                longPressedRow = gridViewViewModel.ReportData.Rows[row - 1];
                alertMenuText = gridViewViewModel.AlertMenuTextForSelection(longPressedRow.RowData.Values[0].RawValue, AlertType.WorstValue);
            }
            else if (row == 0)
            {
                isLongPressOnRow = false;
                // Header column index c maps to Columns[c - 2], so row header column 2 gives
                // Columns[0] and value column 3 gives Columns[1].
                longPressedColumn = reportDetailsViewModel.Columns[column - 2];
                alertMenuText = gridViewViewModel.AlertMenuTextForSelection(longPressedColumn.RawName, AlertType.Column);
            }
            else
            {
                return;
            }

            if (popupActionMenu == null)
            {
                popupActionMenu = new AlertPopupWindow(Activity);
                popupActionMenu.ClickAlertPopup += AlertPopup_Click;
                popupActionMenu.ClickInfoPopup += InfoPopup_Click;
            }

            popupActionMenu.AlertConfigurationText = alertMenuText;
            popupActionMenu.InfoIndicatorText = localizationService.Localize("ViewInfo");

            // If the stored row or column is null, ShowInfoButton keeps its value from the
            // previous press.
            if (isLongPressOnRow && longPressedRow != null)
            {
                popupActionMenu.ShowInfoButton = longPressedRow.HasInformation;
            }
            else if (!isLongPressOnRow && longPressedColumn != null)
            {
                popupActionMenu.ShowInfoButton = longPressedColumn.HasInformation;
            }

            // The popup is not shown once the activity is closed, although its text and button
            // settings were already updated.
            if (Activity.IsClosed())
            {
                return;
            }

            // The offsets are dips converted to pixels. The popup is placed 100 dips above the
            // touch point, and 80 dips to its left when the info button is shown or 40 dips
            // otherwise.
            if (popupActionMenu.ShowInfoButton)
            {
                popupActionMenu.ShowAtLocation(anchorView, GravityFlags.Left | GravityFlags.Top, x - Activity.ConvertFromDipToPixels(80), y - Activity.ConvertFromDipToPixels(100));
            }
            else
            {
                popupActionMenu.ShowAtLocation(anchorView, GravityFlags.Left | GravityFlags.Top, x - Activity.ConvertFromDipToPixels(40), y - Activity.ConvertFromDipToPixels(100));
            }
        }

        /* report information actions */

        private async void ReportInformationButton_Click(object sender, EventArgs e)
        {
            await reportDetailsViewModel.OpenReportInformationScreen();
        }

        /// <summary>
        /// Opens information for whatever the last long press stored. A row uses its information
        /// and the formatted text of its first value, a column uses its information and its short
        /// name; the popup is then closed.
        /// </summary>
        private async void InfoPopup_Click(object sender, EventArgs e)
        {
            if (isLongPressOnRow)
            {
                await reportDetailsViewModel.OpenInformationScreen(longPressedRow.RowData.Information, longPressedRow.RowData.Values[0].FormattedValue);
            }
            else
            {
                await reportDetailsViewModel.OpenInformationScreen(longPressedColumn.Information, longPressedColumn.FormattedShortName);
            }

            popupActionMenu.Dismiss();
        }

        /* alert actions */

        private async void AlertPopup_Click(object sender, EventArgs e)
        {
            // A row press awaits alert configuration for the row data and shows a toast when the
            // view model reports that the screen was not opened. A column press starts column
            // alert configuration without awaiting a result. Either way the popup is dismissed
            // afterward.
            if (isLongPressOnRow)
            {
                bool didOpenConfigurationScreen = await gridViewViewModel.OpenAlertConfigurationScreenForRow(longPressedRow.RowData);
                if (didOpenConfigurationScreen == false)
                {
                    string message = LocalizationService.Localize("DialogAlertSettingTagTypeUnknownText");
                    Toast.MakeText(Activity, message, ToastLength.Long).Show();
                }
            }
            else
            {
                gridViewViewModel.OpenAlertConfigurationScreenForColumn(longPressedColumn);
            }

            popupActionMenu.Dismiss();
        }

        /* received messages from view model */

        private void SelectionService_SelectionChanged(object sender, EventArgs e)
        {
            // Selection changes that began in the grid are already shown there, so only changes
            // from elsewhere rebuild the grid selection.
            if (!selectionPerformedInGridView)
            {
                UpdateSelection();
            }

            selectionPerformedInGridView = false;
        }

        // deselect all in data grid and select only given items
        private void UpdateSelection()
        {
            // Clears the grid selection, then resets the color of every item and re-adds those
            // whose ID matches a selection service entry, giving them that entry's color. It walks
            // dynamicList, so it only covers the rows built by the last UpdateGrid.
            dataGridView.SelectionController.ClearSelection();
            for (int j = 0; j < dynamicList.Count; j++)
            {
                IDictionary<string, object> dic = dynamicList[j] as ExpandoObject;
                var uniqueId = dic["ID"] as string;

                var defaultColor = Activity.ColorFromResource(Resource.Color.default_color);
                dic["Selection"] = ColorUtil.HexColorCode(defaultColor);

                foreach (var select in selectionService.SelectedItems)
                {
                    if (select.Row.ID.ToString().Equals(uniqueId, StringComparison.OrdinalIgnoreCase))
                    {
                        dataGridView.SelectedItems.Add(dic);
                        dic["Selection"] = select.ColorCode;
                    }
                }
            }
        }

        private void ReportDetailsViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A metadata change only retitles the header. The two IsRefreshing branches below
            // handle the start and the end of a refresh.
            if (e.PropertyName == "ReportMetadata")
            {
                UpdateHeaderView();
            }
            else if (e.PropertyName == "IsRefreshing" && reportDetailsViewModel.IsRefreshing)
            {
                waitingIndicator.Show();
            }
            else if (e.PropertyName == "IsRefreshing")
            {
                // When refreshing ends, the information button shows only if the view model has
                // information. Invisible keeps its space in the layout.
                if (reportDetailsViewModel.InformationIsVisible)
                {
                    reportInformationButton.Visibility = ViewStates.Visible;
                }
                else
                {
                    reportInformationButton.Visibility = ViewStates.Invisible;
                }

                // STRINGTAG headers carry a time unit, so they are rebuilt after each refresh.
                if (gridViewViewModel.ReportMetadata.ReportType == "STRINGTAG")
                {
                    UpdateHeaderView();
                }
            }
        }

        /// <summary>
        /// In portrait the title is ContentAdditionalInfo alone, and in landscape Name1 and a dash
        /// come before it, so Name1 "Line" and info "Shift" give "Line - Shift". STRINGTAG reports
        /// then add the time unit in parentheses after a space. The updated text is the localized
        /// label joined directly to UpdatedDateTime, with no separator added here.
        /// </summary>
        private void UpdateHeaderView()
        {
			TextView textview = topLinearLayout.FindViewById<TextView>(Resource.Id.topContainerTitle);

            if (Activity.IsPortrait())
            {
                textview.Text = gridViewViewModel.ReportMetadata.ContentAdditionalInfo;
            }
            else
            {
                textview.Text = gridViewViewModel.ReportMetadata.Name1 + " - " + gridViewViewModel.ReportMetadata.ContentAdditionalInfo;
            }

            if (gridViewViewModel.ReportMetadata.ReportType == "STRINGTAG")
            {
                string units = String.Format("({0})", TimeCalculator.UnitName(gridViewViewModel.ReportMetadata.TimeUnit, LocalizationService));
                textview.Text += String.Format(" {0}", units);
            }

            var updatedDate = topLinearLayout.FindViewById<TextView>(Resource.Id.updatedDateText);
            updatedDate.Text = localizationService.Localize("Updated") + gridViewViewModel.ReportMetadata.UpdatedDateTime;
        }

        /// <summary>
        /// Acts only on ReportData changes and reshapes the grid to match them. The three fixed
        /// columns are created once, value columns are added or removed to equal the report's
        /// column count, headers are refreshed, and then widths and rows are rebuilt. Grid column j
        /// (j ≥ 3) maps to the key (j - 2) and shows ReportData.Columns[j - 3], which matches the
        /// keys "1", "2" and so on that UpdateGrid writes for cells 0, 1 and so on.
        /// </summary>
        private void GridViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ReportData")
            {
                // configure fixed columns
                if (dataGridView.Columns.Count == 0)
                {
                    // Selection column: 10 wide, no header text, and it draws the row's Selection
                    // color.
                    var widthColumn = new Syncfusion.SfDataGrid.GridTextColumn()
                    {
                        HeaderText = String.Empty,
                        MappingName = "Selection",
                        HeaderCellTextSize = 0,
                        TextAlignment = GravityFlags.Center,
                        Width = 10,
                        UserCellType = typeof(SelectionIndicatorCell)
                    };

                    dataGridView.Columns.Add(widthColumn);

                    // The ID column has zero width. It carries the row ID that selection matching
                    // reads.
                    var idCoulmn = new Syncfusion.SfDataGrid.GridTextColumn()
                    {
                        HeaderText = String.Empty,
                        MappingName = "ID",
                        TextAlignment = GravityFlags.Center,
                        Width = 0,
                    };

                    dataGridView.Columns.Add(idCoulmn);

                    // Row header column, bound to key "0", with its header taken from
                    // LeftColumnHeader.
                    var headerColumn = new Syncfusion.SfDataGrid.GridTextColumn()
                    {
                        HeaderText = gridViewViewModel.ReportData.LeftColumnHeader.Value,
                        MappingName = "0",
                        UserCellType = typeof(GridCellWithAlertIndicator),
                        HeaderCellTextSize = 16,
                    };

                    dataGridView.Columns.Add(headerColumn);
                }

                // Appends value columns up to the report column count plus 3. With the 3 fixed
                // columns and 4 report columns, j runs from 3 to 6 and the mapping names are "1"
                // to "4".
                if (gridViewViewModel.ReportData.Columns.Count > 0 && (gridViewViewModel.ReportData.Columns.Count + 3) > dataGridView.Columns.Count)
                {
                    for (int j = dataGridView.Columns.Count; j < gridViewViewModel.ReportData.Columns.Count + 3; j++)
                    {
                        var mapping = (j - 2).ToString();
                        var dynamicColumn = new Syncfusion.SfDataGrid.GridTextColumn()
                        {
                            MappingName = mapping,
                            TextAlignment = GravityFlags.Center,
                            UserCellType = typeof(WrappingTextCell),
                            HeaderCellTextSize = 16
                        };

                        dataGridView.Columns.Add(dynamicColumn);
                    }
                }

                // update column headers
                for (int j = 0; j < gridViewViewModel.ReportData.Columns.Count; j++)
                {
                    var title = gridViewViewModel.ReportData.Columns[j].Value;
                    dataGridView.Columns[j + 3].HeaderText = title;
                }

                // remove dynamic columns that are no longer required
                var dynamicColumnCount = dataGridView.Columns.Count - 3;
                // With 8 grid columns and 3 report columns, dynamicColumnCount is 5, so j takes 3
                // and 4 and the last column is removed twice, leaving 6. The count is taken before
                // the loop, so the removals do not shorten the loop.
                for (int j = gridViewViewModel.ReportData.Columns.Count; j < dynamicColumnCount; j++)
                {
                    dataGridView.Columns.RemoveAt(dataGridView.Columns.Count - 1);
                }

                // Widths and rows are recomputed after every data change.
                UpdateGridBasedOnOrientation();
            }
        }

        /* updating view */

        private void UpdateGridBasedOnOrientation()
        {
            // subtract 10px to take in account grid marks
            var width = Activity.ConvertFromPixelsToDip(Activity.Resources.DisplayMetrics.WidthPixels) - 10;
            // For a screen 400 dips wide, width is 390 and three columns fit per page. A report
            // with 2 value columns needs 3 columns (value columns plus the row header), so each
            // column from index 2 gets 130 dips. With 3 value columns, 4 columns exceed the page,
            // each gets the fixed 125 dips and the grid scrolls.
            double columnsPerPage = Math.Floor((double)(width / CellWidth));
            var numberOfColumnsToDisplay = gridViewViewModel.ReportData.Columns.Count + 1;

            // update column width
            if (columnsPerPage >= numberOfColumnsToDisplay)
            {
                double ColumnWidth = width / (double)numberOfColumnsToDisplay;
                // Starting at index 2 leaves the selection and ID columns at their own widths.
                for (int i = 2; i < dataGridView.Columns.Count; i++)
                {
                    dataGridView.Columns[i].Width = ColumnWidth;
                }
            }
            else
            {
                for (int i = 2; i < dataGridView.Columns.Count; i++)
                {
                    dataGridView.Columns[i].Width = 125;
                }
            }

            UpdateGrid();
        }

        private void UpdateGrid()
        {
            // Rebuilds the grid items only when a non-empty left column header exists; otherwise
            // it only hides the waiting indicator. Each row becomes an ExpandoObject keyed "0" for
            // the row header, "1" to "n" for the cells, plus "ID" and "Selection", matching the
            // column MappingName values.
            var isTag = reportDetailsViewModel.ReportMetadata.ReportInfoModel.ReportType == "TAG";

            // update data grid data
            if (gridViewViewModel != null && gridViewViewModel.ReportData != null && gridViewViewModel.ReportData.LeftColumnHeader != null && !string.IsNullOrEmpty(gridViewViewModel.ReportData.LeftColumnHeader.Value))
            {
                dynamicList = new ObservableCollection<object>();

                for (int j = 0; j < gridViewViewModel.ReportData.Rows.Count; j++)
                {
                    ExpandoObject expandoObject = new ExpandoObject();
                    IDictionary<string, object> expandoDictionary = expandoObject;

                    GridCellValue rowheadercell = new GridCellValue();
                    rowheadercell.Value = gridViewViewModel.ReportData.Rows[j].RowHeaderCell.Value;
                    rowheadercell.HasAlertConfigured = gridViewViewModel.ReportData.Rows[j].HasAlertConfigured;
                    rowheadercell.IsInAlert = gridViewViewModel.ReportData.Rows[j].IsInAlert;

                    // Tag reports draw tag ellipses and all other types draw diamonds, in the row
                    // header and in every cell.
                    if (isTag)
                    {
                        rowheadercell.EllipseType= EllipseType.Tag;
                    }
                    else
                    {
                        rowheadercell.EllipseType = EllipseType.Diamond;
                    }

                    expandoDictionary.Add("0", rowheadercell);

                    for (int i = 0; i < gridViewViewModel.ReportData.Columns.Count; i++)
                    {
                        GridCellValue cell = new GridCellValue();
                        cell.Value = gridViewViewModel.ReportData.Rows[j].Cells[i].Value;
                        cell.HasAlertConfigured = gridViewViewModel.ReportData.Rows[j].Cells[i].HasAlertConfigured;
                        cell.IsInAlert = gridViewViewModel.ReportData.Rows[j].Cells[i].IsInAlert;
                        // The key is offset by one because "0" already holds the row header.
                        expandoDictionary.Add((i + 1).ToString(), cell);

                        if (isTag)
                        {
                            cell.EllipseType = EllipseType.Tag;
                        }
                        else
                        {
                            cell.EllipseType = EllipseType.Diamond;
                        }
                    }

                    expandoDictionary.Add("ID", gridViewViewModel.ReportData.Rows[j].RowData.ID.ToString());

                    // Every rebuilt row starts with the default color, and UpdateSelection then
                    // recolors the selected rows.
                    var defaultColor = Activity.ColorFromResource(Resource.Color.default_color);
                    expandoDictionary.Add("Selection", ColorUtil.HexColorCode(defaultColor));

                    dynamicList.Add(expandoObject);
                }

                dataGridView.ItemsSource = dynamicList;
                dataGridView.Invalidate();
                // Selection is reapplied after the new source is set, because the new items carry
                // no grid selection.
                UpdateSelection();

                // scroll to right on initial display, waiting briefly for the previous rendering to finish
                if (isTag)
                {
                    // TAG reports wait 500 ms on the current thread and then scroll to the column
                    // index equal to the report column count. Other reports scroll to the first
                    // column.
                    Thread.Sleep(500);
                    dataGridView.ScrollToColumnIndex(gridViewViewModel.ReportData.Columns.Count);
                }
                else
                {
                    dataGridView.ScrollToColumnIndex(0);
                }
            }

            // The indicator is hidden whether or not rows were rebuilt.
            waitingIndicator.Hide();
        }

        private void ShowHintViewIfNeeded()
        {
            // Shows the alert configuration hint when the view model asks for it. The UI-thread
            // callback waits 1.5 s, then stops if the fragment was destroyed or the activity
            // closed in the meantime. The popup is created once and reused, and HintWasDisplayed
            // is called only after it is shown.
            if (gridViewViewModel != null && gridViewViewModel.ShouldShowAlertConfigurationHint)
            {
                Activity.RunOnUiThread(async () =>
                {
                    await Task.Delay(1500);

                    if (Destroyed)
                    {
                        return;
                    }

                    if (hintPopup == null)
                    {
                        hintPopup = new HintPopupWindow(Context);
                    }

                    hintPopup.HintText = gridViewViewModel.AlertConfigurationHintMessage;
                    hintPopup.HintCloseText = localizationService.Localize("HintViewOkButtonText");

                    if (Activity.IsClosed())
                    {
                        return;
                    }

                    // Anchored to the fragment's root view, at the bottom and filling the width.
                    hintPopup.ShowAtLocation(View, GravityFlags.Bottom | GravityFlags.Fill, 0, 0);
                    gridViewViewModel.HintWasDisplayed();
                });
            }
        }

        /* navigation buttons */

        void GoBackNavigation(object sender, EventArgs e)
        {
            // Each landscape navigation button logs an analytics event and then hands the action
            // to the activity.
            AnalyticsService.TrackEvent("GridNavigateBackLandscape");
            reportDetailsActivity.GoBackAction();
        }

        void GoToQuickView(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("GridShowQuickViewLandscape");
            reportDetailsActivity.SelectQuickViewTabAction();
        }

        void GoToChart(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("GridShowChartLandscape");
            reportDetailsActivity.SelectChartTabAction();
        }

        void TimerangeButtonClick(object sender, EventArgs e)
        {
            // Unlike the other buttons, the time range button logs no analytics event.
            reportDetailsActivity.HandleTimeFilterTap();
        }

        void RefreshButtonClick(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("GridRefreshLandscape");
            reportDetailsActivity.RefreshData();
        }
    }
}
