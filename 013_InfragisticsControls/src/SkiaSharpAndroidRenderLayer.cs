/*
 * Adds to the render layer the SkiaSharp surface that wraps the bitmap's pixels. Dispose frees the
 * bitmap through the base first, then disposes the surface and clears Target.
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
	using SkiaSharp;

	internal class SkiaSharpAndroidRenderLayer : AndroidRenderLayer
	{
		#region Properties

		public SKSurface Target { get; set; }
		#endregion
		#region Methods

		public override void Dispose()
		{
			base.Dispose();

			if (this.Target != null)
			{
				this.Target.Dispose();
				this.Target = null;
			}
		}
		#endregion
	}
}
