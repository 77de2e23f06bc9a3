/*
 * Restyles the native Android search bar for Xamarin.Forms SearchBar elements. It clears the
 * platform search plate's background, applies the CustomSearchBarStyle drawable, and on first
 * attach walks a fixed path of child views to reach the text field and set its text to black.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using AndroidX.Core.Content;
using JalvoFen.Forms.CustomControls;
using Xamarin.Forms.Platform.Android;
using SearchBar = Xamarin.Forms.SearchBar;

namespace JalvoFen.Droid.CustomRenderer
{
	public class SearchBarControl : SearchBarRenderer
	{
		protected override void OnElementChanged(ElementChangedEventArgs<SearchBar> e)
		{
			base.OnElementChanged(e);

			if (Control != null)
			{
				// Looks up the platform search_plate view id by name at runtime.
				int searchPlateId = Resources.GetIdentifier("android:id/search_plate", null, null);

				var searchPlate = Control.FindViewById(searchPlateId);

				// Made transparent so the custom drawable set next is what shows behind the field.
				searchPlate.SetBackgroundColor(Color.Transparent);

				Control.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.CustomSearchBarStyle);
			}

			// Runs when no earlier element was attached, that is, on the renderer's first element.
			if (e.OldElement == null)
			{
				var searchPlate = Control;
				

				// Follows child indices 0, 2, 1 and 0 through the search view, relying on the
				// platform's layout to place the text field there.
				var p = (AutoCompleteTextView)((((searchPlate as Android.Views.ViewGroup).GetChildAt(0) as Android.Views.ViewGroup).GetChildAt(2) as Android.Views.ViewGroup).GetChildAt(1) as Android.Views.ViewGroup).GetChildAt(0);
				if (p != null)
				{
					p.SetTextColor(Xamarin.Forms.Color.Black.ToAndroid());
				}
			}
		}
	}
}
