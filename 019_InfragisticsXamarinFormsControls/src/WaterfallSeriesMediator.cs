/*
 * Binds a Xamarin.Forms waterfall series to the native waterfall series, fixing both type
 * parameters of the horizontal anchored category series mediator. It maps the negative-value brush
 * and outline and the RadiusX and RadiusY values, then hands every property name to the base
 * class.
 */
using System;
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
	internal class WaterfallSeriesMediator : HorizontalAnchoredCategorySeriesMediator<WaterfallSeries, Infragistics.Controls.Charts.WaterfallSeries>
	{
		#region Members
			#endregion Members
		#region Constructor
			internal WaterfallSeriesMediator(Infragistics.Controls.Charts.WaterfallSeries native) : base(native)
			{
			}
		#endregion Constructor
		#region Methods
			protected override void OnElementChanged(WaterfallSeries oldElement, WaterfallSeries newElement)
			{
				base.OnElementChanged(oldElement, newElement);
			}
			
			internal override void OnElementPropertyChanged(string propertyName)
			{
				switch(propertyName)
				{
					case "NegativeBrush":
						// Brushes need a two-step conversion. XFAPIConverter.ConvertInternal turns
						// the Xamarin.Forms brush into the internal form, and APIConverter.Convert
						// turns that into the native brush. This is the reverse of the order used
						// when a native brush is read back.
						this.NativeElement.NegativeBrush = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.NegativeBrush));
						break;
					case "NegativeOutline":
						this.NativeElement.NegativeOutline = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.NegativeOutline));
						break;
					case "RadiusX":
						// The radii are plain numbers and are copied without conversion.
						this.NativeElement.RadiusX = this.XamarinFormElement.RadiusX;
						break;
					case "RadiusY":
						this.NativeElement.RadiusY = this.XamarinFormElement.RadiusY;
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
