using System;
using System.ComponentModel;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Autofac;
using GalaSoft.MvvmLight.Helpers;
using JalvoFen.IOC;
using JalvoFen.ServerSchema;
using JalvoFen.ViewModel;

namespace JalvoFen.Droid.Activities
{
    /// <summary>
    /// The alerts: a searchable list of the user's multi-tag alerts (tap opens their tags'
    /// trend, long press edits or deletes one), pull to refresh, and a button to build a new one.
    /// </summary>
    public class AlertListFragment : BaseFragment
    {
        private AlertListViewModel viewModel;
        private SwipeRefreshLayout swipeRefreshLayout;
        private TextView messageTextView;
        private ListView alertListView;
        private bool loaded;

        public AlertListFragment()
        {
            FragmentName = "AlertList";
        }

        /// <summary>
        /// When set, the list shows the active alerts of this location.
        /// </summary>
        public string Location { get; set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            viewModel = IOCManager.Container.Resolve<AlertListViewModel>();
            FragmentView = inflater.Inflate(Resource.Layout.AlertListFragment, container, false);

            var searchEditText = FragmentView.FindViewById<EditText>(Resource.Id.searchEditText);
            searchEditText.Hint = LocalizationService.Localize("SearchBarHint");
            searchEditText.TextChanged += (s, e) => viewModel.Filter(searchEditText.Text);

            messageTextView = FragmentView.FindViewById<TextView>(Resource.Id.MessageHeader);

            alertListView = FragmentView.FindViewById<ListView>(Resource.Id.alertListView);
            alertListView.Adapter = viewModel.FilteredAlerts.GetAdapter(CreateAlertCell);
            alertListView.ItemClick += async (s, e) => await viewModel.OnAlertSelected(viewModel.FilteredAlerts[e.Position]);
            alertListView.ItemLongClick += (s, e) => ShowAlertActions(viewModel.FilteredAlerts[e.Position]);

            swipeRefreshLayout = FragmentView.FindViewById<SwipeRefreshLayout>(Resource.Id.pullToRefresh);
            swipeRefreshLayout.Refresh += async (s, e) => await viewModel.Refresh();

            var addAlertButton = FragmentView.FindViewById<Button>(Resource.Id.addAlertButton);
            addAlertButton.Text = LocalizationService.Localize("AddAlert");
            addAlertButton.Click += async (s, e) => await viewModel.SearchTagsXamarinPageNavigation();

            return FragmentView;
        }

        public override async void OnResume()
        {
            base.OnResume();
            viewModel.PropertyChanged += ViewModel_PropertyChanged;
            if (!loaded)
            {
                loaded = true;
                if (Location == null)
                {
                    await viewModel.Refresh();
                }
                else
                {
                    await viewModel.RefreshListWithLocation(Location, true);
                }
            }
        }

        public override void OnPause()
        {
            viewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnPause();
        }

        private View CreateAlertCell(int position, MultiTagAlert alert, View convertView)
        {
            var view = convertView ?? Activity.LayoutInflater.Inflate(Resource.Layout.ListItemAlert, null);
            view.FindViewById<TextView>(Resource.Id.title1).Text = alert.Name;
            view.FindViewById<TextView>(Resource.Id.title2).Text = alert.Location;
            view.FindViewById<TextView>(Resource.Id.alertStateTextView).Text = LocalizationService.Localize(alert.IsSuspended ? "AlertSuspended" : alert.IsActive ? "AlertActivated" : "AlertTitle");
            return view;
        }

        private void ShowAlertActions(MultiTagAlert alert)
        {
            new AlertDialog.Builder(Activity)
                .SetTitle(alert.Name)
                .SetItems(new[] { LocalizationService.Localize("EditAlert"), LocalizationService.Localize("DeleteAlert") }, async (s, e) =>
                {
                    if (e.Which == 0)
                    {
                        await viewModel.EditMultiTagAlert(alert);
                    }
                    else
                    {
                        await viewModel.DeleteMultiTagAlert(alert);
                    }
                })
                .Show();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Activity?.RunOnUiThread(() =>
            {
                if (e.PropertyName == nameof(viewModel.IsRefreshing))
                {
                    swipeRefreshLayout.Refreshing = viewModel.IsRefreshing;
                }
                else if (e.PropertyName == nameof(viewModel.DisplayMessage) || e.PropertyName == nameof(viewModel.OfflineData))
                {
                    messageTextView.Text = viewModel.DisplayMessage;
                    messageTextView.Visibility = viewModel.OfflineData ? ViewStates.Visible : ViewStates.Gone;
                }
            });
        }
    }
}
