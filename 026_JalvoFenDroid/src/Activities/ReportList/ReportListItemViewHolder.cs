using Android.App;
using Android.Widget;
using JalvoFen.ViewModel;

namespace JalvoFen.Droid.Activities.ReportList
{
	/// <summary>
	/// The views of a content row and the content it shows; it derives from Java.Lang.Object so it
	/// can be stored in the row's Tag.
	/// </summary>
	public class ReportListItemViewHolder : Java.Lang.Object
	{
		private ReportViewModel reportViewModel;

		public TextView Title1TextView { get; set; }

		public TextView Title2TextView { get; set; }

		public ImageButton favoriteImageButton { get; set; }

		public ImageButton IdentityImageButton { get; set; }

		/// <summary>
		/// Assigning the content also colours the star, so the buttons must be set first.
		/// </summary>
		public ReportViewModel ReportViewModel
		{
			get { return reportViewModel; }
			set
			{
				reportViewModel = value;
				favoriteImageButton.SetColorFilter(Application.Context.Resources.GetColor(reportViewModel.IsFavorite ? Resource.Color.primaryBlue : Resource.Color.rti_gray_17));
				favoriteImageButton.ContentDescription = reportViewModel.IsFavorite ? "favorite" : "not favorite";
				IdentityImageButton.SetImageResource(Resource.Drawable.ribbonIcon);
			}
		}
	}
}
