/*
 * Mediates a custom palette brush scale. A change to BrushSelectionMode is copied to the native
 * scale, and GetBrush turns a native brush back into a Xamarin.Forms brush.
 */
using System;
using Infragistics.Core;
using Infragistics.Portable.Runtime;
using ElementTypes = Infragistics.XamarinForms.Controls.Charts.XamarinFormElements;
using NativeTypes = Infragistics.Controls.Charts;
namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class CustomPaletteBrushScaleMediator<TElement, TNative> : BrushScaleMediator<TElement, TNative>, ICustomPaletteBrushScaleImplementation
        where TElement : CustomPaletteBrushScale
        where TNative : Infragistics.Controls.Charts.CustomPaletteBrushScale
	{
		internal CustomPaletteBrushScaleMediator(TNative native) : base(native)
		{
            
		}
		/// <summary>
		/// The conversions run in the reverse order of the property path. index and total are
		/// passed through unchanged.
		/// </summary>
		Infragistics.XamarinForms.Brush ICustomPaletteBrushScaleImplementation.GetBrush(int index, int total) 
		{
            return XFAPIConverter.ConvertInternal(APIConverter.Convert(this.NativeElement.GetBrush(index, total)));
		}
		protected override void OnElementChanged(TElement oldElement, TElement newElement) 
		{
            base.OnElementChanged(oldElement, newElement);
		}
		internal override void OnElementPropertyChanged(string propertyName)
		{
            
			switch (propertyName)
			{
				case "BrushSelectionMode":
					// The enum cast maps by underlying number.
					this.NativeElement.BrushSelectionMode = (NativeTypes.BrushSelectionMode)this.XamarinFormElement.BrushSelectionMode;
				break;
			}
			base.OnElementPropertyChanged(propertyName);
		}
		internal override void OnNativePropertyChanged(string propertyName)
		{
            
			base.OnNativePropertyChanged(propertyName);
		}
                
	}

    
}
