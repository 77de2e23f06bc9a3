/*
 * Keeps a native vertical stacked series' axes in step with the Xamarin.Forms series. An XAxis or
 * YAxis change is resolved to that axis's native object and assigned. Every property name, handled
 * or not, is then passed to the stacked series base mediator.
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
	internal class VerticalStackedSeriesBaseMediator<TElement, TNative> : StackedSeriesBaseMediator<TElement, TNative>
	where TElement : VerticalStackedSeriesBase
	where TNative : Infragistics.Controls.Charts.VerticalStackedSeriesBase
	{
		#region Members
			#endregion Members
		#region Constructor
			internal VerticalStackedSeriesBaseMediator(TNative native) : base(native)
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
				// Axis values are object references, so each one is converted through
				// FromXfToNativeObject rather than copied like a plain number.
				switch(propertyName)
				{
					case "XAxis":
						// The casts require a numeric native X axis and a category native Y axis;
						// any other native type makes them throw InvalidCastException.
						this.NativeElement.XAxis = (Infragistics.Controls.Charts.NumericXAxis)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(this.XamarinFormElement.XAxis);
						break;
					case "YAxis":
						this.NativeElement.YAxis = (Infragistics.Controls.Charts.CategoryYAxis)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(this.XamarinFormElement.YAxis);
						break;
				}
				base.OnElementPropertyChanged(propertyName);
			}
			
			internal override void OnNativePropertyChanged(string propertyName)
			{
				base.OnNativePropertyChanged(propertyName);
			}
			#endregion Methods
	}

}
