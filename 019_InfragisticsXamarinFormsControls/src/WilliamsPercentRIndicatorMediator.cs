/*
 * Keeps the native WilliamsPercentRIndicator's Period in step with the Xamarin.Forms indicator.
 * Every other property, binding change and native notification is left to the strategy-based
 * indicator mediator.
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
	internal class WilliamsPercentRIndicatorMediator<TElement, TNative> : StrategyBasedIndicatorMediator<TElement, TNative>
	where TElement : WilliamsPercentRIndicator
	where TNative : Infragistics.Controls.Charts.WilliamsPercentRIndicator
	{
		#region Members
			#endregion Members
		#region Constructor
			internal WilliamsPercentRIndicatorMediator(TNative native) : base(native)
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
					case "Period":
						// Period is copied directly, without conversion, before the base call
						// below.
						this.NativeElement.Period = this.XamarinFormElement.Period;
						break;
				}
				// Runs for every name, so the base still handles Period after it has been copied.
				base.OnElementPropertyChanged(propertyName);
			}
			
			internal override void OnNativePropertyChanged(string propertyName)
			{
				base.OnNativePropertyChanged(propertyName);
			}
			#endregion Methods
	}

}
