/*
 * Connects a Xamarin.Forms StackedLineSeries element to a native StackedLineSeries. The
 * constructor and all three overrides only forward to HorizontalStackedSeriesBaseMediator, so
 * every property copy between element and native series for this type is done by the base class.
 */
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class StackedLineSeriesMediator<TElement, TNative>  : HorizontalStackedSeriesBaseMediator<TElement, TNative>

		where TElement : StackedLineSeries

		where TNative : Infragistics.Controls.Charts.StackedLineSeries

	{
		internal StackedLineSeriesMediator(TNative native) : base(native)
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
