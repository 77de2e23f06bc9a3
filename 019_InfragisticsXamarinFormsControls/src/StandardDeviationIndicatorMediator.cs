/*
 * Connects a Xamarin.Forms StandardDeviationIndicator to the native indicator. On top of what
 * StrategyBasedIndicatorMediator does, it adds one element-to-native copy, Period, while
 * native-side changes pass straight to the base.
 */
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class StandardDeviationIndicatorMediator<TElement, TNative>  : StrategyBasedIndicatorMediator<TElement, TNative>

		where TElement : StandardDeviationIndicator

		where TNative : Infragistics.Controls.Charts.StandardDeviationIndicator

	{
		internal StandardDeviationIndicatorMediator(TNative native) : base(native)
		{
		}
	



		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);

		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// Period is written to the native indicator before the base handler runs, so
			// base-class logic already sees the updated native value.
			if (propertyName == "Period")
			{
				NativeElement.Period = XamarinFormElement.Period;
			}
			base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}

	}
} // namespace Infragistics.XamarinForms.Controls.Charts
