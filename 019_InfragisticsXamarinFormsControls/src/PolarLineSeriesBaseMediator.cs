/*
 * Intermediate generic mediator for line-style polar series; the polar line, area, spline and
 * spline area mediators derive from it. It maps nothing itself, and each hook calls the polar base
 * mediator.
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
	internal class PolarLineSeriesBaseMediator<TElement, TNative> : Infragistics.XamarinForms.Controls.Charts.PolarBaseMediator<TElement, TNative>
		where TElement : Infragistics.XamarinForms.Controls.Charts.PolarLineSeriesBase
		where TNative : Infragistics.Controls.Charts.PolarLineSeriesBase
	{
		internal PolarLineSeriesBaseMediator( TNative native) : base( native )
		{
		}
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}
		internal override void OnElementPropertyChanged(string propertyName)
		{
			// Names are not inspected here. Settings such as UnknownValuePlotting and Stiffness
			// are copied by the concrete subclasses before they call down to this method.
			base.OnElementPropertyChanged( propertyName );
		}
		internal override void OnNativePropertyChanged( string propertyName )
		{
			base.OnNativePropertyChanged( propertyName );
		}
	}
}
