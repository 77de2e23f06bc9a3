/*
 * Xamarin.Forms page that builds a SaveContentViewModel from the given content, location list and
 * optional user id, using services resolved from the Autofac container, then binds to it. The page
 * switches between the save form grid and an asset picker popup. Focusing the link-to-asset field
 * clears the search text, starts an asset search and shows the popup. Tapping an asset or the
 * dismiss gesture hides the popup and shows the form again. Asset results come back through the
 * view model's PropertyChanged event and are copied into the list view on the main thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using JalvoFen.Interfaces;
using JalvoFen.ViewModel.TALDATRA;
using JalvoFen.Forms.CustomBehavior;
using JalvoFen.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using JalvoFen.IOC;
using Autofac;
using System.Linq;

namespace JalvoFen.Forms.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SaveContent
    {

        /// <summary>
        /// Kept as a field so the event handlers and GetDefaultAssetListData can reach the same
        /// view model the page is bound to.
        /// </summary>
        SaveContentViewModel saveContentViewModel;
        IAnalytics analyticsService;

		public SaveContent (ContentUpsert contentUpsert ,List<string> location,string UserId=null)
        {
			InitializeComponent ();
            var networkService = IOCManager.Container.Resolve<IInternetConnectivityService>();
            var localizationService = IOCManager.Container.Resolve<ILocalizationService>();
            var dataAccessService = IOCManager.Container.Resolve<IDataAccessService>();
            var contentService = IOCManager.Container.Resolve<IContentService>();
            analyticsService = IOCManager.Container.Resolve<IAnalytics>();
            saveContentViewModel = new SaveContentViewModel(networkService, analyticsService, localizationService,
                                                        dataAccessService, contentService);
            // These three values are assigned before the Get calls below, so those calls can read
            // them.
            saveContentViewModel.ContentDetails = contentUpsert;
            saveContentViewModel.Arraylocation = location;
			saveContentViewModel.CreatedBy = UserId;
            saveContentViewModel.GetContentV3EntityDetails();
            saveContentViewModel.GetFormatedContentDataForControl();
            saveContentViewModel.GetPreSelectedAssetIfExist();
            saveContentViewModel.GetTagsEntityListDetails();
            // Subscribed before the binding is set, so later asset list changes reach the list
            // view.
            saveContentViewModel.PropertyChanged += saveContentViewModel_PropertyChanged;
			BindingContext = saveContentViewModel;
            saveContentName.IsTextSelction = saveContentViewModel.IsEnableSelection;
			// Lets the view model bring back the save form and focus the name field when it runs
			// this callback.
			saveContentViewModel.actionAddtag = () =>
            {
	            contentSaveGrid.IsVisible = true;
                saveContentName.Focus();
			};              
		}
        protected override void OnAppearing()
        {
            base.OnAppearing();
            saveContentName.Focus();
        }

        void saveContentViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // These string checks must match the property names the view model raises, or the list
            // view is never updated.
            if (e.PropertyName == "AssetsList")
            {
                // The update is queued on the main thread, so the handler works whichever thread
                // raises the event.
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (saveContentViewModel.AssetsList.Result != null)
                    {
                        try
                        {
                            // ToList copies the results into a new list, so the view does not
                            // enumerate the view model's collection directly.
                            AssetListView.ItemsSource = saveContentViewModel.AssetsList.Result.ToList();
                        }
                        catch (Exception excep)
                        {
                            analyticsService.TrackException(excep, "SaveContent.saveContentViewModel_PropertyChanged: Unable to update asset list.");
                        }
                    }
                    else
                    {
                        AssetListView.ItemsSource = null;
                    }
                });
            }
            if (e.PropertyName == "SortedAssettList")
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (saveContentViewModel.SortedAssettList.Result != null)
                    {
                        try
                        {
                            AssetListView.ItemsSource = saveContentViewModel.SortedAssettList.Result.ToList();
                        }
                        catch (Exception excep)
                        {
                            analyticsService.TrackException(excep, "SaveContent.saveContentViewModel_PropertyChanged: Unable to sort the asset list.");
                        }
                    }
                    else
                    {
                        // With no sorted result, the list falls back to the unsorted AssetsList
                        // results, or to null if those are also null.
                        AssetListView.ItemsSource = saveContentViewModel.AssetsList.Result?.ToList();
                    }
                });
            }
        }

        void AssetListView_ItemTapped(System.Object sender, ItemTappedEventArgs e)
        {
            // The cast sits outside the try block, so only the steps below report failures to
            // analytics.
            var tappedAsset = (JalvoFen.Model.Result)e.Item;
            try
            {
                this.saveContentViewModel.SelectedAssetValue = tappedAsset;
                // Clearing the source before hiding the popup leaves it empty until the next
                // search fills it.
                AssetListView.ItemsSource = null;
                assetPopupListView.IsVisible = false;
                contentSaveGrid.IsVisible = true;
            }
            catch (Exception excep)
            {
                analyticsService.TrackException(excep, "SaveContent.AssetListView_ItemTapped: Unable to select asset from asset list.");
            }
        }
        /// <summary>
        /// Callers do not wait on this call. Results arrive later through the AssetsList or
        /// SortedAssettList property change.
        /// </summary>
        public async void GetDefaultAssetListData()
        {
            await saveContentViewModel.GetAssetSearchResult();
        }

        void TapGestureRecognizer_AssetItemTapped(object sender, EventArgs e)
        {
            AssetListView.ItemsSource = null;
            assetPopupListView.IsVisible = false;
            contentSaveGrid.IsVisible = true;
            saveContentName.Focus();
        }

        void LinkToAsset_Focused(System.Object sender, Xamarin.Forms.FocusEventArgs e)
        {
            assetSearchBar.Text = string.Empty;
            // This call is not awaited, so the popup appears at once and fills in when the search
            // completes.
            GetDefaultAssetListData();
            assetPopupListView.IsVisible = true;
            contentSaveGrid.IsVisible = false;
            // Dropping focus means a later tap on the field raises Focused again and reopens the
            // picker.
            LinkToAsset.Unfocus();
        }

        void saveContentName_Focused(System.Object sender, Xamarin.Forms.FocusEventArgs e)
        {
            LinkToAsset.IsEnabled = true;
        }
    }
}
