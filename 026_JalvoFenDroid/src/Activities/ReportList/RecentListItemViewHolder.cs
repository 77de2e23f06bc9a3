/*
 * Holds the widgets of one recent-list row; when a Recent is assigned, it colors the row's
 * favorite button and picks its type icon.
 */
using System;
using Android.App;
using Android.Widget;
using Java.Lang;
using JalvoFen.Model;

namespace JalvoFen.Droid.Activities.ReportList
{
	public class RecentListItemViewHolder : Java.Lang.Object
	{
		public TextView Title1TextView { get; set; }

		public TextView Title2TextView { get; set; }

		public ImageButton favoriteImageButton { get; set; }

		public ImageButton IdentityImageButton { get; set; }

		public TextView Id { get; set; }

		private Recent allRecents;

		public Recent AllRecents
		{
			get { return allRecents; }
			// The setter restyles the row at once, so the button properties must be set before
			// AllRecents is assigned.
			set
			{
				allRecents = value;
				SetIsFavoriteColor(allRecents);SetIdentityImageButon(allRecents);
			}
		}

		void SetIsFavoriteColor(Recent recentItem)
		{
			if (recentItem.IsFavorite)
			{
				favoriteImageButton.SetColorFilter(Application.Context.Resources.GetColor(Resource.Color.primaryBlue));												
			}
			else
			{
				favoriteImageButton.SetColorFilter(Application.Context.Resources.GetColor(Resource.Color.rti_gray_17));
			}
		}
		void SetIdentityImageButon(Recent recentItem)
		{
			// Asset reports get the asset icon, both perspective types get the analysis icon, and
			// every other type gets the ribbon icon.
			if (recentItem.Type == FavoriteType.AssetReport)
			{
				IdentityImageButton.SetImageResource(Resource.Drawable.assetIcon);


			}
			else if (recentItem.Type == FavoriteType.PerspectiveReport || recentItem.Type == FavoriteType.PerspectiveConfigurationReport)
			{
				IdentityImageButton.SetImageResource(Resource.Drawable.analysisIcon);
			}
			else
			{
				IdentityImageButton.SetImageResource(Resource.Drawable.ribbonIcon);
			}
		}

	}
}
