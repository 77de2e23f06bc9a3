/*
 * Pairs a Xamarin.Forms StackedSplineAreaSeries with the native StackedSplineAreaSeries. Each
 * override simply calls the HorizontalStackedSeriesBaseMediator version, so all syncing is
 * inherited; a subclass overriding these hooks must keep calling base to keep that syncing.
 */
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class StackedSplineAreaSeriesMediator<TElement, TNative>  : HorizontalStackedSeriesBaseMediator<TElement, TNative>

		where TElement : StackedSplineAreaSeries

		where TNative : Infragistics.Controls.Charts.StackedSplineAreaSeries

	{
		internal StackedSplineAreaSeriesMediator(TNative native) : base(native)
		{
		}
				protected override void OnElementChanged(TElement oldElement, TElement newElement)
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
