/*
 * Mediator for SplineAreaFragment elements that adds no mapping of its own. Each override forwards
 * straight to SplineFragmentBaseMediator, so spline-type and shared series properties are handled
 * further up the chain. The generic parameters let a more specific element and native pair reuse
 * it.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System.Collections.Concurrent;
	using System.Diagnostics.CodeAnalysis;
	using Infragistics.Portable.Runtime;

	using NativeT = Infragistics.Controls.Charts.SplineAreaFragment;
	using ElementT = Infragistics.XamarinForms.Controls.Charts.SplineAreaFragment;
	using Infragistics.Controls.Charts;
	using Infragistics.XamarinForms.Controls;
	using Infragistics.XamarinForms.Controls.Charts.Internal;
	using Infragistics.Shared;

	internal class SplineAreaFragmentMediator<TElement, TNative>
		: SplineFragmentBaseMediator<TElement, TNative> where TElement : SplineAreaFragment where TNative : Infragistics.Controls.Charts.SplineAreaFragment
	{
		#region Constructors
		#region Public

		internal SplineAreaFragmentMediator(TNative native)
		: base(native)
		{
		}
		#endregion //Constructor
		#endregion //Constructors


		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);

		}

		/// <summary>
		/// Every name goes to the base mediator; this type handles none itself.
		/// </summary>
		internal override void OnElementPropertyChanged(string propertyName)
		{
			base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}
	}
} // namespace
