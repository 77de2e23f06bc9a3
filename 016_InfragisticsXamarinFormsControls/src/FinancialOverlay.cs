using Infragistics.XamarinForms;
using Infragistics.XamarinForms.Controls;
using Infragistics.Portable.Component;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a base class for financial overlay series.
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// You use a subclass of this class to create actual overlay series,
	/// such as the <see cref="SimpleMovingAverageOverlay"/> class.
	/// This class serves as a common denominator for the overlays.
	/// </para>
	/// </remarks>
	public abstract class FinancialOverlay : FinancialSeries
	{
		#region Constructor
		/// <summary>
		/// Protected, unlike FinancialIndicator's internal constructor, so assemblies outside this
		/// one can derive new overlays.
		/// </summary>
		protected FinancialOverlay()
		{
		}

		static FinancialOverlay()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
		#endregion
		#region Public
		#region Affecting Layout
		#region RenderingAffecting
		#region IgnoreFirstProperty
		/// <summary>
		/// A separate property from FinancialIndicator.IgnoreFirstProperty, declared on
		/// FinancialOverlay. The two share a name but not a BindableProperty, so values and
		/// bindings on one never reach the other.
		/// </summary>
		public static readonly BindableProperty IgnoreFirstProperty = BindableProperty.Create(
			"IgnoreFirst", typeof(int), typeof(FinancialOverlay)
				, 0
				, BindingMode.OneWay
				, (o, v) => { ((FinancialOverlay)o).MarkHasValue("IgnoreFirst"); return true; }
			);

		/// <summary>
		/// Gets or sets the number of (leading) data items that are not used in calculations.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The property is useful when plotting more than one indicator/overlay on a data chart
		/// and the indicators/overlays are not aligned with the same data item as the left limit.
		/// </para>
		/// </remarks>
		public int IgnoreFirst
		{
			get
			{
				return (int)GetValue(IgnoreFirstProperty);

			}
			set
			{
				SetValue(IgnoreFirstProperty, value);
			}
		}
		#endregion // IgnoreFirstProperty
		#endregion // RenderingAffecting
		#endregion // Affecting Layout
		#endregion // Public
	}
}
