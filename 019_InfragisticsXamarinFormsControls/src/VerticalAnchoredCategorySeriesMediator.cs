/*
 * Binds a Xamarin.Forms vertical anchored category series to its native series by translating axis
 * references. The series' X and Y axes are looked up as native objects and assigned. All other
 * properties go to the anchored category series mediator.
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
	internal class VerticalAnchoredCategorySeriesMediator<TElement, TNative> : AnchoredCategorySeriesMediator<TElement, TNative>
	where TElement : VerticalAnchoredCategorySeries
	where TNative : Infragistics.Controls.Charts.VerticalAnchoredCategorySeries
	{
		#region Members
			#endregion Members
		#region Constructor
			internal VerticalAnchoredCategorySeriesMediator(TNative native) : base(native)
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
					case "XAxis":
						// The converted axis is cast to NumericXAxis, so an X axis whose native
						// object is of another type throws InvalidCastException here. The Y axis
						// below is likewise cast to CategoryYAxis.
						this.NativeElement.XAxis = (Infragistics.Controls.Charts.NumericXAxis)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(this.XamarinFormElement.XAxis);
						break;
					case "YAxis":
						this.NativeElement.YAxis = (Infragistics.Controls.Charts.CategoryYAxis)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(this.XamarinFormElement.YAxis);
						break;
				}
				// Called after the switch, so axis changes also reach the base class.
				base.OnElementPropertyChanged(propertyName);
			}
			
			internal override void OnNativePropertyChanged(string propertyName)
			{
				base.OnNativePropertyChanged(propertyName);
			}
			#endregion Methods
	}

}
