/*
 * Mediates a Xamarin.Forms ScatterLineSeries and its native series. It adds the
 * UnknownValuePlotting mapping on top of the shared scatter mappings, which the base applies
 * afterwards.
 */
using Infragistics.Core;
using Infragistics.XamarinForms.Controls.Primitives;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// A renderer class that translates ScatterLineSeries element into it's native implementation
	/// </summary>
	internal class ScatterLineSeriesMediator :
		ScatterBaseMediator<Infragistics.XamarinForms.Controls.Charts.ScatterLineSeries, Infragistics.Controls.Charts.ScatterLineSeries>

	{
		internal ScatterLineSeriesMediator(Infragistics.Controls.Charts.ScatterLineSeries native)
			: base(native)
		{
		}

		protected override void OnElementChanged(ScatterLineSeries oldElement, ScatterLineSeries newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// The enum is cast numerically, so both UnknownValuePlotting types must share
			// underlying values. Every name, matched or not, then goes on to the base.
			switch (propertyName)
			{
				case "UnknownValuePlotting":
					this.NativeElement.UnknownValuePlotting = (global::Infragistics.Controls.UnknownValuePlotting)this.XamarinFormElement.UnknownValuePlotting;
					break;
			}
			base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}
	}
}
