using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Charts;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Line series represent data in a line chart.
	/// 
	/// Line series require a NumericYAxis and a CategoryAxisBase. The category axis is used to position points on the line series.
	/// </summary>
	public sealed class LineSeries : 
		global::Infragistics.XamarinForms.Controls.Charts.HorizontalAnchoredCategorySeries
	{
		/// <summary>
		/// Registration runs before the first line series.
		/// </summary>
		static LineSeries ()
		{
			global::Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
		}
		
		/// <summary>Initializes a new instance of the <see cref="LineSeries" /> class.</summary>
		public LineSeries()
		{
		}
		/// <summary>
		/// Gets or sets a value indicating how unknown values will be plotted in the line series. 
		/// 
		/// Note that setting an unknown value to be plotted as a zero value will emphasize any large differences between the known and unknown values.
		/// </summary>
		/// <value>The Unknown Value Plotting.</value>
		public global::Infragistics.XamarinForms.Controls.UnknownValuePlotting UnknownValuePlotting
		{
			get
			{
				// Defaults to DontPlot, so unknown values leave gaps unless another mode is
				// chosen.
				return (global::Infragistics.XamarinForms.Controls.UnknownValuePlotting)this.GetValue( UnknownValuePlottingProperty);
			}
			set
			{
				this.SetValue( UnknownValuePlottingProperty, value);
			}
		} 
		/// <summary>Backing BindableProperty for <see cref="UnknownValuePlotting" />.</summary>
		public static readonly BindableProperty UnknownValuePlottingProperty = BindableProperty.Create("UnknownValuePlotting", typeof(global::Infragistics.XamarinForms.Controls.UnknownValuePlotting), typeof(global::Infragistics.XamarinForms.Controls.Charts.LineSeries), global::Infragistics.XamarinForms.Controls.UnknownValuePlotting.DontPlot, BindingMode.OneWay,  (o, v) => 
		{
			(( global::Infragistics.XamarinForms.Controls.Charts.LineSeries )o).MarkHasValue("UnknownValuePlotting");
			// Accepts every value; it only marks the property as set.
			return true;
		});
	}

}
