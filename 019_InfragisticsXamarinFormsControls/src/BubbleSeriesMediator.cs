/*
 * Forwards bubble series settings from the Xamarin.Forms element to the native bubble series. The
 * fill, label and radius member paths are copied as strings. FillScale and RadiusScale are
 * replaced by their native counterparts through WidgetUtilities before assignment. Native-side
 * changes and all other names go to the scatter base.
 */
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;


namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class BubbleSeriesMediator<TElement, TNative> : ScatterBaseMediator<TElement,TNative> where TElement : BubbleSeries where TNative : Infragistics.Controls.Charts.BubbleSeries
	{
		internal BubbleSeriesMediator(TNative native) : base(native)
		{
		}
		
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// Names not listed here fall through to the base call after the switch.
			switch(propertyName)
			{
				case "FillMemberPath":
				{
					NativeElement.FillMemberPath = XamarinFormElement.FillMemberPath;
					break;
				}
				case "FillScale":
				{
					// The native series takes a native BrushScale, so the Forms scale is mapped to
					// its native object; the cast throws if the mapping yields another type.
					NativeElement.FillScale = (Infragistics.Controls.Charts.BrushScale)WidgetUtilities.FromXfToNativeObject(XamarinFormElement.FillScale);
					break;
				}
				case "LabelMemberPath":
				{
					NativeElement.LabelMemberPath = XamarinFormElement.LabelMemberPath;
					break;
				}
				case "RadiusMemberPath":
				{
					NativeElement.RadiusMemberPath = XamarinFormElement.RadiusMemberPath;
					break;
				}
				case "RadiusScale":
				{
					// RadiusScale is converted the same way, here to a native SizeScale.
					NativeElement.RadiusScale = (Infragistics.Controls.Charts.SizeScale)WidgetUtilities.FromXfToNativeObject(XamarinFormElement.RadiusScale);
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
