/*
 * Forwards a bar series' corner radii from the Xamarin.Forms element to the native bar series when
 * RadiusX or RadiusY changes. Every other name and all native-side changes go to the vertical
 * anchored category series base.
 */
using Infragistics.Collections;




using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class BarSeriesMediator : VerticalAnchoredCategorySeriesMediator<BarSeries,Infragistics.Controls.Charts.BarSeries>
	{
		internal BarSeriesMediator(Infragistics.Controls.Charts.BarSeries native) : base(native)
		{
		}
		
		protected override void OnElementChanged(BarSeries oldElement, BarSeries newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// The radii are copied as they are, with no conversion. The base call after the switch
			// runs for these two names as well.
			switch(propertyName)
			{
				case "RadiusX":
				{
					NativeElement.RadiusX = XamarinFormElement.RadiusX;
					break;
				}
				case "RadiusY":
				{
					NativeElement.RadiusY = XamarinFormElement.RadiusY;
					break;
				}
			}

			base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}
	}
}
