/*
 * Mediator for Stacked100AreaSeries, layered on StackedAreaSeriesMediator. It adds no property
 * forwarding of its own, and each override calls the base unchanged, so the base chain does all
 * the work.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System.Collections.Concurrent;
	using System.Diagnostics.CodeAnalysis;
	using Infragistics.Portable.Runtime;

	using NativeT = Infragistics.Controls.Charts.Stacked100AreaSeries;
	using ElementT = Infragistics.XamarinForms.Controls.Charts.Stacked100AreaSeries;
	using Infragistics.Controls.Charts;
	using Infragistics.XamarinForms.Controls;
	using Infragistics.XamarinForms.Controls.Charts.Internal;
	using Infragistics.Shared;

	internal class Stacked100AreaSeriesMediator<TElement, TNative>
		: StackedAreaSeriesMediator<TElement, TNative> where TElement : Stacked100AreaSeries where TNative : Infragistics.Controls.Charts.Stacked100AreaSeries
	{
		#region Constructors
		#region Public

		internal Stacked100AreaSeriesMediator(TNative native)
		: base(native)
		{
		}
		#endregion //Constructor
		#endregion //Constructors


		/// <summary>
		/// Element attach and detach run entirely in the base chain.
		/// </summary>
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);

		}

		/// <summary>
		/// Every name reaches StackedAreaSeriesMediator and the mediators below it.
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
