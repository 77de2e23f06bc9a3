/*
 * Shows the details of one asset, filling in each section of the page as its view model reports
 * new data. The constructor resolves services from the IOC container, builds the view model,
 * subscribes to its PropertyChanged, sets it as the binding context, seeds the asset and child
 * locations, and then starts an asynchronous load. The handler then reacts to four property names.
 * Each one fills the status board, the news view, the map view or the associated content list, and
 * hides that section's loading indicator. DrawStatusBoard builds the status board grid in code and
 * places it in the "less" or "more" frame, chosen by IsShowLessModeEnabled.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Autofac;
using JalvoFen.Forms.CustomControls;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using JalvoFen.Utilities;
using JalvoFen .ViewModel;
using JalvoFen .ViewModel.TALDATRA;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace JalvoFen .Forms.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AssetDetailsPage: ContentPage
    {
        /// <summary>
        /// Created in the constructor; it is both the page's binding context and the source of the
        /// PropertyChanged events that drive every section.
        /// </summary>
        readonly AssetDetailsViewModel assetDetailsViewModel;
        /// <summary>
        /// When true, DrawStatusBoard caps the tag rows at NumberOfItemsPerCard, shows a down arrow
        /// and targets the "less" frame; when false it draws every tag with an up arrow into the
        /// "more" frame.
        /// </summary>
        bool IsShowLessModeEnabled = true;
        readonly ILocalizationService localizationService;
        /// <summary>
        /// Used by DrawStatusBoard's catch block; set from the constructor's local variable of the
        /// same name, which shadows this field there.
        /// </summary>
        readonly IAnalytics analyticsService;
        /// <summary>
        /// The two template fields are handed to a new ContentTypeDataTemplateSelector each time
        /// IsMoreContent is raised, so they must be set before that happens.
        /// </summary>
        DataTemplate contentDataTemplate;
        DataTemplate dashbaordDataTemplate;

        /// <summary>
        /// Subscribing to PropertyChanged before assigning AssetItem and ChildLocations lets any
        /// change notifications those assignments raise reach the handler.
        /// </summary>
        public AssetDetailsPage (AssetValue asset, ObservableCollection<AssetValue> childLocations, bool isAssetListNavigation = false)
        {
            InitializeComponent ();
            var internetConnectivityService = IOCManager.Container.Resolve<IInternetConnectivityService>();
            // These locals shadow the fields of the same names, so the fields are only filled
            // later through explicit "this." assignments.
            var analyticsService = IOCManager.Container.Resolve<IAnalytics>();
            var localizationService = IOCManager.Container.Resolve<ILocalizationService>();
            var dataAccessService = IOCManager.Container.Resolve<IDataAccessService> ();
            var favReportManager = IOCManager.Container.Resolve<IFavoriteReportsService>();
            var numberFormatterService = IOCManager.Container.Resolve<INumberFormatterService>();
            var contentService = IOCManager.Container.Resolve<IContentService>();

            assetDetailsViewModel = new AssetDetailsViewModel(internetConnectivityService, analyticsService,
                                                                                localizationService, dataAccessService, favReportManager, numberFormatterService, contentService);
            assetDetailsViewModel.PropertyChanged += assetDetailsViewModel_PropertyChanged;
            BindingContext = assetDetailsViewModel;
    
            assetDetailsViewModel.AssetItem = asset;
            // Gives the news view the asset location straight away; the AssetItem handler updates
            // it again when a new item with a location arrives.
            newsWebViewControl.AssetID = assetDetailsViewModel.AssetItem.Location;
            assetDetailsViewModel.ChildLocations = childLocations;
            this.localizationService = IOCManager.Container.Resolve<ILocalizationService>();
            this.analyticsService = analyticsService;
            bool isDataHubEnabled = false;
            var userpreference = IOCManager.Container.Resolve<IUserPreferencesService>();
            // If the preference was never stored, isDataHubEnabled stays false and the news grid
            // is shown.
            if (userpreference.DoesKeyExist("DataHubEnable"))
                isDataHubEnabled = userpreference.RetrieveBoolUserPreference("DataHubEnable");

            // The news grid is visible only while the data hub preference is off.
            assetDetailsViewModel.IsNewsContentGridVisible = !isDataHubEnabled;

            assetDetailsViewModel.Geolocation = asset.Geolocation;
            // GetAllData is async void, so the constructor does not wait for the load; its results
            // reach the page later through PropertyChanged.
            GetAllData();
            SetupDataTemplates();
        }

        /// <summary>
        /// Dispatches on the changed property name; the branches that touch controls queue their
        /// work on the main thread, because notifications can arrive from whatever thread finished
        /// the load.
        /// </summary>
        void assetDetailsViewModel_PropertyChanged (object sender, PropertyChangedEventArgs e)
        {

            if (e.PropertyName == "AssetAllTags") {
                // An empty tag list draws nothing and leaves the status board indicator showing;
                // otherwise the indicator is hidden at once, before the queued draw has run.
                if (assetDetailsViewModel.AssetAllTags.Count > 0) {

                    Device.BeginInvokeOnMainThread (DrawStatusBoard);
                    assetDetailsViewModel.IsStatusBoardIndicatorVisible = false;
                }
            }

            if (e.PropertyName == "AssetItem") {
                Device.BeginInvokeOnMainThread (() => {
                    // The news view is updated, and its indicator hidden, only when the location
                    // is non-null and its text is non-empty.
                    if (assetDetailsViewModel.AssetItem.Location != null && !string.IsNullOrEmpty (assetDetailsViewModel.AssetItem.Location.ToString ())) {
                        assetDetailsViewModel.IsNewsIndicatorVisible = false;
                        newsWebViewControl.AssetID = assetDetailsViewModel.AssetItem.Location;
                    }
                });
            }

            if (e.PropertyName == "ChildWithGeolocations") {
                // The map control receives the whole view model rather than a single value; unlike
                // the other branches, this one runs on the notifying thread.
                locationWebViewControl.AssetDetailsViewModel = assetDetailsViewModel;
                assetDetailsViewModel.IsMapIndicatorVisible = false;
            }
            if (e.PropertyName == "IsMoreContent") {
                Device.BeginInvokeOnMainThread (() => {
                    // A fresh selector is built on every notification, so it picks up whatever the
                    // template fields hold at that moment.
                    associatedContentList.ItemTemplate = new ContentTypeDataTemplateSelector () {
                        ContentDataTemplate = contentDataTemplate,
                        DashbaordDataTemplate = dashbaordDataTemplate
                    };
                    associatedContentList.ItemsSource = assetDetailsViewModel.AssociatedContentList;
                    assetDetailsViewModel.IsAssociatedContentIndicatorVisible = false;
                  
                    // The "no associated content" message is shown exactly when the associated
                    // content grid is hidden.
                    if (!assetDetailsViewModel.IsAssociatedContentGridVisible)
                        associatedContentmessage.IsVisible = true;
                    else
                        associatedContentmessage.IsVisible = false;                
                    
                });
            }

        }

        /// <summary>
        /// Fire-and-forget: the awaited load publishes its results through view model properties,
        /// which the PropertyChanged handler turns into UI.
        /// </summary>
        public async void GetAllData ()
        {
            await assetDetailsViewModel.GetAssetDetailsSync (true);
        }

        /// <summary>
        /// Builds a three-column grid with 3*:1*:3* widths: a 30-unit title row, a 40-unit time
        /// row, one 50-unit row per drawn tag and a closing 20-unit row, plus an arrow image that
        /// toggles between the modes. Any exception is reported to analytics and leaves the frames
        /// as they were.
        /// </summary>
        void  DrawStatusBoard ()
        {
            try {
                Color chartPlotColor = Color.FromRgba (96, 180, 240, 255);
                Color chartAreaColor = Color.FromRgba (191, 232, 251, 255);
                Color numericGreenColorValue = Color.FromRgba (255, 0, 0, 255);
                string arrowUpDown = "downArrow";
                int moreImageRow = 0;
                if (assetDetailsViewModel.AssetAllTags != null && assetDetailsViewModel.AssetAllTags.Count > 0) {
                   assetDetailsViewModel.IsStatusBoardVisible = true;
                    var tagsDataGrid = new Grid ();
                    tagsDataGrid.Padding = new Thickness (0);
                    tagsDataGrid.Margin = new Thickness (0);
                    tagsDataGrid.RowDefinitions.Add (new RowDefinition {
                        Height = 30
                    });
                    tagsDataGrid.ColumnDefinitions.Add (new ColumnDefinition {
                        Width = new GridLength (3, GridUnitType.Star)
                    });
                    tagsDataGrid.ColumnDefinitions.Add (new ColumnDefinition {
                        Width = new GridLength (1, GridUnitType.Star)
                    });
                    tagsDataGrid.ColumnDefinitions.Add (new ColumnDefinition {
                        Width = new GridLength (3, GridUnitType.Star)
                    });
                    var statusTitlelabel = new Label { Text = assetDetailsViewModel.StatusBoardCardTitle };
                    statusTitlelabel.VerticalOptions = LayoutOptions.Center;
                    statusTitlelabel.HorizontalOptions = LayoutOptions.Start;
                    statusTitlelabel.Style = (Style)Resources ["statusInfoCardTitle"];
                    tagsDataGrid.Children.Add (statusTitlelabel, 0, 0);
                    Grid.SetColumnSpan (statusTitlelabel, 2);

                    // The first half of the text is always 12:00:00 AM today, because Date drops
                    // the time; the second half is the current time. At 2:05:09 PM, for example,
                    // the text ends "12:00:00 AM - …02:05:09 PM", both halves in the invariant
                    // MM/dd/yyyy hh:mm:ss tt format.
                    var lastUpdatedOn = DateTime.Now.Date;
                    var lastUpdatedOnTime = DateTime.Now;
                    string lastUpdatedtime = lastUpdatedOn.ToString ("MM/dd/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) + " - " + lastUpdatedOnTime.ToString ("MM/dd/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture);
                   
                    var timelabel = new Label { Text = lastUpdatedtime };
                    timelabel.VerticalOptions = LayoutOptions.Center;
                    timelabel.HorizontalOptions = LayoutOptions.StartAndExpand;
                    timelabel.Style = (Style)Resources ["statusBoardDateTimeLabel"];
                    timelabel.LineBreakMode = LineBreakMode.CharacterWrap;
                    tagsDataGrid.RowDefinitions.Add (new RowDefinition { Height = 40 });
                    tagsDataGrid.Children.Add (timelabel, 0, 1);
                    Grid.SetColumnSpan (timelabel, 3);

                    // Tag rows start at index 2, below the title row and the time row.
                    int rowIndex = 2;
                    int customLabelCount = 0;

                    if (IsShowLessModeEnabled) {
                        arrowUpDown = "downArrow";
                        // Takes the smaller of the tag count and the per-card limit: 12 tags with
                        // 5 per card draws 5, and 3 tags draws 3. The arrow goes in fixed row 8
                        // here, whereas in "more" mode it goes in row count+2, the 20-unit row
                        // after the last tag (12 tags gives row 14).
                        customLabelCount = assetDetailsViewModel.AssetAllTags.Count < assetDetailsViewModel.NumberOfItemsPerCard ? assetDetailsViewModel.AssetAllTags.Count : assetDetailsViewModel.NumberOfItemsPerCard;
                        moreImageRow = 8;

                    } else {
                        arrowUpDown = "upArrow";
                        customLabelCount = assetDetailsViewModel.AssetAllTags.Count;
                        moreImageRow = customLabelCount + 2;
                    }
                    // Analog tags get a name, last value and chart row; state tags get a name and
                    // last value only. Any other tag type adds no row definition, but rowIndex
                    // still advances past it.
                    for (int i = 0; i < customLabelCount; i++) {
                        var dataChart = new Infragistics.XamarinForms.Controls.Charts.XamDataChart ();
                        dataChart.Margin = new Thickness (10, 10, 0, 10);
                        TALDATRATagViewModel tagViewModelInstance = assetDetailsViewModel.AssetAllTags [i];
                        TALDATRAAnalogTagViewModel taldatraAnalogTagViewModel = tagViewModelInstance as TALDATRAAnalogTagViewModel;
                        TALDATRAStateTagViewModel taldatraStateTagViewModel = tagViewModelInstance as TALDATRAStateTagViewModel;
                        if (taldatraAnalogTagViewModel != null) {
                            tagsDataGrid.RowDefinitions.Add (new RowDefinition {
                                Height = 50
                            });
                            var lastValuelabel = new Label { Text = tagViewModelInstance.LastValue };
                            lastValuelabel.VerticalOptions = LayoutOptions.Center;
                            lastValuelabel.HorizontalTextAlignment = TextAlignment.Center; 
                            lastValuelabel.TextColor = chartPlotColor;
                            lastValuelabel.LineBreakMode = LineBreakMode.WordWrap;
                            lastValuelabel.Style = (Style)Resources ["statusBoardLastValueLabel"];
                          
                            tagsDataGrid.Children.Add (lastValuelabel, 1, rowIndex);

                            var customLabel = new CustomLabel { CustomLabelDisplayText = tagViewModelInstance.DisplayName, MaxLines = 4, CustomLabelHeight = 30, CustomLabelWidth = 100 };
                            tagsDataGrid.Children.Add (customLabel, 0, rowIndex);
                            dataChart.CrosshairVisibility = Infragistics.Core.Visibility.Collapsed;
                            dataChart.Series.Clear ();
                            dataChart.Axes.Clear ();

                            // The transparent brush and collapsed labels strip away the axis
                            // lines, ticks and text, leaving only the filled area plot in the row.
                            Infragistics.XamarinForms.Brush nocolorBrush = new Infragistics.XamarinForms.SolidColorBrush { Color = Color.FromRgba (0, 0, 0, 0) };
                            var xAxis = new Infragistics.XamarinForms.Controls.Charts.CategoryDateTimeXAxis {
                                MajorStrokeThickness = 0.1f,
                                DateTimeMemberPath = "TimeStamp",
                                ItemsSource = taldatraAnalogTagViewModel.TimeValueCollection,
                                Stroke = nocolorBrush,
                                TickStroke = nocolorBrush,
                                UseEnhancedIntervalManagement = true,
                                LabelVisibility = Infragistics.Core.Visibility.Collapsed
                            };
                            dataChart.Axes.Add (xAxis);
                            var yAxis = new Infragistics.XamarinForms.Controls.Charts.NumericYAxis {
                                LabelVisibility = Infragistics.Core.Visibility.Collapsed,
                                MajorStrokeThickness = 0.1f,
                                Stroke = nocolorBrush,
                                MajorStroke = new Infragistics.XamarinForms.SolidColorBrush { Color = Color.Transparent }
                            };
                            dataChart.Axes.Add (yAxis);


                            // The "as" cast gives null when TagModel is not a TALDATRAAnalogTag,
                            // and reading InterpolationType then throws. The catch below reports
                            // it, and the rest of the board is not drawn.
                            if  ((taldatraAnalogTagViewModel.TagModel as TALDATRAAnalogTag).InterpolationType == InterpolationType.Step) {
                                // Both branches plot TimeValueCollection as an area series:
                                // TimeStamp on the x-axis, Value on the y-axis, with the same
                                // outline and fill colours.
                                dataChart.Series.Add (new Infragistics.XamarinForms.Controls.Charts.AreaSeries {
                                    XAxis = xAxis,
                                    YAxis = yAxis,
                                    Outline = new Infragistics.XamarinForms.SolidColorBrush { Color = chartPlotColor },
                                    Brush = new Infragistics.XamarinForms.SolidColorBrush { Color = chartAreaColor },
                                    MarkerType = Infragistics.XamarinForms.Controls.Charts.MarkerType.None,
                                    Thickness = 1,
                                    ValueMemberPath = "Value",
                                    ItemsSource = taldatraAnalogTagViewModel.TimeValueCollection
                                });

                            } else {
                                dataChart.Series.Add (new Infragistics.XamarinForms.Controls.Charts.AreaSeries {
                                    XAxis = xAxis,
                                    YAxis = yAxis,
                                    Thickness = 1,
                                    Outline = new Infragistics.XamarinForms.SolidColorBrush { Color = chartPlotColor },
                                    Brush = new Infragistics.XamarinForms.SolidColorBrush { Color = chartAreaColor },
                                    MarkerType = Infragistics.XamarinForms.Controls.Charts.MarkerType.None,
                                    ValueMemberPath = "Value",
                                    ItemsSource = taldatraAnalogTagViewModel.TimeValueCollection
                                });
                            }


                            // The chart fills the wide third column, with the name in the first
                            // column and the last value in the narrow middle one.
                            tagsDataGrid.Children.Add (dataChart, 2, rowIndex);
                        } else if (taldatraStateTagViewModel != null) {
                            tagsDataGrid.RowDefinitions.Add (new RowDefinition {
                                Height = 50
                            });
                            var customLabel = new CustomLabel { CustomLabelDisplayText = tagViewModelInstance.DisplayName, MaxLines = 4, CustomLabelHeight = 30, CustomLabelWidth = 100 };
                            tagsDataGrid.Children.Add (customLabel, 0, rowIndex);
                            var label1 = new Label {
                                Text = taldatraStateTagViewModel.LastValue,
                                HorizontalTextAlignment = TextAlignment.Center,
                                VerticalOptions = LayoutOptions.Center,
                                VerticalTextAlignment = TextAlignment.End,
                                Style = (Style)Resources ["statusBoardLastValueLabel"],
                                LineBreakMode = LineBreakMode.WordWrap,
                            };
                            tagsDataGrid.Children.Add (label1, 1, rowIndex);

                        }
                        rowIndex++;
                    }
                    tagsDataGrid.RowDefinitions.Add (new RowDefinition { Height = 20 });

                    var otherStackLayout = new StackLayout ();

                    var imagemore = new Image ();
                    imagemore.Source = arrowUpDown;
                    imagemore.Aspect = Aspect.AspectFit;
                    // The arrow is shown only when there are more tags than fit on one card, that
                    // is, when "less" mode would actually cut rows.
                    imagemore.IsVisible = assetDetailsViewModel.AssetAllTags.Count > assetDetailsViewModel.NumberOfItemsPerCard ? true : false;
                    var imagemoreTapGestureRecognizer = new TapGestureRecognizer ();
                    imagemoreTapGestureRecognizer.Tapped += (s, e) => {
                        StatusBoardMoreButton_Clicked (s, e);
                    };
                    imagemore.GestureRecognizers.Add (imagemoreTapGestureRecognizer);
                    otherStackLayout.Children.Add (imagemore);
                    otherStackLayout.HorizontalOptions = LayoutOptions.End;
                    otherStackLayout.VerticalOptions = LayoutOptions.Center;
                    tagsDataGrid.Children.Add (otherStackLayout, 2, moreImageRow);
                    //adding data grid in the frame
                    Device.BeginInvokeOnMainThread (() => {
                        if (IsShowLessModeEnabled) {
                            if (statusBoardLessContentFrame.Content == null)
                                statusBoardLessContentFrame.Content = tagsDataGrid;
                        } else {
                            if (statusBoardMoreContentFrame.Content == null)
                                statusBoardMoreContentFrame.Content = tagsDataGrid;
                        }
                    });
                }
            } catch (Exception e) {
                // Any failure while building the board is reported with this message, and no grid
                // is assigned.
                analyticsService.TrackException (e, "AssetDetailsPage.DrawStatusBoard: Unable to draw Asset Status Board.");
            }
        }

    }
}
