/*
 * Binds the concrete polar area series to the polar line series base mediator and adds one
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
	internal class PolarAreaSeriesMediator : Infragistics.XamarinForms.Controls.Charts.PolarLineSeriesBaseMediator<Infragistics.XamarinForms.Controls.Charts.PolarAreaSeries, Infragistics.Controls.Charts.PolarAreaSeries>
	{
		internal PolarAreaSeriesMediator( Infragistics.Controls.Charts.PolarAreaSeries native) : base( native )
		{
		}
		protected override void OnElementChanged(PolarAreaSeries oldElement, PolarAreaSeries newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}
		internal override void OnElementPropertyChanged(string propertyName)
		{
			switch ( propertyName )
			{
				case "UnknownValuePlotting":
					// The enum is converted by a plain cast, which maps by underlying number and
					// not by member name. The cross-platform and native UnknownValuePlotting enums
					// must therefore keep matching values.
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
