/*
 * Pairs a Xamarin.Forms ultimate oscillator indicator with its native counterpart without mapping
 * any property itself. Binding changes, element property changes and native property changes are
 * all forwarded unchanged to the strategy-based indicator mediator.
 */
using Android.Runtime;
using AndroidApp = Android.App;
using AndroidText = Android.Text;
using AndroidContent = Android.Content;
using AndroidGraphics = Android.Graphics;
using AndroidWidget = Android.Widget;
using AndroidXml = Android.Util;
using AndroidOS = Android.OS;
using AndroidViews = Android.Views;
using AndroidAnimation = Android.Animation;
using AndroidCompat = System.Linq;
using AndroidPathEffect = Android.Graphics.PathEffect;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;
namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class UltimateOscillatorIndicatorMediator<TElement, TNative> : StrategyBasedIndicatorMediator<TElement, TNative>
	where TElement : UltimateOscillatorIndicator
	where TNative : Infragistics.Controls.Charts.UltimateOscillatorIndicator
	{
		#region Members
			#endregion Members
		#region Constructor
			internal UltimateOscillatorIndicatorMediator(TNative native) : base(native)
			{
			}
		#endregion Constructor
		#region Methods
			protected override void OnElementChanged(TElement oldElement, TElement newElement)
			{
				base.OnElementChanged(oldElement, newElement);
			}
			
			internal override void OnElementPropertyChanged(string propertyName)
			{
				switch(propertyName)
				{
					// Unlike mediators that call the base after their switch, this one calls the
					// base only in the default branch. A case added above must forward to the base
					// itself, or the base never sees that name.
					default:
						base.OnElementPropertyChanged(propertyName);
						break;
				}
			}
			
			internal override void OnNativePropertyChanged(string propertyName)
			{
				base.OnNativePropertyChanged(propertyName);
			}
			#endregion Methods
	}

}
