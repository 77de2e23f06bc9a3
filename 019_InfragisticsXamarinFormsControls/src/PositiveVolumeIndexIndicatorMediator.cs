/*
 * Pairs the cross-platform positive volume index indicator with its native counterpart. No
 * settings are added at this level: construction, element swaps and property changes in both
 * directions all go straight to the strategy-based indicator mediator.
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
	internal class PositiveVolumeIndexIndicatorMediator<TElement, TNative> : Infragistics.XamarinForms.Controls.Charts.StrategyBasedIndicatorMediator<TElement, TNative>
		where TElement : Infragistics.XamarinForms.Controls.Charts.PositiveVolumeIndexIndicator
		where TNative : Infragistics.Controls.Charts.PositiveVolumeIndexIndicator
	{
		/// <summary>
		/// The native indicator is supplied by the caller and only passed on.
		/// </summary>
		internal PositiveVolumeIndexIndicatorMediator( TNative native) : base( native )
		{
		}
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}
		internal override void OnElementPropertyChanged(string propertyName)
		{
			// No names are intercepted, so the base receives each one unchanged.
			base.OnElementPropertyChanged( propertyName );
		}
		internal override void OnNativePropertyChanged( string propertyName )
		{
			base.OnNativePropertyChanged( propertyName );
		}
	}
}
