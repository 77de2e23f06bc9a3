/*
 * StackedAreaSeries mediator on HorizontalStackedSeriesBaseMediator. It handles no properties
 * itself, and every override calls the base unchanged; Stacked100AreaSeriesMediator builds on it.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System.Collections.Concurrent;
	using System.Diagnostics.CodeAnalysis;
	using Infragistics.Portable.Runtime;

	using NativeT = Infragistics.Controls.Charts.StackedAreaSeries;
	using ElementT = Infragistics.XamarinForms.Controls.Charts.StackedAreaSeries;
	using Infragistics.Controls.Charts;
	using Infragistics.XamarinForms.Controls;
	using Infragistics.XamarinForms.Controls.Charts.Internal;
	using Infragistics.Shared;

	internal class StackedAreaSeriesMediator<TElement, TNative>
		: HorizontalStackedSeriesBaseMediator<TElement, TNative> where TElement : StackedAreaSeries where TNative : Infragistics.Controls.Charts.StackedAreaSeries
	{
		#region Constructors
		#region Public

		internal StackedAreaSeriesMediator(TNative native)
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
		/// Every name is left to HorizontalStackedSeriesBaseMediator.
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
