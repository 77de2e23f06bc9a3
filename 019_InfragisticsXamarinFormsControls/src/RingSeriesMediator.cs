using Infragistics.Core;
using Infragistics.XamarinForms.Controls.Primitives;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// A renderer class that translates RingSeries element into it's native implementation
	/// </summary>
	/// <typeparam name="TElement">The type of the Element. Cannot be null.</typeparam>
	/// <typeparam name="TNative">The type of the Native control</typeparam>
	internal class RingSeriesMediator<TElement, TNative> :
		RingSeriesBaseMediator<TElement, TNative>
		where TElement : Infragistics.XamarinForms.Controls.Charts.RingSeries
		where TNative : Infragistics.Controls.Charts.RingSeries
	{
		/// <summary>
		/// The native series is fixed for the mediator's lifetime; only the Xamarin.Forms element
		/// attached to it can change.
		/// </summary>
		internal RingSeriesMediator(TNative native)
			: base(native)
		{
		}

		/// <summary>
		/// Adds nothing to the base behaviour; overridden so ring-series-specific wiring has a
		/// place to go.
		/// </summary>
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			base.OnElementPropertyChanged(propertyName);
		}

		/// <summary>
		/// No native ring-series values are reported back here; the base class handles any
		/// inherited ones.
		/// </summary>
		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}
	}
}
