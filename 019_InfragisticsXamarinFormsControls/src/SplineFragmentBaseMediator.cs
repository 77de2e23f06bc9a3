/*
 * Middle layer for spline fragment mediators, sitting between SplineSeriesBaseMediator and
 * SplineAreaFragmentMediator and SplineFragmentMediator. It narrows the type constraints to
 * SplineFragmentBase and otherwise hands every call to the base unchanged.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System.Collections.Concurrent;
	using System.Diagnostics.CodeAnalysis;
	using Infragistics.Portable.Runtime;

	using NativeT = Infragistics.Controls.Charts.SplineFragmentBase;
	using ElementT = Infragistics.XamarinForms.Controls.Charts.SplineFragmentBase;
	using Infragistics.Controls.Charts;
	using Infragistics.XamarinForms.Controls;
	using Infragistics.XamarinForms.Controls.Charts.Internal;
	using Infragistics.Shared;

	internal class SplineFragmentBaseMediator<TElement, TNative>
		: SplineSeriesBaseMediator<TElement, TNative> where TElement : SplineFragmentBase where TNative : Infragistics.Controls.Charts.SplineFragmentBase
	{
		#region Constructors
		#region Public

		internal SplineFragmentBaseMediator(TNative native)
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
		/// Property names pass straight to SplineSeriesBaseMediator, which covers SplineType.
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
