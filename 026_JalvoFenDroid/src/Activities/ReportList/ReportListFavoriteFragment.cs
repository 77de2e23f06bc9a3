/*
 * Shows the favorites page. It binds the view model's FilteredFavoriteList through an MvvmLight
 * adapter built with CreateFavoriteListCell, sets localized empty-state texts, and disposes the
 * adapter and views in OnDestroy.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using GalaSoft.MvvmLight.Helpers;

namespace JalvoFen.Droid.Activities.ReportList
{
	public class ReportListFavoriteFragment: BaseListFragment
	{
		public ReportListFavoriteFragment()
		{
			FragmentName = "ReportListFavorite";
		}

		public override bool UserVisibleHint
		{
			set
			{
				// Each time the page becomes visible, the rows are redrawn from the current list;
				// the null-conditional call skips this when the view has not been created yet.
				base.UserVisibleHint = value;
				if (value == true)
					ContentListAdapter?.NotifyDataSetChanged();
			}
			get
			{
				return base.UserVisibleHint;
			}
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);

			FragmentView = inflater.Inflate(Resource.Layout.ReportListFragmentContent, null);

			ContentListView = FragmentView.FindViewById<ListView>(Resource.Id.reportListView);
			EmptyListView = FragmentView.FindViewById< LinearLayout>(Resource.Id.EmptyListView);

			var messageHeader = FragmentView.FindViewById< TextView>(Resource.Id.MessageHeader);
			messageHeader.Text = LocalizationService.Localize("EmptyFavoriteListMessageHeader");

			var messageDetail = FragmentView.FindViewById< TextView>(Resource.Id.MessageDetail);
			messageDetail.Text = LocalizationService.Localize("EmptyFavoriteListMessageDetail");

			// ContentListAdapter is kept so that the visibility setter can redraw the list later.
			ContentListAdapter = ViewModel.FilteredFavoriteList.GetAdapter(CreateFavoriteListCell);
			ContentListView.Adapter = ContentListAdapter;

			return FragmentView;
		}


		public override void OnDestroy()
		{
			if (ContentListAdapter != null)
			{
				ContentListAdapter.Dispose();
				ContentListAdapter = null;
			}

			if (ContentListView != null)
			{
				ContentListView.Dispose();
				ContentListView = null;
			}

			if (FragmentView != null)
			{
				FragmentView.Dispose();
				FragmentView = null;
			}

			base.OnDestroy();
		}

	}
}
