using System;
using System.Linq;
using Android.Views;
using Android.Widget;
using JalvoFen.Droid.Utilities;
using JalvoFen.Model;
using JalvoFen.ViewModel;

namespace JalvoFen.Droid.Activities.ReportList
{
	/// <summary>
	/// Base of the recents tab: rows of the most recently opened content; a tap opens it again and
	/// the star adds or removes the favourite. It must be hosted in a ReportListFragment.
	/// </summary>
	public class BaseRecentListFragment : BaseFragment
	{
		protected ReportListViewModel ViewModel
		{
			get { return (ParentFragment as ReportListFragment).ViewModel; }
		}

		protected ListView RecentListView { get; set; }

		protected BaseAdapter RecentListAdapter { get; set; }

		protected View CreateRecentListCell(int position, Recent recent, View convertView)
		{
			if (convertView == null || convertView.Tag == null)
			{
				convertView = Activity.LayoutInflater.Inflate(Resource.Layout.ListItemReport, null);
				var favoriteImageButton = convertView.FindViewById<ImageButton>(Resource.Id.favoriteImageButton);
				favoriteImageButton.Click += FavoriteImageButtonClicked;
				convertView.Click += RecentItemClicked;
				convertView.Tag = new RecentListItemViewHolder
				{
					Title1TextView = convertView.FindViewById<TextView>(Resource.Id.title1),
					Title2TextView = convertView.FindViewById<TextView>(Resource.Id.title2),
					favoriteImageButton = favoriteImageButton,
					IdentityImageButton = convertView.FindViewById<ImageButton>(Resource.Id.idImageButton)
				};
			}

			var holder = convertView.Tag as RecentListItemViewHolder;
			holder.Title1TextView.Text = recent.Name;
			holder.Title2TextView.Text = recent.Description;
			holder.AllRecents = recent;
			return convertView;
		}

		/// <summary>
		/// The content of a recent entry, when the content list still holds it.
		/// </summary>
		private ReportViewModel ContentOf(Recent recent)
		{
			return ViewModel.Reports.FirstOrDefault(r => r.ReportInfoModel.ReportId == recent.Id);
		}

		private async void RecentItemClicked(object sender, EventArgs e)
		{
			if ((sender as View).Tag is RecentListItemViewHolder holder && ContentOf(holder.AllRecents) is ReportViewModel content)
			{
				Activity.HideKeyboard();
				await ViewModel.OnReportSelected(content);
			}
		}

		private async void FavoriteImageButtonClicked(object sender, EventArgs e)
		{
			var holder = ((sender as ImageButton).Parent as View).Tag as RecentListItemViewHolder;
			if (ContentOf(holder.AllRecents) is ReportViewModel content)
			{
				await ViewModel.ToggleFavorite(content);
				RecentListAdapter?.NotifyDataSetChanged();
			}
		}
	}
}
