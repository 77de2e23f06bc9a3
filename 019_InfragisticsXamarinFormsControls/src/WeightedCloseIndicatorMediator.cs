/*
 * Connects a Xamarin.Forms weighted close indicator to its native indicator through the item-wise
 * strategy-based indicator mediator. It adds no property mapping of its own: binding, element
 * changes and native changes all pass through to the base.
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
	internal class WeightedCloseIndicatorMediator<TElement, TNative> : ItemwiseStrategyBasedIndicatorMediator<TElement, TNative>
	where TElement : WeightedCloseIndicator
	where TNative : Infragistics.Controls.Charts.WeightedCloseIndicator
	{
		#region Members
			#endregion Members
		#region Constructor
			internal WeightedCloseIndicatorMediator(TNative native) : base(native)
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
					// The base is reached only through this default branch, so with no cases every
					// name is forwarded. A case added above must call the base itself to keep base
					// handling.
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
