/*
 * Non-generic mediator for the point series. It binds the concrete cross-platform and native point
 * series types to the horizontal anchored category series mediator. It maps no properties itself;
 * each hook just calls the base.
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
	/// <summary>
	/// The type arguments are fixed to the point series types here, so further narrowing through
	/// generics is not possible.
	/// </summary>
	internal class PointSeriesMediator : Infragistics.XamarinForms.Controls.Charts.HorizontalAnchoredCategorySeriesMediator<Infragistics.XamarinForms.Controls.Charts.PointSeries, Infragistics.Controls.Charts.PointSeries>
	{
		internal PointSeriesMediator( Infragistics.Controls.Charts.PointSeries native) : base( native )
		{
		}
		protected override void OnElementChanged(PointSeries oldElement, PointSeries newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}
		internal override void OnElementPropertyChanged(string propertyName)
		{
			// No names are intercepted at this level.
			base.OnElementPropertyChanged( propertyName );
		}
		internal override void OnNativePropertyChanged( string propertyName )
		{
			base.OnNativePropertyChanged( propertyName );
		}
	}
}
