/*
 * Shows a searchable list of assets and hands the tapped asset on to a platform-specific page. The
 * constructor resolves services from the Autofac container, builds the view model from five of
 * them and makes it the binding context. Typing clears stale results, and the search button starts
 * an online search. Results come back through the view model's property change notifications,
 * which fill the list, toggle the empty notice and copy the list into the asset selection service.
 * Tapping a row records the asset and its child locations in that service before navigating.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using JalvoFen.ViewModel.TALDATRA;
using JalvoFen.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using JalvoFen.Model;
using JalvoFen.IOC;
using Autofac;
using GalaSoft.MvvmLight.Messaging;

namespace JalvoFen.Forms.Views
{
    /// <summary>
    /// Page for asset search list
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AssetSearch : ContentPage
    {
        #region ViewModel,DI , Interface Declarations
        /// <summary>
        /// Created in the constructor and used as the binding context; its Assets, Isloading and
        /// IsAssetsSearching notifications drive the list and the empty label.
        /// </summary>
        AssetSearchViewModel assetSearchViewModel;
        /// <summary>
        /// Shared state: receives the current result list, the tapped asset and its child locations
        /// so the next page can read them.
        /// </summary>
        IAssetSelectionService assetSelectionService;
        IInternetConnectivityService internetConnectivityService;
        IAnalytics analyticsService;
        ILocalizationService localizationService;
        IDataAccessService dataAccessService;
        IFavoriteReportsService favoriteReportsService;
        IContentService contentService;
        INumberFormatterService numberFormatterService;
        #endregion

        /// <summary>
        /// The constructor
        /// </summary>
        public AssetSearch()
        {
            InitializeComponent();
            #region Services Dependency Injection 
            // Services must be resolved before the view model is built, because its constructor
            // takes the first five.
            internetConnectivityService = IOCManager.Container.Resolve<IInternetConnectivityService>();
            analyticsService = IOCManager.Container.Resolve<IAnalytics>();
            localizationService = IOCManager.Container.Resolve<ILocalizationService>();
            dataAccessService = IOCManager.Container.Resolve<IDataAccessService>();
            favoriteReportsService = IOCManager.Container.Resolve<IFavoriteReportsService>();
            assetSelectionService = IOCManager.Container.Resolve<IAssetSelectionService>();
            contentService = IOCManager.Container.Resolve<IContentService>();
            numberFormatterService = IOCManager.Container.Resolve<INumberFormatterService>();
            #endregion

            assetSearchViewModel = new AssetSearchViewModel(internetConnectivityService, analyticsService, localizationService, dataAccessService, favoriteReportsService);
            // The handler keeps the list, empty label and search stack in step with the view
            // model.
            assetSearchViewModel.PropertyChanged += AssetSearchViewModel_PropertyChanged;
            BindingContext = assetSearchViewModel;

            // On Android the search stack is collapsed to zero height; on iOS it takes the search
            // bar's height, guarded by a null check.
            if (Device.RuntimePlatform == Device.Android)
            {
                searchStack.HeightRequest = 0;
                searchBar.BackgroundColor = Color.FromHex("#FF4081");
            }
            else if (Device.RuntimePlatform == Device.iOS)
            {
                if (searchStack != null)
                {
                    searchStack.HeightRequest = searchBar.HeightRequest;
                }
                searchBar.BackgroundColor = Color.FromRgb(216, 220, 224);
            }

        }

        #region Filter and Search Assets
        //Searches assets based on search word     
        public async Task filterList(string filterText)
        {
            // Non-empty text runs the awaited online search; empty or null text resets the filter
            // to "".
            if (!string.IsNullOrEmpty(filterText) && filterText.Length > 0)
            {
                await assetSearchViewModel.SearchOnlineAssets(filterText);
            }
            else
            {
                assetSearchViewModel.Filter("");
            }
        }

        //When someone types something inside searchbar
        void SearchBar_TextChanged(object sender, EventArgs e)
        {
            // The handler takes EventArgs, so it casts to TextChangedEventArgs to read the new
            // text. For example, with CurrentFilter "pump", typing "pumps" clears the shown
            // results until the search button runs a new search.
            if (string.IsNullOrEmpty(((TextChangedEventArgs)e).NewTextValue))
            {
                assetSearchViewModel.Filter("");
            }
            else
            {
                if (((TextChangedEventArgs)e).NewTextValue.ToString() != assetSearchViewModel.CurrentFilter)
                {
                    assetSearchViewModel.Assets?.Clear();
                }
            }
        }

        //When search button is pressed, enable button in keyboard d in search field
        void SearchBar_SearchButtonPressed(object sender, EventArgs e)
        {
            // Searching happens on the button press, not on each keystroke; results reach the page
            // later through the Assets notification.
            filterList(((SearchBar)sender).Text);
        }
        #endregion

        #region Two way binding between ViewModel and View for updating data
        //Binds ui controls with parameters on viewmodel
        void AssetSearchViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            //When assets are updated, the changes are refracted on the UI
            if (e.PropertyName == "Assets")
            {
                // A null Assets shows the localized empty notice. A non-null but empty list leaves
                // the controls as they were in this branch.
                if (assetSearchViewModel.Assets != null)
                {
                    // The controls are changed on the UI thread whichever thread raised the
                    // notification.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        if (assetSearchViewModel.Assets.Count > 0)
                        {
                            EmptyAssets.IsVisible = false;
                            searchStack.IsVisible = true;
                            AssetsList.ItemsSource = assetSearchViewModel.Assets;
                            // Gives other screens the same list instance the page is showing.
                            assetSelectionService.AssetList = assetSearchViewModel.Assets;
                            // Stops the pull-to-refresh spinner started by the RefreshCommand once
                            // data has arrived.
                            if (AssetsList.IsRefreshing)
                                AssetsList.IsRefreshing = false;
                        }
                    });
                }
                else
                {
                    // This branch also updates on the main thread and shows the
                    // localized empty notice.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        EmptyAssets.IsVisible = true;
                        AssetsList.ItemsSource = null;
                        EmptyAssets.Text = localizationService.Localize("AssetListEmpty");
                    });
                }
            }

            if (e.PropertyName == "Isloading")
            {
                // Hides the empty notice while loading, so it does not show during a search or
                // refresh.
                if (assetSearchViewModel.Isloading)
                {
                    EmptyAssets.IsVisible = false;
                }
            }

            if (e.PropertyName == "IsAssetsSearching")
            {
                // IsAssetsSearching is mirrored into Isloading. When it ends, the list is filled
                // the same way as in the Assets branch, so results show whichever notification
                // comes last.
                if (assetSearchViewModel.IsAssetsSearching)
                {
                    assetSearchViewModel.Isloading = true;
                }
                else
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // The count check is skipped when Assets is null at the end of a search.
                        assetSearchViewModel.Isloading = false;
                        if (assetSearchViewModel.Assets != null && assetSearchViewModel.Assets.Count > 0)
                        {
                            EmptyAssets.IsVisible = false;
                            searchStack.IsVisible = true;
                            AssetsList.ItemsSource = assetSearchViewModel.Assets;
                            assetSelectionService.AssetList = assetSearchViewModel.Assets;
                            if (AssetsList.IsRefreshing)
                                AssetsList.IsRefreshing = false;
                        }
                    });
                }
            }
        } 
        #endregion

        #region Lifecycle Events
        //When page appears this will load
        protected async override void OnAppearing()
        {
            base.OnAppearing();
     
                // Re-attaches the handler that OnDisappearing removes, so results update again
                // when the user returns to the page.
                assetSearchViewModel.PropertyChanged += AssetSearchViewModel_PropertyChanged;

                // Pull to refresh sends the first-time refresh message, marks the view model as
                // refreshing and asks it to reload; the spinner is cleared when non-empty Assets
                // arrive.
                AssetsList.RefreshCommand = new Command(() =>
                {
                    Messenger.Default.Send(MessengerMessage.ASSETLIST_REFRESH_FIRSTTIME);
                    assetSearchViewModel.IsRefreshing = true;
                    assetSearchViewModel.RefreshAssetsData();
                });         

        }
        //when we leave the screen

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Detached so the page stops reacting to view model changes while it is not shown.
            assetSearchViewModel.PropertyChanged -= AssetSearchViewModel_PropertyChanged;

        }

        #endregion
        //Action when favorite icon is pressed for asset
        async void OnTapGestureRecognizerTapped(object sender, EventArgs e)
        {
        
                // The sender is the ToggleButton in a row template; its grandparent's
                // BindingContext is that row's AssetValue. The Checked state after the tap decides
                // between adding and removing the favorite.
                ToggleButton img = sender as ToggleButton;
                AssetValue parentGrid = img.Parent.Parent.BindingContext as AssetValue;
                if (img.Checked == true)
                {      
                      assetSearchViewModel.AddAssetFavorite(img.Parent.Parent.BindingContext as AssetValue);            
                }
                else
                {
                       assetSearchViewModel.RemoveAssetFavorite(img.Parent.Parent.BindingContext as AssetValue);
                }
               
                // Clears any loading state once the favorite has been added or removed.
                assetSearchViewModel.Isloading = false;           
                return;
        }

        #region Navigate to asset reports or asset expansion page on clicking asset
        //Navigating to asset reports
        async void AssetsList_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            //If there is no internet, Shows a message stating no internet     
            if (!await assetSearchViewModel.internetConnectivityService.IsConnected())
            {
                // Returns before any selection state is written, so an offline tap leaves the
                // selection service unchanged.
                await assetSearchViewModel.DisplayErrorMessage("NoNetworkErrorMessage");
                return;
            }

            //Getting the selected item and child list
            var selectedItem = e.Item as AssetValue;
            // Child locations are looked up only when the asset has a Location; otherwise null is
            // passed on as the child list.
            ObservableCollection<AssetValue> childLocations = selectedItem.Location != null ? assetSelectionService.GetChildLocations(selectedItem) : null;

            //Initialising asset selection service for selecting the asset
            assetSelectionService.SelectedAsset = selectedItem;
            // Both values are set before navigating, so the native page can read the selection
            // from the service.
            assetSelectionService.SelectedAssetChildList = childLocations;

            //Updates the recent searched list
            assetSearchViewModel.UpdateRecents(selectedItem);

            //initializing service to move to native page in case of iOS
            //PlatformSpecific implementation starts from here
            DependencyService.Get<INativePage>().XamarinFormPageNativeNavigation(selectedItem, childLocations);


        }
        #endregion

    }
}
