/*
 * Mediator for a horizontal numeric axis. On top of the straight numeric axis mediator it adds
 * only a request to scroll a value range into view. Every property change, in either direction, is
 * passed unchanged to the base.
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
	internal class NumericXAxisMediator<TElement, TNative> : Infragistics.XamarinForms.Controls.Charts.StraightNumericAxisBaseMediator<TElement, TNative>, INumericXAxisImplementation
		where TElement : Infragistics.XamarinForms.Controls.Charts.NumericXAxis
		where TNative : Infragistics.Controls.Charts.NumericXAxis
	{
		internal NumericXAxisMediator( TNative native) : base( native )
		{
		}
		/// <summary>
		/// Both bounds go to the native axis exactly as given; no unit conversion is applied.
		/// </summary>
		void INumericXAxisImplementation.ScrollRangeIntoView( double minimum, double maximum )
		{
			 this.NativeElement.ScrollRangeIntoView( minimum, maximum );
		}
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}
		/// <summary>
		/// No names are intercepted here, so each one goes straight to the base mediator.
		/// </summary>
		internal override void OnElementPropertyChanged(string propertyName)
		{
			base.OnElementPropertyChanged( propertyName );
		}
		internal override void OnNativePropertyChanged( string propertyName )
		{
			base.OnNativePropertyChanged( propertyName );
		}
	}
}
