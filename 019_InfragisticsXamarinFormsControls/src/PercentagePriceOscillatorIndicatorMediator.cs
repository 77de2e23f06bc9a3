/*
 * Links the cross-platform percentage price oscillator to its native indicator. Beyond the
 * strategy-based indicator mediator it copies only the two period lengths from element to native;
 * native changes are passed to the base untouched.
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
	internal class PercentagePriceOscillatorIndicatorMediator<TElement, TNative> : Infragistics.XamarinForms.Controls.Charts.StrategyBasedIndicatorMediator<TElement, TNative>
		where TElement : Infragistics.XamarinForms.Controls.Charts.PercentagePriceOscillatorIndicator
		where TNative : Infragistics.Controls.Charts.PercentagePriceOscillatorIndicator
	{
		internal PercentagePriceOscillatorIndicatorMediator( TNative native) : base( native )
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
				case "LongPeriod":
					// LongPeriod and ShortPeriod arrive as separate names, so changing both
					// reaches the native indicator as two updates. In between, one period is new
					// and the other still old.
					this.NativeElement.LongPeriod = this.XamarinFormElement.LongPeriod;
				break;
				case "ShortPeriod":
					this.NativeElement.ShortPeriod = this.XamarinFormElement.ShortPeriod;
				break;
			}
			// Runs after the copy, so the base sees the native periods already updated.
			base.OnElementPropertyChanged( propertyName );
		}
		internal override void OnNativePropertyChanged( string propertyName )
		{
			base.OnNativePropertyChanged( propertyName );
		}
	}
}
