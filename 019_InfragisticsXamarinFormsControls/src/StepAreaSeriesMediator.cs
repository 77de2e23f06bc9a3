/*
 * Pairs a Xamarin.Forms StepAreaSeries with the native StepAreaSeries. Unlike the generic
 * mediators next to it, the element and native types are fixed in its base-class arguments. Each
 * override only delegates to HorizontalAnchoredCategorySeriesMediator, which does all of the
 * syncing.
 */
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class StepAreaSeriesMediator  : HorizontalAnchoredCategorySeriesMediator<StepAreaSeries, Infragistics.Controls.Charts.StepAreaSeries>
	{
		internal StepAreaSeriesMediator(Infragistics.Controls.Charts.StepAreaSeries native) : base(native)
		{
		}
				protected override void OnElementChanged(StepAreaSeries oldElement, StepAreaSeries newElement)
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
