/*
 * Binds a Xamarin.Forms StepLineSeries to the native StepLineSeries, with both types fixed in the
 * base-class arguments. No property is handled here: every override forwards to
 * HorizontalAnchoredCategorySeriesMediator, so the inherited handling is the whole behaviour.
 */
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class StepLineSeriesMediator  : HorizontalAnchoredCategorySeriesMediator<StepLineSeries, Infragistics.Controls.Charts.StepLineSeries>
	{
		internal StepLineSeriesMediator(Infragistics.Controls.Charts.StepLineSeries native) : base(native)
		{
		}
				protected override void OnElementChanged(StepLineSeries oldElement, StepLineSeries newElement)
		{
			base.OnElementChanged(oldElement, newElement);

		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}

	}
} // namespace Infragistics.XamarinForms.Controls.Charts
