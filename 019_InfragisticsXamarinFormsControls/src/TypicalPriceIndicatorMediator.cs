/*
 * Connects a Xamarin.Forms typical price indicator to its native indicator. It adds no property
 * mapping of its own: element swaps, element changes and native changes all pass straight to the
 * strategy-based indicator mediator.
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
	internal class TypicalPriceIndicatorMediator<TElement, TNative> : StrategyBasedIndicatorMediator<TElement, TNative>
	where TElement : TypicalPriceIndicator
	where TNative : Infragistics.Controls.Charts.TypicalPriceIndicator
	{
		#region Members
			#endregion Members
		#region Constructor
			internal TypicalPriceIndicatorMediator(TNative native) : base(native)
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
					// The base is reached only through this default branch. A case added above
					// must call the base itself if the base should still see that property name.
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
