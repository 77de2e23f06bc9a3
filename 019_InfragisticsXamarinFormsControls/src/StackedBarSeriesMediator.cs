/*
 * StackedBarSeries mediator on VerticalStackedSeriesBaseMediator. It copies the corner radii
 * RadiusX and RadiusY from the element to the native series and leaves all other names and the
 * attach work to the base.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System.Collections.Concurrent;
	using System.Diagnostics.CodeAnalysis;
	using Infragistics.Portable.Runtime;

	using NativeT = Infragistics.Controls.Charts.StackedBarSeries;
	using ElementT = Infragistics.XamarinForms.Controls.Charts.StackedBarSeries;
	using Infragistics.Controls.Charts;
	using Infragistics.XamarinForms.Controls;
	using Infragistics.XamarinForms.Controls.Charts.Internal;
	using Infragistics.Shared;

	internal class StackedBarSeriesMediator<TElement, TNative>
		: VerticalStackedSeriesBaseMediator<TElement, TNative> where TElement : StackedBarSeries where TNative : Infragistics.Controls.Charts.StackedBarSeries
	{
		#region Constructors
		#region Public

		internal StackedBarSeriesMediator(TNative native)
		: base(native)
		{
		}
		#endregion //Constructor
		#endregion //Constructors


		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);

		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// Because of the else-if, at most one radius is set per call, and the base is called
			// afterwards regardless of the name.
			if (propertyName == "RadiusX")
			{

				this.NativeElement.RadiusX = this.XamarinFormElement.RadiusX;

			}
			else if (propertyName == "RadiusY")
			{

				this.NativeElement.RadiusY = this.XamarinFormElement.RadiusY;

			}

			base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}
	}
} // namespace
