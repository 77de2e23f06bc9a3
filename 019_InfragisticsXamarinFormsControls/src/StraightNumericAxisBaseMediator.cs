/*
 * Syncs a Xamarin.Forms StraightNumericAxisBase with the native axis. It adds one
 * element-to-native copy, ScaleMode, to what NumericAxisBaseMediator handles, and leaves
 * native-side changes to the base.
 */
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class StraightNumericAxisBaseMediator<TElement, TNative>  : NumericAxisBaseMediator<TElement, TNative>

		where TElement : StraightNumericAxisBase

		where TNative : Infragistics.Controls.Charts.StraightNumericAxisBase

	{
		internal StraightNumericAxisBaseMediator(TNative native) : base(native)
		{
		}
				protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);

		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			
			// The cast converts between the two NumericScaleMode enums by underlying numeric
			// value, so both enums must keep the same member values, or a mode maps to the wrong
			// one.
			if (propertyName == "ScaleMode")
			{
				NativeElement.ScaleMode = (global::Infragistics.Controls.Charts.NumericScaleMode)XamarinFormElement.ScaleMode;
			}
			base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}

	}
} // namespace Infragistics.XamarinForms.Controls.Charts
