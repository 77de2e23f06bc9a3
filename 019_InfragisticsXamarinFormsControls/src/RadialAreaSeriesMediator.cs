/*
 * Binds the concrete radial area series to the anchored radial series mediator and adds one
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
	internal class RadialAreaSeriesMediator : Infragistics.XamarinForms.Controls.Charts.AnchoredRadialSeriesMediator<Infragistics.XamarinForms.Controls.Charts.RadialAreaSeries, Infragistics.Controls.Charts.RadialAreaSeries>
	{
		internal RadialAreaSeriesMediator( Infragistics.Controls.Charts.RadialAreaSeries native) : base( native )
		{
		}
		protected override void OnElementChanged(RadialAreaSeries oldElement, RadialAreaSeries newElement)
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
			// Other names go on to the anchored radial series mediator.
			base.OnElementPropertyChanged( propertyName );
		}
		internal override void OnNativePropertyChanged( string propertyName )
		{
			base.OnNativePropertyChanged( propertyName );
		}
	}
}
