/*
 * Mediates a Xamarin.Forms ScatterSplineSeries and its native series. It copies Stiffness across
 * on top of the shared scatter mappings, while native changes add nothing and go straight to the
 * base.
 */
using Infragistics.Core;
using Infragistics.XamarinForms.Controls.Primitives;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// A renderer class that translates ScatterSplineSeries element into it's native implementation
	/// </summary>
	internal class ScatterSplineSeriesMediator :
		ScatterBaseMediator<Infragistics.XamarinForms.Controls.Charts.ScatterSplineSeries, Infragistics.Controls.Charts.ScatterSplineSeries>
	{
		internal ScatterSplineSeriesMediator(Infragistics.Controls.Charts.ScatterSplineSeries native)
			: base(native)
		{
		}

		protected override void OnElementChanged(ScatterSplineSeries oldElement, ScatterSplineSeries newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// Stiffness is assigned as is, with no conversion or range check here.
			// ScatterBaseMediator then sees the same name and has no case for it.
			switch (propertyName)
			{
				case "Stiffness":
					this.NativeElement.Stiffness = this.XamarinFormElement.Stiffness;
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
