/*
 * Stacked100SplineSeries mediator built on StackedSplineSeriesMediator. It adds no property
 * mapping; each override hands its arguments unchanged to the base, which does the forwarding.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System.Collections.Concurrent;
	using System.Diagnostics.CodeAnalysis;
	using Infragistics.Portable.Runtime;

	using NativeT = Infragistics.Controls.Charts.Stacked100SplineSeries;
	using ElementT = Infragistics.XamarinForms.Controls.Charts.Stacked100SplineSeries;
	using Infragistics.Controls.Charts;
	using Infragistics.XamarinForms.Controls;
	using Infragistics.XamarinForms.Controls.Charts.Internal;
	using Infragistics.Shared;

	internal class Stacked100SplineSeriesMediator<TElement, TNative>
		: StackedSplineSeriesMediator<TElement, TNative> where TElement : Stacked100SplineSeries where TNative : Infragistics.Controls.Charts.Stacked100SplineSeries
	{
		#region Constructors
		#region Public

		internal Stacked100SplineSeriesMediator(TNative native)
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
		/// All names go to StackedSplineSeriesMediator unchanged.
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
