/*
 * Mediator for a percent-change Y axis that reuses the numeric Y axis mediator as is. No property
 * is mapped here, and scroll requests, element swaps and change notifications are all handled by
 * the base.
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
	internal class PercentChangeYAxisMediator<TElement, TNative> : Infragistics.XamarinForms.Controls.Charts.NumericYAxisMediator<TElement, TNative>
		where TElement : Infragistics.XamarinForms.Controls.Charts.PercentChangeYAxis
		where TNative : Infragistics.Controls.Charts.PercentChangeYAxis
	{
		internal PercentChangeYAxisMediator( TNative native) : base( native )
		{
		}
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}
		/// <summary>
		/// Each name is passed to the numeric Y axis mediator unchanged.
		/// </summary>
		internal override void OnElementPropertyChanged(string propertyName)
		{
			base.OnElementPropertyChanged( propertyName );
		}
		/// <summary>
		/// Native changes likewise go straight to the base.
		/// </summary>
		internal override void OnNativePropertyChanged( string propertyName )
		{
			base.OnNativePropertyChanged( propertyName );
		}
	}
}
