using Xamarin.Forms;
using Impl = Infragistics.Controls.Charts.Implementation;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a legend for the <see cref="FinancialChart"/> control.
	/// </summary>
	[global::Xamarin.Forms.RenderWith(typeof(FinancialLegendRenderer))]
	public class FinancialLegend : LegendBase
	{
		public FinancialLegend()
		{
		}

		/// <summary>
		/// Ensures registration runs before the first legend is constructed or a static member is
		/// read.
		/// </summary>
		static FinancialLegend()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
	}
}
