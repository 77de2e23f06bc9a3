/*
 * Binds the concrete polar line series to the polar line series base mediator and adds one
 * element-to-native mapping, for how unknown values are plotted.
 */
using Infragistics.XamarinForms.Controls;
using Infragistics.Core;
using System.Linq.Expressions;
using Infragistics;
using Infragistics.Analytics;
using Infragistics.Extensibility;
using Infragistics.Collections;
using External = Infragistics;
using Infragistics.Portable.Licensing;
using Xamarin.Forms;
using Infragistics.XamarinForms.DataSources;
namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class PolarLineSeriesMediator : Infragistics.XamarinForms.Controls.Charts.PolarLineSeriesBaseMediator<Infragistics.XamarinForms.Controls.Charts.PolarLineSeries, Infragistics.Controls.Charts.PolarLineSeries>
	{
		internal PolarLineSeriesMediator( Infragistics.Controls.Charts.PolarLineSeries native) : base( native )
		{
		}
		protected override void OnElementChanged(PolarLineSeries oldElement, PolarLineSeries newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}
		internal override void OnElementPropertyChanged(string propertyName)
		{
			switch ( propertyName )
			{
				case "UnknownValuePlotting":
					// The enum is converted by a plain cast, which maps by underlying number and
					// not by member name. Both UnknownValuePlotting enums must therefore keep
					// matching values.
					this.NativeElement.UnknownValuePlotting = (global::Infragistics.Controls.UnknownValuePlotting)this.XamarinFormElement.UnknownValuePlotting;
				break;
			}
			// Other names go to the polar line and polar base mediators.
			base.OnElementPropertyChanged( propertyName );
		}
		internal override void OnNativePropertyChanged( string propertyName )
		{
			base.OnNativePropertyChanged( propertyName );
		}
	}
}
