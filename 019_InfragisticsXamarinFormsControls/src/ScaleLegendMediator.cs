using Infragistics.Core;
using Infragistics.XamarinForms.Controls.Primitives;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// A renderer class that translates ScaleLegend element into it's native implementation
	/// </summary>
	/// <typeparam name="TElement">The type of the Element. Cannot be null.</typeparam>
	/// <typeparam name="TNative">The type of the Native control</typeparam>
	internal class ScaleLegendMediator<TElement, TNative> :
		LegendBaseMediator<TElement, TNative>
		where TElement : Infragistics.XamarinForms.Controls.Charts.ScaleLegend
		where TNative : Infragistics.Controls.Charts.ScaleLegend
	{
		/// <summary>
		/// The native legend is supplied by the renderer and stays bound to this mediator; only the
		/// Forms element is swapped.
		/// </summary>
		internal ScaleLegendMediator(TNative native)
			: base(native)
		{
		}

		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}

		/// <summary>
		/// ScaleLegend adds no properties of its own here, so every change is left to the legend
		/// base mediator.
		/// </summary>
		internal override void OnElementPropertyChanged(string propertyName)
		{
			base.OnElementPropertyChanged(propertyName);
		}

		/// <summary>
		/// Nothing is copied back from the native legend at this level.
		/// </summary>
		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}	
	}
}
