/*
 * Binds the concrete polar scatter series directly to the polar base mediator, skipping the
 * line-series level. It maps no properties of its own, so axes, member paths and trend line
 * settings all come from the base.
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
	internal class PolarScatterSeriesMediator : Infragistics.XamarinForms.Controls.Charts.PolarBaseMediator<Infragistics.XamarinForms.Controls.Charts.PolarScatterSeries, Infragistics.Controls.Charts.PolarScatterSeries>
	{
		internal PolarScatterSeriesMediator( Infragistics.Controls.Charts.PolarScatterSeries native) : base( native )
		{
		}
		protected override void OnElementChanged(PolarScatterSeries oldElement, PolarScatterSeries newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}
		internal override void OnElementPropertyChanged(string propertyName)
		{
			// No names are intercepted; each goes to the polar base mediator unchanged.
			base.OnElementPropertyChanged( propertyName );
		}
		internal override void OnNativePropertyChanged( string propertyName )
		{
			base.OnNativePropertyChanged( propertyName );
		}
	}
}
