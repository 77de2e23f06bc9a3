/*
 * Keeps a Xamarin.Forms bar fragment and its native bar fragment in step, adding only the
 * native-to-Forms direction for the two axes. When the native side reports XAxis or YAxis, the
 * native axis is mapped to its Forms wrapper, which is fetched or created, and written into the
 * Forms element through a read-only property key. Element swaps and Forms-side changes go
 * unchanged to the column fragment base.
 */
using System;






using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;


namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class BarFragmentMediator<TElement, TNative> : ColumnFragmentMediator<TElement,TNative> where TElement : BarFragment where TNative : Infragistics.Controls.Charts.BarFragment
	{
		internal BarFragmentMediator(TNative native) : base(native)
		{
		}
		
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			// A null or empty name means a full refresh, so both axes are written back instead of
			// one.
			if (String.IsNullOrEmpty(propertyName))
			{
				((Xamarin.Forms.IElementController) XamarinFormElement).SetValueFromRenderer(BarFragment.XAxisPropertyKey, (NumericXAxis) ExternalObjectFactory.GetOrCreateXf(NativeElement.XAxis, null));
				((Xamarin.Forms.IElementController) XamarinFormElement).SetValueFromRenderer(BarFragment.YAxisPropertyKey, (CategoryYAxis) ExternalObjectFactory.GetOrCreateXf(NativeElement.YAxis, null));
			}
			else
			{
				switch (propertyName)
				{
					case "XAxis":
						((Xamarin.Forms.IElementController) XamarinFormElement).SetValueFromRenderer(BarFragment.XAxisPropertyKey, (NumericXAxis) ExternalObjectFactory.GetOrCreateXf(NativeElement.XAxis, null));
						break;
					case "YAxis":
						((Xamarin.Forms.IElementController) XamarinFormElement).SetValueFromRenderer(BarFragment.YAxisPropertyKey, (CategoryYAxis) ExternalObjectFactory.GetOrCreateXf(NativeElement.YAxis, null));
						break;
				}
			}

			// Every name, handled above or not, still reaches the column fragment base afterwards.
			base.OnNativePropertyChanged(propertyName);
		}
	}
}
