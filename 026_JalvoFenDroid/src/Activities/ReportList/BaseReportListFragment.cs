/*
 * Provides the shared base for report list pages hosted inside a ReportListFragment, and every
 * page reads that parent's view model. Subclasses must assign FragmentView, ReportListView and
 * ReportListAdapter before OnResume. OnResume looks up the pull-to-refresh layout and attaches the
 * click, long-click, refresh and view-model handlers, which OnPause detaches again.
 * CreateReportListCell builds or reuses rows and stores a ReportListItemViewHolder in each row's
 * Tag, and the click handlers read that Tag back to reach the row's ReportViewModel. IsRefreshing
 * notifications drive the spinner and lock the list during a refresh, and OnDestroy disposes the
 * views and adapter.
 */
using System;
using System.ComponentModel;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using GalaSoft.MvvmLight.Helpers;
using Java.Lang;
using JalvoFen.Droid.Utilities;
using JalvoFen.ViewModel;

namespace JalvoFen.Droid.Activities.ReportList
{
	public class BaseReportListFragment : BaseFragment
	{
		/// <summary>
		/// Reads the parent's view model on each access, so the fragment must be a child of
		/// ReportListFragment; otherwise the as-cast yields null and the access throws.
		/// </summary>
		protected ReportListViewModel ViewModel
		{
			get { return (ParentFragment as ReportListFragment).ViewModel; }
		}

		protected ListView ReportListView { get; set; }

		protected View FragmentView { get; set; }

		protected SwipeRefreshLayout SwipeRefreshLayout { get; set; }

		protected BaseAdapter ReportListAdapter { get; set; }

		public override void OnResume()
		{
			base.OnResume();

			// Handlers are attached here and removed in OnPause, so each is registered once per
			// resumed period; the refresh layout is looked up again from FragmentView on every
			// resume.
			SwipeRefreshLayout = FragmentView.FindViewById<SwipeRefreshLayout>(Resource.Id.pullToRefresh);
			SwipeRefreshLayout.SetColorSchemeResources(Resource.Color.rti_blue_button_standard);
			SwipeRefreshLayout.Refresh += RefreshAsync;
			ReportListView.ItemClick += ReportListViewItemClick;
			ReportListView.LongClick += ConvertView_LongClick;
			ViewModel.PropertyChanged += ViewModel_PropertyChanged;
		}

		public override void OnPause()
		{
			SwipeRefreshLayout.Refresh -= RefreshAsync;
			ReportListView.ItemClick -= ReportListViewItemClick;
			ReportListView.LongClick -= ConvertView_LongClick;
			ViewModel.PropertyChanged -= ViewModel_PropertyChanged;

			base.OnPause();
		}

		public override void OnDestroy()
		{
			if (ReportListAdapter != null)
			{
				ReportListAdapter.Dispose();
				ReportListAdapter = null;
			}

			if (ViewModel != null)
			{
				ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
			}

			if (ReportListView != null)
			{
				ReportListView.ItemClick -= ReportListViewItemClick;
				ReportListView.Adapter = null;
				ReportListView.Dispose();
				ReportListView = null;
			}

			if (SwipeRefreshLayout != null)
			{
				SwipeRefreshLayout.Refresh -= RefreshAsync;
				SwipeRefreshLayout.Dispose();
				SwipeRefreshLayout = null;
			}

			if (FragmentView != null)
			{
				FragmentView.Dispose();
				FragmentView = null;
			}

			base.OnDestroy();
		}

