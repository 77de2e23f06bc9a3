/*
 * Stacked100BarSeries mediator on top of StackedBarSeriesMediator, with no properties of its own.
 * Each override passes straight through, so attaching, forwarding and native handling all come
 * from the base chain.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System.Collections.Concurrent;
	using System.Diagnostics.CodeAnalysis;
	using Infragistics.Portable.Runtime;

	using NativeT = Infragistics.Controls.Charts.Stacked100BarSeries;
	using ElementT = Infragistics.XamarinForms.Controls.Charts.Stacked100BarSeries;
	using Infragistics.Controls.Charts;
	using Infragistics.XamarinForms.Controls;
	using Infragistics.XamarinForms.Controls.Charts.Internal;
	using Infragistics.Shared;

	internal class Stacked100BarSeriesMediator<TElement, TNative>
		: StackedBarSeriesMediator<TElement, TNative> where TElement : Stacked100BarSeries where TNative : Infragistics.Controls.Charts.Stacked100BarSeries
	{
		#region Constructors
		#region Public

		internal Stacked100BarSeriesMediator(TNative native)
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
		/// RadiusX and RadiusY reach the native series through StackedBarSeriesMediator, which this
		/// calls for every name.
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
