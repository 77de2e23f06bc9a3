/*
 * Stacked100SplineAreaSeries mediator over StackedSplineAreaSeriesMediator. It narrows the type
 * constraints and otherwise passes every call straight through, so attaching and property
 * forwarding happen in the base chain.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System.Collections.Concurrent;
	using System.Diagnostics.CodeAnalysis;
	using Infragistics.Portable.Runtime;

	using NativeT = Infragistics.Controls.Charts.Stacked100SplineAreaSeries;
	using ElementT = Infragistics.XamarinForms.Controls.Charts.Stacked100SplineAreaSeries;
	using Infragistics.Controls.Charts;
	using Infragistics.XamarinForms.Controls;
	using Infragistics.XamarinForms.Controls.Charts.Internal;
	using Infragistics.Shared;

	internal class Stacked100SplineAreaSeriesMediator<TElement, TNative>
		: StackedSplineAreaSeriesMediator<TElement, TNative> where TElement : Stacked100SplineAreaSeries where TNative : Infragistics.Controls.Charts.Stacked100SplineAreaSeries
	{
		#region Constructors
		#region Public

		internal Stacked100SplineAreaSeriesMediator(TNative native)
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
		/// Every name reaches StackedSplineAreaSeriesMediator unchanged.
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
