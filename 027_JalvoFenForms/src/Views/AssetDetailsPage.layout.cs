/*
 * Builds the asset details page's visual tree in code. The top row holds Info and Alerts tap
 * targets. Below it, a ScrollView holds a seven-row grid of cards: status board in short and full
 * forms, efficiency rings, news, associated content and a location map. Visibility, text and
 * commands mostly come from property-path bindings on the page's BindingContext, so the view model
 * decides what appears. The resource dictionary is assigned before any element is built, because
 * FindStyle reads Resources while the cards are created.
 */
using Autofac;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using JalvoFen.Forms.CustomControls;
using JalvoFen.Forms.SGStyle;
using System;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace JalvoFen.Forms.Views
{
    public partial class AssetDetailsPage : ContentPage
    {
        private Grid buttonGridLayout;
        private ScrollView assetDetailsScrollViewLayout;
        private Grid statusBoardGridLayout1;
        private Frame statusBoardLessContentFrame;
        private Grid statusBoardGridLayout2;
        private Frame statusBoardMoreContentFrame;
        private Grid efficiencyGridLayout;
        private Frame efficiencyFrame;
        private Grid efficiencyLayout;
        /// <summary>
        /// Ring bound to OEEAvailability and shown under the AVAILABILITY caption in the second
        /// column.
        /// </summary>
        private ProgressRing oee;
        private ProgressRing performance;
        private Grid newsGridLayout;
        private Frame newsContentFrame;
        private Grid newLayout;
        private NewsWebView newsWebViewControl;
        private Grid associatedGridLayout;
        private Frame associatedFrame;
        private Grid associatedLayout;
        private ListView associatedContentList;
        private Label associatedContentmessage;
        private Grid locationGridLayout;
        private Frame locationFrame;
        private Grid locationLayout;
        private AssetCardMapWebView locationWebViewControl;

        /// <summary>
        /// Each card's outer grid gets its frame first and then a loading indicator in the same
        /// cell. The indicator is added last, so it draws over the card whenever its bound flag is
        /// true.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ResourceDictionary();
            resources.SetAndLoadSource(new Uri("SGResourceDictionary.xaml;assembly=JalvoFen.Forms", UriKind.RelativeOrAbsolute), "Views/SGResourceDictionary.xaml", typeof(AssetDetailsPage).GetTypeInfo().Assembly, null);
            Resources = resources;

            var rootGrid = new Grid();
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            rootGrid.RowDefinitions.Add(new RowDefinition());

            buttonGridLayout = new Grid { ColumnSpacing = 0d, RowSpacing = 0d };
            Grid.SetRow(buttonGridLayout, 0);
            buttonGridLayout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            buttonGridLayout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            buttonGridLayout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            buttonGridLayout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            // Alerts button
            var alertsView = new ContentView
            {
                AutomationId = "TopAlertIcon",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            alertsView.SetBinding(VisualElement.IsVisibleProperty, "IsAlertTabVisible");
            Grid.SetRow(alertsView, 0);
            Grid.SetColumn(alertsView, 1);
            var alertsTap = new TapGestureRecognizer();
            alertsTap.SetBinding(TapGestureRecognizer.CommandProperty, "ShowAlertsCommand");
            alertsView.GestureRecognizers.Add(alertsTap);

            var alertsStack = new StackLayout { HorizontalOptions = LayoutOptions.End, Orientation = StackOrientation.Horizontal };
            var alertsGrid = new Grid { ColumnSpacing = 0d, RowSpacing = 0d, HorizontalOptions = LayoutOptions.Start };
            alertsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            alertsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            alertsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            alertsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var alertsIconStack = new StackLayout
            {
                Spacing = 0d,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(alertsIconStack, 1);
            Grid.SetColumn(alertsIconStack, 0);

            var alertsImage = new Image
            {
                Margin = new Thickness(0d, 5d, -5d, 0d),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Aspect = Aspect.AspectFit
            };
            alertsImage.SetBinding(Image.SourceProperty, "AlertsImage");
            alertsIconStack.Children.Add(alertsImage);

            var alertErrorImage = new Image
            {
                Source = "AssetsError_red",
                HeightRequest = 16d,
                WidthRequest = 16d,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                Aspect = Aspect.AspectFit
            };
            alertErrorImage.SetBinding(VisualElement.IsVisibleProperty, "IsAlertErrorVisible");
            alertsIconStack.Children.Add(alertErrorImage);

            var alertsBadge = new BadgeView
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start
            };
            alertsBadge.SetBinding(BadgeView.TextProperty, "AlertsCount");
            alertsBadge.SetBinding(VisualElement.IsVisibleProperty, "IsAlertVisible");
            alertsBadge.SetValue(BadgeView.BadgeColorProperty, Color.FromHex("#CC2E29"));
            alertsBadge.SetValue(BadgeView.TextColorProperty, Color.White);
            alertsBadge.SetValue(BadgeView.FontFamilyProperty,
                Device.RuntimePlatform == Device.Android ? "sans-serif-thin" :
                Device.RuntimePlatform == Device.iOS ? "Courier-Bold" : null);
            alertsIconStack.Children.Add(alertsBadge);
            alertsGrid.Children.Add(alertsIconStack);

            var alertsTextStack = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Vertical,
                Spacing = 3d
            };
            Grid.SetRow(alertsTextStack, 1);
            Grid.SetColumn(alertsTextStack, 1);
            var alertsLabel = new Label
            {
                Text = "Alerts",
                FontSize = 15d,
                Margin = new Thickness(0d, 5d, 0d, 0d),
                HorizontalTextAlignment = TextAlignment.Start,
                LineBreakMode = LineBreakMode.NoWrap,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Start
            };
            alertsTextStack.Children.Add(alertsLabel);
            alertsGrid.Children.Add(alertsTextStack);
            alertsStack.Children.Add(alertsGrid);
            alertsView.Content = alertsStack;
            buttonGridLayout.Children.Add(alertsView);

            // Info button
            var infoView = new ContentView
            {
                AutomationId = "TopInfoIcon",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(infoView, 0);
            Grid.SetColumn(infoView, 0);
            var infoTap = new TapGestureRecognizer();
            infoTap.SetBinding(TapGestureRecognizer.CommandProperty, "ShowAssetInfoPageCommand");
            infoView.GestureRecognizers.Add(infoTap);

            var infoStack = new StackLayout { HorizontalOptions = LayoutOptions.Start, Orientation = StackOrientation.Horizontal };
            var infoGrid = new Grid
            {
                ColumnSpacing = 0d,
                RowSpacing = 0d,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            infoGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            infoGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            infoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            infoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var infoImage = new Image { Source = "infoButton_blue", Aspect = Aspect.AspectFit };
            Grid.SetRow(infoImage, 1);
            Grid.SetColumn(infoImage, 0);
            infoGrid.Children.Add(infoImage);

            var infoLabel = new Label
            {
                Margin = new Thickness(3d, 0d, 0d, 0d),
                FontSize = 15d,
                Text = "Info.",
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                LineBreakMode = LineBreakMode.NoWrap,
                HorizontalOptions = LayoutOptions.Start
            };
            Grid.SetRow(infoLabel, 1);
            Grid.SetColumn(infoLabel, 1);
            infoGrid.Children.Add(infoLabel);
            infoStack.Children.Add(infoGrid);
            infoView.Content = infoStack;
            buttonGridLayout.Children.Add(infoView);

            var separator = new BoxView
            {
                HeightRequest = 1.6,
                BackgroundColor = Color.DarkGray,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0d, 5d, 0d, 0d)
            };
            Grid.SetColumn(separator, 0);
            Grid.SetRow(separator, 2);
            Grid.SetColumnSpan(separator, 3);
            buttonGridLayout.Children.Add(separator);
            rootGrid.Children.Add(buttonGridLayout);

            assetDetailsScrollViewLayout = new ScrollView
            {
                HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
                VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                Margin = new Thickness(0d),
                Padding = new Thickness(0d)
            };
            Grid.SetRow(assetDetailsScrollViewLayout, 1);
            Grid.SetRowSpan(assetDetailsScrollViewLayout, 2);

            var mainGrid = new Grid { Style = FindStyle("mainPageGrid") };
            for (int i = 0; i < 7; i++)
            {
                mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            // Status board (short)
            statusBoardGridLayout1 = new Grid { HeightRequest = OnPlatformHeight(465d, 470d) };
            Grid.SetRow(statusBoardGridLayout1, 2);
            statusBoardGridLayout1.SetBinding(VisualElement.IsVisibleProperty, "IsStatusBoardShowLess");
            statusBoardLessContentFrame = new Frame { Style = FindStyle("cardContentFrame") };
            var statusBoardLessTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            statusBoardLessTap.Tapped += OnStatusBoardCard_Tapped;
            statusBoardLessContentFrame.GestureRecognizers.Add(statusBoardLessTap);
            statusBoardGridLayout1.Children.Add(statusBoardLessContentFrame);
            statusBoardGridLayout1.Children.Add(CreateLoadingIndicator("IsStatusBoardIndicatorVisible"));
            mainGrid.Children.Add(statusBoardGridLayout1);

            // Status board (full)
            statusBoardGridLayout2 = new Grid();
            Grid.SetRow(statusBoardGridLayout2, 1);
            statusBoardGridLayout2.SetBinding(VisualElement.IsVisibleProperty, "IsStatusBoardShowMore");
            statusBoardMoreContentFrame = new Frame { Style = FindStyle("cardContentFrame") };
            var statusBoardMoreTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            statusBoardMoreTap.Tapped += OnStatusBoardCard_Tapped;
            statusBoardMoreContentFrame.GestureRecognizers.Add(statusBoardMoreTap);
            statusBoardGridLayout2.Children.Add(statusBoardMoreContentFrame);
            mainGrid.Children.Add(statusBoardGridLayout2);

            // Efficiency
            efficiencyGridLayout = new Grid();
            Grid.SetRow(efficiencyGridLayout, 3);
            efficiencyGridLayout.SetBinding(VisualElement.IsVisibleProperty, "IsEfficiencyContentGridVisible");
            efficiencyFrame = new Frame { Style = FindStyle("cardContentFrame") };
            efficiencyLayout = new Grid();
            efficiencyLayout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1d, GridUnitType.Star) });
            efficiencyLayout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(3d, GridUnitType.Star) });

            var efficiencyTitleStack = new StackLayout { Orientation = StackOrientation.Vertical };
            Grid.SetRow(efficiencyTitleStack, 0);
            var efficiencyTitle = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Style = FindStyle("statusInfoCardTitle")
            };
            efficiencyTitle.SetBinding(Label.TextProperty, "EfficiencyEntriesCardTitle");
            efficiencyTitleStack.Children.Add(efficiencyTitle);
            var efficiencyPeriod = new Label
            {
                Text = "Last 24 hours",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Style = FindStyle("statusBoardDateTimeLabel")
            };
            efficiencyTitleStack.Children.Add(efficiencyPeriod);
            efficiencyLayout.Children.Add(efficiencyTitleStack);

            var ringsGrid = new Grid();
            Grid.SetRow(ringsGrid, 1);
            ringsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            ringsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var oeeGrid = new Grid();
            Grid.SetColumn(oeeGrid, 0);
            oee = CreateProgressRing("OEE");
            oeeGrid.Children.Add(oee);
            oeeGrid.Children.Add(CreateRingLabels("OEEValue", "OEE", "OEEEquipmentCountLabel"));
            ringsGrid.Children.Add(oeeGrid);

            var availabilityGrid = new Grid();
            Grid.SetColumn(availabilityGrid, 1);
            performance = CreateProgressRing("OEEAvailability");
            availabilityGrid.Children.Add(performance);
            availabilityGrid.Children.Add(CreateRingLabels("OEEAvailabilityValue", "AVAILABILITY", "OEEAvailabilityEquipmentCount"));
            ringsGrid.Children.Add(availabilityGrid);

            efficiencyLayout.Children.Add(ringsGrid);
            efficiencyFrame.Content = efficiencyLayout;
            efficiencyGridLayout.Children.Add(efficiencyFrame);
            efficiencyGridLayout.Children.Add(CreateLoadingIndicator("IsEfficiencyIndicatorVisible"));
            mainGrid.Children.Add(efficiencyGridLayout);

            // News
            newsGridLayout = new Grid { IsVisible = false, HeightRequest = OnPlatformHeight(400d, 500d) };
            Grid.SetRow(newsGridLayout, 4);
            newsContentFrame = new Frame { Style = FindStyle("cardContentFrame") };
            newLayout = new Grid();
            newLayout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.5, GridUnitType.Star) });
            newLayout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(3d, GridUnitType.Star) });
            var newsTitleStack = new StackLayout { Orientation = StackOrientation.Vertical };
            Grid.SetRow(newsTitleStack, 0);
            var newsTitle = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Style = FindStyle("statusInfoCardTitle")
            };
            newsTitle.SetBinding(Label.TextProperty, "AssetNewsTitleText");
            newsTitleStack.Children.Add(newsTitle);
            newLayout.Children.Add(newsTitleStack);
            newsWebViewControl = new NewsWebView();
            Grid.SetRow(newsWebViewControl, 1);
            newLayout.Children.Add(newsWebViewControl);
            newsContentFrame.Content = newLayout;
            newsGridLayout.Children.Add(newsContentFrame);
            newsGridLayout.Children.Add(CreateLoadingIndicator("IsNewsIndicatorVisible"));
            mainGrid.Children.Add(newsGridLayout);

            // Associated content
            associatedGridLayout = new Grid { HeightRequest = 280d };
            Grid.SetRow(associatedGridLayout, 5);
            associatedFrame = new Frame { Style = FindStyle("cardContentFrame") };
            associatedLayout = new Grid();
            associatedLayout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.5, GridUnitType.Star) });
            associatedLayout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(3d, GridUnitType.Star) });
            var associatedTitleStack = new StackLayout { Orientation = StackOrientation.Vertical };
            Grid.SetRow(associatedTitleStack, 0);
            var associatedTitle = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Style = FindStyle("statusInfoCardTitle")
            };
            associatedTitle.SetBinding(Label.TextProperty, "AssetAssociatedContentTitle");
            Grid.SetRow(associatedTitle, 0);
            associatedTitleStack.Children.Add(associatedTitle);
            associatedLayout.Children.Add(associatedTitleStack);

            var associatedListStack = new StackLayout();
            Grid.SetRow(associatedListStack, 1);
            associatedContentList = new ListView
            {
                HasUnevenRows = true,
                RefreshControlColor = Color.FromHex("#FF4081"),
                SelectionMode = ListViewSelectionMode.None,
                SeparatorVisibility = SeparatorVisibility.None,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
                VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                RowHeight = 30,
                HeightRequest = 200d
            };
            associatedContentList.SetBinding(VisualElement.IsVisibleProperty, "IsAssociatedContentGridVisible");
            Grid.SetRow(associatedContentList, 1);
            associatedContentList.ItemTapped += AssociatedList_ItemTapped;
            associatedListStack.Children.Add(associatedContentList);

            var showMoreButton = new Button
            {
                HeightRequest = 20d,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,
                Text = "Show More...",
                TextColor = Color.White,
                BackgroundColor = Color.FromHex("#0F76C7")
            };
            showMoreButton.SetBinding(VisualElement.IsVisibleProperty, "IsMoreContent");
            showMoreButton.SetBinding(Button.CommandProperty, "ShowAssociatedContentCommand");
            associatedListStack.Children.Add(showMoreButton);
            associatedLayout.Children.Add(associatedListStack);

            associatedContentmessage = new Label
            {
                IsVisible = false,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Style = FindStyle("statusBoardDateTimeLabel")
            };
            Grid.SetRow(associatedContentmessage, 1);
            associatedContentmessage.SetBinding(Label.TextProperty, "AssetAssociatedContentMessage");
            associatedLayout.Children.Add(associatedContentmessage);
            associatedFrame.Content = associatedLayout;
            associatedGridLayout.Children.Add(associatedFrame);
            associatedGridLayout.Children.Add(CreateLoadingIndicator("IsAssociatedContentIndicatorVisible"));
            mainGrid.Children.Add(associatedGridLayout);

            // Location
            locationGridLayout = new Grid();
            Grid.SetRow(locationGridLayout, 6);
            locationGridLayout.SetBinding(VisualElement.IsVisibleProperty, "IsNewsContentGridVisible");
            locationFrame = new Frame { Style = FindStyle("cardContentFrame") };
            locationLayout = new Grid();
            locationLayout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            locationLayout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(400d) });
            var locationTitleStack = new StackLayout { Orientation = StackOrientation.Vertical };
            Grid.SetRow(locationTitleStack, 0);
            var locationTitle = new Label
            {
                Text = "Location",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Style = FindStyle("statusInfoCardTitle")
            };
            locationTitleStack.Children.Add(locationTitle);
            locationLayout.Children.Add(locationTitleStack);
            locationWebViewControl = new AssetCardMapWebView();
            Grid.SetRow(locationWebViewControl, 1);
            locationLayout.Children.Add(locationWebViewControl);
            locationFrame.Content = locationLayout;
            locationGridLayout.Children.Add(locationFrame);
            locationGridLayout.Children.Add(CreateLoadingIndicator("IsMapIndicatorVisible"));
            mainGrid.Children.Add(locationGridLayout);

            assetDetailsScrollViewLayout.Content = mainGrid;
            rootGrid.Children.Add(assetDetailsScrollViewLayout);
            Content = rootGrid;
        }

        /// <summary>
        /// Searches the page's Resources first, then the application's. A key found in the page
        /// dictionary whose value is not a Style returns null without trying the application. A key
        /// found in neither returns null, and the element keeps its default look.
        /// </summary>
        private Style FindStyle(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value as Style;
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value as Style;
            return null;
        }

        /// <summary>
        /// Only iOS and Android get a real height; any other platform gets 0. For example,
        /// OnPlatformHeight(400, 500) gives 400 on iOS and 500 on Android.
        /// </summary>
        private static double OnPlatformHeight(double iOSValue, double androidValue)
        {
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    return iOSValue;
                case Device.Android:
                    return androidValue;
                default:
                    return 0d;
            }
        }

        /// <summary>
        /// IsVisible and IsRunning bind to the same view-model flag, so the spinner is shown and
        /// animating only while that flag is true. The centered stack places it in the middle of
        /// the card cell.
        /// </summary>
        private static StackLayout CreateLoadingIndicator(string visibilityPath)
        {
            var indicator = new ActivityIndicator { IsEnabled = true };
            indicator.SetBinding(VisualElement.IsVisibleProperty, new Binding(visibilityPath, BindingMode.TwoWay));
            indicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding(visibilityPath, BindingMode.TwoWay));
            var indicatorLayout = new AbsoluteLayout();
            indicatorLayout.Children.Add(indicator);
            var indicatorStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            indicatorStack.Children.Add(indicatorLayout);
            return indicatorStack;
        }

        /// <summary>
        /// Colors, thickness and animation length are fixed here. Only the progress value comes
        /// from the view model, through a two-way binding on progressPath.
        /// </summary>
        private static ProgressRing CreateProgressRing(string progressPath)
        {
            var ring = new ProgressRing { BackgroundColor = Color.Transparent };
            ring.SetValue(ProgressRing.RingProgressColorProperty, Color.FromHex("#1175C3"));
            ring.SetValue(ProgressRing.RingBaseColorProperty, Color.FromHex("#D8D8D8"));
            ring.SetValue(ProgressRing.RingThicknessProperty, 20d);
            ring.SetValue(ProgressRing.AnimationLengthProperty, 4000u);
            ring.SetBinding(ProgressRing.AnimatedProgressProperty, new Binding(progressPath, BindingMode.TwoWay));
            AbsoluteLayout.SetLayoutFlags(ring, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(ring, new Rectangle(0d, 0d, 1d, 1d));
            return ring;
        }

        /// <summary>
        /// Stacks the bound value, the fixed caption and the bound count, centered over the ring in
        /// the same grid cell. This is an instance method because FindStyle reads the page's
        /// Resources.
        /// </summary>
        private StackLayout CreateRingLabels(string valuePath, string caption, string countPath)
        {
            var labelsStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };

            // The -10 top margin on all three labels pulls each line up toward the one above it,
            // which keeps the stack compact inside the ring.
            var valueLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                FontAttributes = FontAttributes.None,
                TextColor = Color.Black,
                Margin = new Thickness(0d, -10d, 0d, 0d)
            };
            valueLabel.SetBinding(Label.TextProperty, valuePath);
            labelsStack.Children.Add(valueLabel);

            var captionLabel = new Label
            {
                Text = caption,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(0d, -10d, 0d, 0d),
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                Style = FindStyle("statusBoardShortDisplayLabel")
            };
            labelsStack.Children.Add(captionLabel);

            var countLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(0d, -10d, 0d, 0d),
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                Style = FindStyle("statusBoardShortDisplayLabel")
            };
            countLabel.SetBinding(Label.TextProperty, countPath);
            labelsStack.Children.Add(countLabel);

            return labelsStack;
        }
    }
}
