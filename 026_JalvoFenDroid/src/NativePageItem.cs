using System.Collections.Generic;
using System.Collections.ObjectModel;
using Android.Content;
using Autofac;
using JalvoFen.Droid.Activities;
using JalvoFen.Droid.Services;
using JalvoFen.Forms.Views;
using JalvoFen.Forms.Views.PopupViews;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using JalvoFen.ViewModel;
using JalvoFen.ViewModel.TALDATRA;

namespace JalvoFen.Droid
{
    /// <summary>
    /// Opens the Xamarin.Forms pages (asset, tag search, save content, multi-tag alert pages), each
    /// as a screen of its own over the current one; dismissing a page closes the screen on top.
    /// </summary>
    public class NativePageItem : INativePage
    {
        private static ActivityService ActivityService => IOCManager.Container.Resolve<ActivityService>();

        public void XamarinFormPageNativeNavigation(AssetValue assetItem, ObservableCollection<AssetValue> childLocations)
        {
            Show(new AssetDetailsPage(assetItem, childLocations));
        }

        /// <summary>
        /// The asset's alerts: the alert list, searched by the asset's location.
        /// </summary>
        public void XamarinFormAlertsNavigation(string searchValue)
        {
            var activity = ActivityService.CurrentActivity;
            var intent = new Intent(activity, typeof(MainActivity));
            intent.PutExtra(MainActivity.AlertLocationExtra, searchValue);
            intent.SetFlags(ActivityFlags.ClearTop);
            activity.StartActivity(intent);
        }

        public void XamarinFormAssetInfoPageNavigation(AssetDetailsViewModel assetDetailsViewModel) => Show(new AssetInfoPage(assetDetailsViewModel));

        public void XamarinFormAssetAssociatedContentPageNavigation(AssetDetailsViewModel assetDetailsViewModel) => Show(new AssociatedContent(assetDetailsViewModel));

        public void XamarinFormSearchTagsPageNavigation(List<string> tagsList, SearchTagListViewModel searchTagViewModel, ContentType contentType, MultiTagAlert multiTagAlert = null, string DisplayName = null, string ContentId = null, bool iSNavigateFromContentDetails = false) =>
            Show(new SearchTags(tagsList, contentType, DisplayName, ContentId, iSNavigateFromContentDetails, multiTagAlert));

        public void XamarinFormSaveContentPageNavigation(SaveContentViewModel saveContentViewModel, ContentUpsert contentUpsert, List<string> listLocation, string UserId = null) =>
            Show(new SaveContent(contentUpsert, listLocation, UserId));

        public void XamarinFormAddMultiTagAlertPageNavigation(ContentType contentType, List<string> selectedTags, MultiTagAlert multiTagAlert) =>
            Show(new AddMultiTagAlert(contentType, selectedTags, multiTagAlert));

        public void XamarinFormSaveMultiTagAlertPageNavigation(AddMultiTagAlertViewModel addMultiTagAlertViewModel) => Show(new SaveMultiTagAlert(addMultiTagAlertViewModel));

        public void XamarinFormMultiTagAlertEditTagPageNavigation(AddMultiTagAlertViewModel addMultiTagAlertViewModel, Alert alert) => Show(new EditTagAlert(addMultiTagAlertViewModel, alert));

        public void DissmissCurrentViewController() => Close();

        public void DismissModalViewController() => Close();

        public void DismissSaveContentModalViewController() => Close();

        public void CloseSaveContentModalViewController() => Close();

        public void DissmissCurrentViewControllerForTab() => Close();

        public void DismissNewEditAlertViewController() => Close();

        public void DismissEditTagViewController() => Close();

        public void DismissSaveMultiTagAlertViewController() => Close();

        public void DismissXamarinModalViewController() => Close();

        private static void Show(Xamarin.Forms.Page page)
        {
            lock (FormsPageActivity.PendingPages)
            {
                FormsPageActivity.PendingPages.Enqueue(page);
            }

            var activity = ActivityService.CurrentActivity;
            activity.RunOnUiThread(() => activity.StartActivity(typeof(FormsPageActivity)));
        }

        /// <summary>
        /// Closes the Forms page on top, if the screen on top shows one; the screen under it is the
        /// current one as this returns, so the caller goes on from there.
        /// </summary>
        private static void Close()
        {
            if (ActivityService.CurrentActivity is FormsPageActivity activity)
            {
                activity.Finish();
                ActivityService.CurrentActivity = activity.Under;
            }
        }
    }
}
