/*
 * Links a Xamarin.Forms StochRSIIndicator with the native StochRSIIndicator. Beyond
 * StrategyBasedIndicatorMediator, it copies just the Period property from element to native, and
 * native changes go to the base untouched.
 */
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class StochRSIIndicatorMediator<TElement, TNative>  : StrategyBasedIndicatorMediator<TElement, TNative>

		where TElement : StochRSIIndicator

		where TNative : Infragistics.Controls.Charts.StochRSIIndicator

	{
		internal StochRSIIndicatorMediator(TNative native) : base(native)
		{
		}
	



		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);

		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// The native Period is updated first and the base handler runs afterwards, so the base
			// works against a native indicator that already carries the new period.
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
