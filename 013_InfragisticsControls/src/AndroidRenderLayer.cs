/*
 * Pairs a rendering context with the bitmap it draws into. Dispose unlocks, recycles and releases
 * the bitmap, then nulls it. Any exception is swallowed, leaving the property set.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using Infragistics.Portable;

namespace Infragistics.Controls
{
	internal class AndroidRenderLayer
	{
		public RenderingContext Context { get; set; }
		public Android.Graphics.Bitmap Bitmap { get; set;}

		public virtual void Dispose()
		{
			if (this.Bitmap != null)
			{
				try
				{
					this.Bitmap.UnlockPixels();
					this.Bitmap.Recycle();
					this.Bitmap.Dispose();
					this.Bitmap = null;
				}
				catch
				{
				}
			}
		}
	}
}
