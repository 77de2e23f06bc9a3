using System;
using System.ComponentModel;
using Android.Views;
using Android.Widget;
using JalvoFen.Droid.Utilities;
using JalvoFen.ViewModel;

namespace JalvoFen.Droid.Activities.ReportList
{
	/// <summary>
	/// Base of the favourites tab: a list of content rows (tap opens, the star removes the
	/// favourite) with a message panel while it is empty. It must be hosted in a
	/// ReportListFragment, whose view model the tabs share.
	/// </summary>
	public class BaseListFragment : BaseFragment
	{
		protected ReportListViewModel ViewModel
		{
			get { return (ParentFragment as ReportListFragment).ViewModel; }
		}

		protected ListView ContentListView { get; set; }

		protected BaseAdapter ContentListAdapter { get; set; }

		protected LinearLayout EmptyListView { get; set; }

		public override void OnResume()
		{
			base.OnResume();
			ViewModel.PropertyChanged += ViewModel_PropertyChanged;
			ToggleEmptyViewVisibility();
		}

		public override void OnPause()
		{
			ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
			base.OnPause();
		}

		protected View CreateFavoriteListCell(int position, ReportViewModel reportViewModel, View convertView)
		{
			if (convertView == null || convertView.Tag == null)
			{
				convertView = Activity.LayoutInflater.Inflate(Resource.Layout.ListItemReport, null);
				var favoriteImageButton = convertView.FindViewById<ImageButton>(Resource.Id.favoriteImageButton);
				favoriteImageButton.Click += FavoriteImageButtonClicked;
				convertView.Click += FavoriteItemClicked;
				convertView.Tag = new ReportListItemViewHolder
				{
					Title1TextView = convertView.FindViewById<TextView>(Resource.Id.title1),
					Title2TextView = convertView.FindViewById<TextView>(Resource.Id.title2),
					favoriteImageButton = favoriteImageButton,
					IdentityImageButton = convertView.FindViewById<ImageButton>(Resource.Id.idImageButton)
				};
			}

			var holder = convertView.Tag as ReportListItemViewHolder;
			holder.Title1TextView.Text = reportViewModel.Name1;
			holder.Title2TextView.Text = reportViewModel.Name2;
			holder.ReportViewModel = reportViewModel;
			return convertView;
		}

		private async void FavoriteItemClicked(object sender, EventArgs e)
		{
			if ((sender as View).Tag is ReportListItemViewHolder holder)
			{
				Activity.HideKeyboard();
				await ViewModel.OnReportSelected(holder.ReportViewModel);
			}
		}

		private async void FavoriteImageButtonClicked(object sender, EventArgs e)
		{
			var holder = ((sender as ImageButton).Parent as View).Tag as ReportListItemViewHolder;
			await ViewModel.ToggleFavorite(holder.ReportViewModel);
			ContentListAdapter?.NotifyDataSetChanged();
		}

		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(ViewModel.FilteredFavoriteList))
			{
				ToggleEmptyViewVisibility();
			}
		}

		private void ToggleEmptyViewVisibility()
		{
			EmptyListView.Visibility = ViewModel.FilteredFavoriteList.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
		}
	}
}
