/*
 * Binds the concrete polar spline area series to the polar line series base mediator and adds a
 * single element-to-native mapping, for the spline stiffness.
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
	internal class PolarSplineAreaSeriesMediator : Infragistics.XamarinForms.Controls.Charts.PolarLineSeriesBaseMediator<Infragistics.XamarinForms.Controls.Charts.PolarSplineAreaSeries, Infragistics.Controls.Charts.PolarSplineAreaSeries>
	{
		internal PolarSplineAreaSeriesMediator( Infragistics.Controls.Charts.PolarSplineAreaSeries native) : base( native )
		{
		}
		protected override void OnElementChanged(PolarSplineAreaSeries oldElement, PolarSplineAreaSeries newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}
		internal override void OnElementPropertyChanged(string propertyName)
		{
			switch ( propertyName )
			{
				case "Stiffness":
					// Stiffness is copied as is, with no range check at this level, so whatever
					// value the element holds reaches the native series.
					this.NativeElement.Stiffness = this.XamarinFormElement.Stiffness;
				break;
			}
			// Other names go on to the polar line and polar base mediators.
			base.OnElementPropertyChanged( propertyName );
		}
		internal override void OnNativePropertyChanged( string propertyName )
		{
			base.OnNativePropertyChanged( propertyName );
		}
	}
}
