/*
 * Mediates a Xamarin.Forms ScatterSeries and its native series without adding any mappings of its
 * own. Each override passes straight to the scatter base, so what gets synchronized is exactly
 * what ScatterBaseMediator and its ancestors provide.
 */
using Infragistics.Core;
using Infragistics.XamarinForms.Controls.Primitives;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// A renderer class that translates ScatterSeries element into it's native implementation
	/// </summary>
	internal class ScatterSeriesMediator :
		ScatterBaseMediator<Infragistics.XamarinForms.Controls.Charts.ScatterSeries, Infragistics.Controls.Charts.ScatterSeries>
	{
		internal ScatterSeriesMediator(Infragistics.Controls.Charts.ScatterSeries native)
			: base(native)
		{
		}

		protected override void OnElementChanged(ScatterSeries oldElement, ScatterSeries newElement)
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
}
