/*
 * Binds a Xamarin.Forms StackedSplineSeries to its native StackedSplineSeries. It adds no property
 * handling of its own: the constructor and the three overrides pass straight through to
 * HorizontalStackedSeriesBaseMediator, which does all element-to-native and native-to-element
 * copying.
 */
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class StackedSplineSeriesMediator<TElement, TNative>  : HorizontalStackedSeriesBaseMediator<TElement, TNative>

		where TElement : StackedSplineSeries

		where TNative : Infragistics.Controls.Charts.StackedSplineSeries

	{
		internal StackedSplineSeriesMediator(TNative native) : base(native)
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
