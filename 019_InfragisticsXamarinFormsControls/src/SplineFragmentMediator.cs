/*
 * Mediator for SplineFragment elements, built on SplineFragmentBaseMediator. It maps no properties
 * itself and each override delegates to the base, so it behaves exactly like the base chain.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System.Collections.Concurrent;
	using System.Diagnostics.CodeAnalysis;
	using Infragistics.Portable.Runtime;

	using NativeT = Infragistics.Controls.Charts.SplineFragment;
	using ElementT = Infragistics.XamarinForms.Controls.Charts.SplineFragment;
	using Infragistics.Controls.Charts;
	using Infragistics.XamarinForms.Controls;
	using Infragistics.XamarinForms.Controls.Charts.Internal;
	using Infragistics.Shared;

	internal class SplineFragmentMediator<TElement, TNative>
		: SplineFragmentBaseMediator<TElement, TNative> where TElement : SplineFragment where TNative : Infragistics.Controls.Charts.SplineFragment
	{
		#region Constructors
		#region Public

		internal SplineFragmentMediator(TNative native)
		: base(native)
		{
		}
		#endregion //Constructor
		#endregion //Constructors


		/// <summary>
		/// Attaching and detaching are handled entirely by the base chain's OnElementChanged.
		/// </summary>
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
			base.OnNativePropertyChanged(propertyName);
		}
	}
} // namespace
