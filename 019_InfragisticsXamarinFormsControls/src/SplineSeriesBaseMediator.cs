/*
 * Adds spline handling to HorizontalAnchoredCategorySeriesMediator for spline series and
 * fragments. Its element-property override copies SplineType to the native series and then passes
 * every name on to the base. Native-side and element-change handling are unchanged.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System.Collections.Concurrent;
	using System.Diagnostics.CodeAnalysis;
	using Infragistics.Portable.Runtime;

	using NativeT = Infragistics.Controls.Charts.SplineSeriesBase;
	using ElementT = Infragistics.XamarinForms.Controls.Charts.SplineSeriesBase;
	using Infragistics.Controls.Charts;
	using Infragistics.XamarinForms.Controls;
	using Infragistics.XamarinForms.Controls.Charts.Internal;
	using Infragistics.Shared;

	internal class SplineSeriesBaseMediator<TElement, TNative>
		: HorizontalAnchoredCategorySeriesMediator<TElement, TNative> where TElement : SplineSeriesBase where TNative : Infragistics.Controls.Charts.SplineSeriesBase
	{
		#region Constructors
		#region Public

		internal SplineSeriesBaseMediator(TNative native)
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
			if (propertyName == "SplineType")
			{

				// An enum cast keeps the underlying numeric value, so this relies on the
				// Xamarin.Forms and native SplineType enums having matching values.
				this.NativeElement.SplineType = (global::Infragistics.Controls.Charts.SplineType)this.XamarinFormElement.SplineType;

			}

			base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}
	}
} // namespace
