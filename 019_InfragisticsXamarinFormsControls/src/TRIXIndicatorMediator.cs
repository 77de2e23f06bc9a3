/*
 * Keeps a native TRIX indicator in step with its Xamarin.Forms counterpart by copying changed
 * element properties onto the native object. Only Period is handled here. Binding changes, native
 * notifications and all other property names are left to the strategy-based indicator mediator
 * this class extends.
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
	internal class TRIXIndicatorMediator<TElement, TNative> : StrategyBasedIndicatorMediator<TElement, TNative>
	where TElement : TRIXIndicator
	where TNative : Infragistics.Controls.Charts.TRIXIndicator
	{
		#region Members
			#endregion Members
		#region Constructor
			internal TRIXIndicatorMediator(TNative native) : base(native)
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
					// Period is copied straight across with no conversion, and the base call after
					// the switch still runs, so the base class sees this name as well.
					case "Period":
						this.NativeElement.Period = this.XamarinFormElement.Period;
						break;
				}
				base.OnElementPropertyChanged(propertyName);
			}
			
			/// <summary>
			/// No native property is mapped back in this class; the notification is only passed on
			/// to the base.
			/// </summary>
			internal override void OnNativePropertyChanged(string propertyName)
			{
				base.OnNativePropertyChanged(propertyName);
			}
			#endregion Methods
	}

}
