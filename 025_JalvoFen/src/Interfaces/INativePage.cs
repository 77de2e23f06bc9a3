/*
 * Declares the navigation calls between shared code and platform pages. Each method named
 * XamarinForm…Navigation takes the view model or data for its page: assets, alerts, tag search,
 * saving content, or multi-tag alerts. None of the dismiss and close methods takes arguments, and
 * none of these calls returns a value.
 */
using System.Collections.Generic;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using JalvoFen.ViewModel;
using JalvoFen.ViewModel.TALDATRA;
using System.Collections.ObjectModel;

namespace JalvoFen.Interfaces
{
    public interface INativePage
    {
        void XamarinFormPageNativeNavigation(AssetValue assetItem, ObservableCollection<AssetValue> childLocations);

        void XamarinFormAlertsNavigation(string searchValue);

        void XamarinFormAssetInfoPageNavigation(AssetDetailsViewModel assetDetailsViewModel);

        void XamarinFormAssetAssociatedContentPageNavigation(AssetDetailsViewModel assetDetailsViewModel);

        /// <summary>
        /// Only tagsList, the search view model and contentType are required. The multi-tag alert,
        /// DisplayName and ContentId default to null, and iSNavigateFromContentDetails defaults to
        /// false.
        /// </summary>
        void XamarinFormSearchTagsPageNavigation(List<string> tagsList, SearchTagListViewModel searchTagViewModel, ContentType contentType,
            MultiTagAlert multiTagAlert = null, string DisplayName = null, string ContentId = null,bool iSNavigateFromContentDetails = false);

        /// <summary>
        /// The view model, ContentUpsert and location list are required, and UserId defaults to
        /// null.
        /// </summary>
        void XamarinFormSaveContentPageNavigation(SaveContentViewModel saveContentViewModel, ContentUpsert contentUpsert, List<string> listLocation, string UserId = null);

        /// <summary>
        /// This is the first of nine parameterless dismiss and close calls in this interface.
        /// </summary>
        void DissmissCurrentViewController();

        void DismissModalViewController();

        void DismissSaveContentModalViewController();

        void CloseSaveContentModalViewController();

        void DissmissCurrentViewControllerForTab();

        /// <summary>
        /// The multi-tag alert flow passes the same AddMultiTagAlertViewModel type to the save page
        /// and the edit-tag page, and the edit-tag page also receives the Alert.
        /// </summary>
        void XamarinFormAddMultiTagAlertPageNavigation(ContentType contentType, List<string> selectedTags, MultiTagAlert multiTagAlert);

        void XamarinFormSaveMultiTagAlertPageNavigation(AddMultiTagAlertViewModel addMultiTagAlertViewModel);

        void XamarinFormMultiTagAlertEditTagPageNavigation(AddMultiTagAlertViewModel addMultiTagAlertViewModel, Alert alert);

        void DismissNewEditAlertViewController();

        void DismissEditTagViewController();

        void DismissSaveMultiTagAlertViewController();

        void DismissXamarinModalViewController();
    }
}