		protected View CreateReportListCell(int position, ReportViewModel reportViewModel, View convertView)
		{
			// A row without a holder Tag is inflated fresh and gets its handlers wired once here,
			// so a recycled row keeps a single subscription per handler.
			if (convertView == null || convertView.Tag == null)
			{
				convertView = Activity.LayoutInflater.Inflate(Resource.Layout.ListItemReport, null);

				var idImageButton = convertView.FindViewById< ImageButton>(Resource.Id.idImageButton);
				var title1TextView = convertView.FindViewById< TextView>(Resource.Id.title1);
				var title2TextView = convertView.FindViewById< TextView>(Resource.Id.title2);
				var favoriteImageButton = convertView.FindViewById< ImageButton>(Resource.Id.favoriteImageButton);
				favoriteImageButton.Click += FavoriteImageButtonClicked;
				convertView.Click += ReportListViewItemClick;
				convertView.LongClick += ConvertView_LongClick;

				convertView.Tag = new ReportListItemViewHolder
				{
					Title1TextView = title1TextView, Title2TextView = title2TextView, favoriteImageButton = favoriteImageButton, IdentityImageButton= idImageButton
				};
			}

			var holder = convertView.Tag as ReportListItemViewHolder;

			holder.Title1TextView.Text = reportViewModel.Name1;
			holder.ReportViewModel = reportViewModel;

			// The centering rule is added on every bind because a recycled row may come from an
			// unsupported report, where the rule was removed.
			var reportListViewParam = (RelativeLayout.LayoutParams)holder.Title1TextView.LayoutParameters;
			reportListViewParam.AddRule(LayoutRules.CenterVertical);

			if (reportViewModel.IsSupported)
			{
				convertView.SetBackgroundColor(Color.Transparent);
				holder.Title2TextView.Text = reportViewModel.Name2;
			}
			else
			{
				// Unsupported reports get a translucent gray background, lose the title's vertical
				// centering, and show a localized message in place of the second name.
				convertView.SetBackgroundColor(new Color(220, 220, 220, 75));
				reportListViewParam.RemoveRule(LayoutRules.CenterVertical);
				holder.Title2TextView.Text = LocalizationService.Localize("MessageUnsupportedChartType");
			}

			return convertView;
		}

		private async void ConvertView_LongClick(object sender, View.LongClickEventArgs e)
		{
			// Only views that carry a ReportListItemViewHolder in their Tag start a deletion;
			// other senders are ignored.
			if ((sender as View).Tag is ReportListItemViewHolder holder)
			{
				Activity.HideKeyboard();
				await ViewModel.OnReportDelete(holder.ReportViewModel);
			}
		}

		protected virtual void UpdateReportListAdapter()
		{
			ReportListAdapter.NotifyDataSetChanged();
		}

		private async void FavoriteImageButtonClicked(object sender, EventArgs e)
		{
			// The button's direct parent is taken to be the row that holds the view holder; the
			// favorites are reloaded after the toggle, and then the rows are redrawn.
			var holder = ((sender as ImageButton).Parent as View).Tag as ReportListItemViewHolder;
			await ViewModel.ToggleFavorite(holder.ReportViewModel);

			await ViewModel.UpdateFavorites();

			ReportListAdapter.NotifyDataSetChanged();
		}

		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "IsRefreshing")
			{
				if (ViewModel.IsRefreshing)
				{
					SetRefresherState(true);
					ReportListView.Enabled = false;
				}
				else
				{
					// When refreshing ends, the list is re-enabled and redrawn.
					SetRefresherState(false);
					ReportListView.Enabled = true;
					UpdateReportListAdapter();
				}

			}
			else if (e.PropertyName == "CurrentFilter")
			{
				UpdateReportListAdapter();
			}
		}

		private void SetRefresherState(bool showRefresh)
		{
			if (SwipeRefreshLayout != null)
			{
				// Post defers the change to the view's message queue; the second null check covers
				// OnDestroy clearing the layout before the runnable runs.
				SwipeRefreshLayout.Post(new Runnable(() =>
				{
					if (SwipeRefreshLayout != null)
					{
						SwipeRefreshLayout.Refreshing = showRefresh;
					}
				}));
			}
		}

		private async void ReportListViewItemClick(object sender, EventArgs e)
		{
			var holder = (sender as View).Tag as ReportListItemViewHolder;
			if (holder != null)
			{
				Activity.HideKeyboard();
				await ViewModel.OnReportSelected(holder.ReportViewModel);
			}
		}

		private async void RefreshAsync(object sender, EventArgs e)
		{
			AnalyticsService.TrackEvent("PullToRefreshReportList");
			await ViewModel.Refresh();
			// The spinner is cleared once Refresh completes, whether or not an IsRefreshing
			// notification arrives.
			SetRefresherState(false);
		}
	}
}
