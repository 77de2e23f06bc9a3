/*
 * Keeps a native crosshair layer in step with its Xamarin.Forms element. When an element property
 * changes, OnElementPropertyChanged reads the new value from XamarinFormElement and writes it onto
 * NativeElement. Brushes, enums and the target series are converted on the way, while paddings,
 * precisions, thicknesses and flags are copied as they are. Every change then goes on to the base
 * mediator, and native-side changes and element swaps are left to the base.
 */
using System;
using Infragistics.Core;
using Infragistics.Portable.Runtime;
using ElementTypes = Infragistics.XamarinForms.Controls.Charts.XamarinFormElements;
using NativeTypes = Infragistics.Controls.Charts;
namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// The constraints let the switch read crosshair properties from XamarinFormElement and write
	/// them to NativeElement without casting either object.
	/// </summary>
	internal class CrosshairLayerMediator<TElement, TNative> : AnnotationLayerMediator<TElement, TNative> 
        where TElement : CrosshairLayer
        where TNative : Infragistics.Controls.Charts.CrosshairLayer
	{
		internal CrosshairLayerMediator(TNative native) : base(native)
		{
            
		}		
		protected override void OnElementChanged(TElement oldElement, TElement newElement) 
		{
            base.OnElementChanged(oldElement, newElement);
		}
		/// <summary>
		/// The changed property is matched by its exact name string and only that one property is
		/// copied. Any name not listed, including a misspelling, changes nothing here.
		/// </summary>
		internal override void OnElementPropertyChanged(string propertyName)
		{
			switch (propertyName)
			{
				case "HorizontalLineStroke":
					// Each brush goes through two conversions, XFAPIConverter.ConvertInternal and
					// then APIConverter.Convert. The same pair is used for every stroke,
					// background, outline and text colour below.
					this.NativeElement.HorizontalLineStroke = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.HorizontalLineStroke));
					break;
				case "HorizontalLineVisibility":
					// The enum cast maps by underlying number, so each element member becomes the
					// Infragistics.Core.Visibility member with the same value.
					// VerticalLineVisibility works the same way.
					this.NativeElement.HorizontalLineVisibility = (Infragistics.Core.Visibility)this.XamarinFormElement.HorizontalLineVisibility;
					break;
				case "IsAxisAnnotationEnabled":
					this.NativeElement.IsAxisAnnotationEnabled = this.XamarinFormElement.IsAxisAnnotationEnabled;
					break;
				case "SkipUnknownValues":
					this.NativeElement.SkipUnknownValues = this.XamarinFormElement.SkipUnknownValues;
					break;
				case "TargetSeries":
					// The series is mapped to its native object through WidgetUtilities and then
					// cast to the native Series type. The cast throws if that object is not a
					// Series, while a null result passes as null.
					this.NativeElement.TargetSeries = (NativeTypes.Series)WidgetUtilities.FromXfToNativeObject(this.XamarinFormElement.TargetSeries);
					break;
				case "UseInterpolation":
					this.NativeElement.UseInterpolation = this.XamarinFormElement.UseInterpolation;
					break;
				case "VerticalLineStroke":
					this.NativeElement.VerticalLineStroke = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.VerticalLineStroke));
					break;
				case "VerticalLineVisibility":
					this.NativeElement.VerticalLineVisibility = (Infragistics.Core.Visibility)this.XamarinFormElement.VerticalLineVisibility;
					break;
				case "XAxisAnnotationBackground":
					this.NativeElement.XAxisAnnotationBackground = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.XAxisAnnotationBackground));
					break;
				case "XAxisAnnotationInterpolatedValuePrecision":
					// Precision and padding values are not range-checked here.
					this.NativeElement.XAxisAnnotationInterpolatedValuePrecision = this.XamarinFormElement.XAxisAnnotationInterpolatedValuePrecision;
					break;
				case "XAxisAnnotationOutline":
					this.NativeElement.XAxisAnnotationOutline = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.XAxisAnnotationOutline));
					break;
				case "XAxisAnnotationPaddingBottom":
					this.NativeElement.XAxisAnnotationPaddingBottom = this.XamarinFormElement.XAxisAnnotationPaddingBottom;
					break;
				case "XAxisAnnotationPaddingLeft":
					this.NativeElement.XAxisAnnotationPaddingLeft = this.XamarinFormElement.XAxisAnnotationPaddingLeft;
					break;
				case "XAxisAnnotationPaddingRight":
					this.NativeElement.XAxisAnnotationPaddingRight = this.XamarinFormElement.XAxisAnnotationPaddingRight;
					break;
				case "XAxisAnnotationPaddingTop":
					this.NativeElement.XAxisAnnotationPaddingTop = this.XamarinFormElement.XAxisAnnotationPaddingTop;
					break;
				case "XAxisAnnotationStrokeThickness":
					this.NativeElement.XAxisAnnotationStrokeThickness = this.XamarinFormElement.XAxisAnnotationStrokeThickness;
					break;
				case "XAxisAnnotationTextColor":
					this.NativeElement.XAxisAnnotationTextColor = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.XAxisAnnotationTextColor));
					break;
				case "YAxisAnnotationBackground":
					this.NativeElement.YAxisAnnotationBackground = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.YAxisAnnotationBackground));
					break;
				case "YAxisAnnotationInterpolatedValuePrecision":
					this.NativeElement.YAxisAnnotationInterpolatedValuePrecision = this.XamarinFormElement.YAxisAnnotationInterpolatedValuePrecision;
					break;
				case "YAxisAnnotationOutline":
					this.NativeElement.YAxisAnnotationOutline = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.YAxisAnnotationOutline));
					break;
				case "YAxisAnnotationPaddingBottom":
					this.NativeElement.YAxisAnnotationPaddingBottom = this.XamarinFormElement.YAxisAnnotationPaddingBottom;
					break;
				case "YAxisAnnotationPaddingLeft":
					this.NativeElement.YAxisAnnotationPaddingLeft = this.XamarinFormElement.YAxisAnnotationPaddingLeft;
					break;
				case "YAxisAnnotationPaddingRight":
					this.NativeElement.YAxisAnnotationPaddingRight = this.XamarinFormElement.YAxisAnnotationPaddingRight;
					break;
				case "YAxisAnnotationPaddingTop":
					this.NativeElement.YAxisAnnotationPaddingTop = this.XamarinFormElement.YAxisAnnotationPaddingTop;
					break;
				case "YAxisAnnotationStrokeThickness":
					this.NativeElement.YAxisAnnotationStrokeThickness = this.XamarinFormElement.YAxisAnnotationStrokeThickness;
					break;
				case "YAxisAnnotationTextColor":
					this.NativeElement.YAxisAnnotationTextColor = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.YAxisAnnotationTextColor));
					break;
			}
			// The base is called after the switch for every name, matched or not, so properties
			// outside this switch still reach it.
			base.OnElementPropertyChanged(propertyName);
		}
		/// <summary>
		/// Nothing flows from the native layer back to the element here.
		/// </summary>
		internal override void OnNativePropertyChanged(string propertyName)
		{
            
			base.OnNativePropertyChanged(propertyName);
		}
                
	}

	
}
