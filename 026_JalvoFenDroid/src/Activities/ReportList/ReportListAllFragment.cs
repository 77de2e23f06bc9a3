/*
 * Lists all reports from the view model's filtered collection in a ListView and shows an
 * empty-list message when the view model asks for it. OnCreateView builds the list, the footer and
 * the message texts, and OnResume sets the message's visibility each time the fragment comes back.
 * OnDestroy detaches and disposes the adapter, the list and the root view before the base teardown
 * runs.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content;
using GalaSoft.MvvmLight.Helpers;
using JalvoFen.Model;
using JalvoFen.ViewModel;
using JalvoFen.Droid.Services;
using Autofac;
using JalvoFen.Droid.Activities.ReportDetails;
using JalvoFen.IOC;
using Android.Views.InputMethods;
using Xamarin.Essentials;
using JalvoFen.Interfaces;
using Android.Text;
using Android.Text.Method;

namespace JalvoFen.Droid.Activities.ReportList
{
	public class ReportListAllFragment : BaseReportListFragment
	{
        private LinearLayout emptyListView;

		public ReportListAllFragment()
        {
			FragmentName = "ReportListAll";
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
			Bundle savedInstanceState)
        {
			base.OnCreateView(inflater, container, savedInstanceState);

			FragmentView = inflater.Inflate(Resource.Layout.ReportListAllFragment, null);

			ReportListView = FragmentView.FindViewById<ListView>(Resource.Id.reportListView);
			// GetAdapter binds the ListView to the observable report collection and creates each
			// row with CreateReportListCell.
			ReportListAdapter = ViewModel.FilteredReports.GetAdapter(CreateReportListCell);
			ReportListView.Adapter = ReportListAdapter;

			// Adding a dummy footer view to prevent report items being hidden behind bottom navigation menu
			var footerView = new View(Activity);
			footerView.SetMinimumHeight(300);
			ReportListView.AddFooterView(footerView);
			ReportListView.SetFooterDividersEnabled(false);

			emptyListView = FragmentView.FindViewById<LinearLayout>(Resource.Id.emptyListLayout);
			var emptyListMessageHeaderTextView = FragmentView.FindViewById<TextView>(Resource.Id.emptyListMessageHeaderTextView);
			emptyListMessageHeaderTextView.Text = LocalizationService.Localize("EmptyReportListMessageHeader");

			var emptyListMessageDetailsTextView = FragmentView.FindViewById<TextView>(Resource.Id.emptyListMessageDetailsTextView);
			// The detail text is HTML, and LinkMovementMethod makes its links respond to taps.
			emptyListMessageDetailsTextView.TextFormatted = Html.FromHtml(LocalizationService.Localize("EmptyReportListMessageDetailAndroid"));
			emptyListMessageDetailsTextView.MovementMethod = LinkMovementMethod.Instance;

            return FragmentView;
        }

        public override void OnResume()
        {
            base.OnResume();

            // The message visibility is checked on every resume, not only when the view is
            // created.
            ToggleEmptyViewVisibility();
        }

        public override void OnPause()
        {
			base.OnPause();
        }

        public override void OnDestroy()
        {
		    if (ReportListAdapter != null)
			{
				(ReportListAdapter as ObservableAdapter<ReportViewModel>).DataSource = null;
				ReportListAdapter.Dispose();
				ReportListAdapter = null;
			}

			if (ReportListView != null)
			{
				ReportListView.Dispose();
				ReportListView = null;
			}

			if (FragmentView != null)
			{
				FragmentView.Dispose();
				FragmentView = null;
			}

			base.OnDestroy();
		}

        private void ToggleEmptyViewVisibility()
        {
            // Gone removes the message from the layout entirely instead of leaving an empty gap.
            if (ViewModel.ShowContentEmptyListMessage)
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
