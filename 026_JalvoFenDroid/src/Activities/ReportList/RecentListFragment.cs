/*
 * Shows the recently opened reports page. OnCreateView inflates the shared list layout, binds the
 * view model's MostRecentReports collection through an MvvmLight adapter that builds rows with
 * CreateRecentListCell, and fills in the empty-state texts. While the page is resumed,
 * ShowRecentEmptyListMessage notifications show or hide the empty-state panel, and OnDestroy
 * detaches and disposes the adapter and views.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Android.OS;
using Android.Views;
using Android.Widget;
using GalaSoft.MvvmLight.Helpers;
using JalvoFen.Model;
using JalvoFen.ViewModel;

namespace JalvoFen.Droid.Activities.ReportList
{
	public class RecentListFragment : BaseRecentListFragment
	{
		private LinearLayout emptyListView;

		public ObservableCollection<ReportViewModel> MostRecentAssetReports { get; private set; }

		public RecentListFragment()
		{
			FragmentName = "RecentListFragment";
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);

			FragmentView = inflater.Inflate(Resource.Layout.ReportListFragmentContent, null);

			RecentListView = FragmentView.FindViewById< ListView>(Resource.Id.reportListView);
			RecentListAdapter = ViewModel.MostRecentReports.GetAdapter(CreateRecentListCell);
			RecentListView.Adapter = RecentListAdapter;

			emptyListView = FragmentView.FindViewById< LinearLayout>(Resource.Id.EmptyListView);

			var messageHeader = FragmentView.FindViewById< TextView>(Resource.Id.MessageHeader);
			messageHeader.Text = LocalizationService.Localize("EmptyRecentListMessageHeader");

			var messageDetail = FragmentView.FindViewById< TextView>(Resource.Id.MessageDetail);
			messageDetail.Text = LocalizationService.Localize("EmptyRecentListMessageDetail");

			return FragmentView;
		}

		public override void OnResume()
		{
			base.OnResume();

			ViewModel.PropertyChanged += ViewModel_PropertyChanged;
			// Syncs the panel right away, since notifications raised while the fragment was paused
			// were not received.
			ToggleEmptyViewVisibility();
		}

		public override void OnPause()
		{
			ViewModel.PropertyChanged -= ViewModel_PropertyChanged;

			base.OnPause();
		}

		public override void OnDestroy()
		{
			if (RecentListAdapter != null)
			{
				(RecentListAdapter as ObservableAdapter<Recent>).DataSource = null;
				// Clearing DataSource first detaches the adapter from the bound collection before
				// it is disposed.
				RecentListAdapter.Dispose();
				RecentListAdapter = null;
			}

			if (RecentListView != null)
			{
				RecentListView.Dispose();
				RecentListView = null;
			}

			if (FragmentView != null)
			{
				FragmentView.Dispose();
				FragmentView = null;
			}

			base.OnDestroy();
		}

		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "ShowRecentEmptyListMessage")
			{
				ToggleEmptyViewVisibility();
			}
		}

		private void ToggleEmptyViewVisibility()
		{
			// The panel is Visible when the view model asks for the empty message; otherwise it is
			// Gone rather than Invisible, so it takes no layout space.
			if (ViewModel.ShowRecentEmptyListMessage)
			{
				emptyListView.Visibility = ViewStates.Visible;
			}
			else
			{
				emptyListView.Visibility = ViewStates.Gone;
			}
		}
	}
}
