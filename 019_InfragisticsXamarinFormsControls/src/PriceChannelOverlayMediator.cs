/*
 * Links the cross-platform price channel overlay to its native overlay through the financial
 * overlay mediator. It adds one element-to-native mapping, for the period; native changes are
 * passed to the base untouched.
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
	internal class PriceChannelOverlayMediator<TElement, TNative> : Infragistics.XamarinForms.Controls.Charts.FinancialOverlayMediator<TElement, TNative>
		where TElement : Infragistics.XamarinForms.Controls.Charts.PriceChannelOverlay
		where TNative : Infragistics.Controls.Charts.PriceChannelOverlay
	{
		internal PriceChannelOverlayMediator( TNative native) : base( native )
		{
		}
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}
		internal override void OnElementPropertyChanged(string propertyName)
		{
			switch ( propertyName )
			{
				case "Period":
					// The period is copied as is, with no range check at this level, so whatever
					// value the element holds reaches the native overlay.
					this.NativeElement.Period = this.XamarinFormElement.Period;
				break;
			}
			// Runs after the copy, so the base sees the native period already updated.
			base.OnElementPropertyChanged( propertyName );
		}
		internal override void OnNativePropertyChanged( string propertyName )
		{
			base.OnNativePropertyChanged( propertyName );
		}
	}
}
